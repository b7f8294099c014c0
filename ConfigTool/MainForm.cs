using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CAN115;
using ContentCore;
using ContentCore.Communication;
using ContentCore.Models;
using ContentCore.Net;
using ContentCore.Udp;

namespace ConfigTool
{
    /// <summary>
    /// The main window: picks the model and the connection, hosts that model's panel and calls the
    /// panel's BaseContent virtuals from its buttons.
    /// </summary>
    public class MainForm : Form
    {
        public readonly ComboBox cmbModel = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 90 };
        public readonly RadioButton rbNet = new RadioButton { Text = "网络", Checked = true, AutoSize = true };
        public readonly RadioButton rbSerial = new RadioButton { Text = "串口", AutoSize = true };
        public readonly TextBox txtPortName = new TextBox { Text = "/dev/ttyS0", Width = 120 };
        public readonly ComboBox cmbBaudRate = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 80 };
        public readonly Button btnSearch = new Button { Text = "搜索设备" };
        public readonly Button btnConnect = new Button { Text = "连接" };
        public readonly Button btnDisconnect = new Button { Text = "断开" };
        public readonly Button btnOpenPort = new Button { Text = "打开串口" };
        public readonly Button btnClosePort = new Button { Text = "关闭串口" };
        public readonly Button btnRead = new Button { Text = "读取参数" };
        public readonly Button btnWrite = new Button { Text = "写入参数" };
        public readonly TextBox txtCommand = new TextBox { Width = 220 };
        public readonly CheckBox chkHex = new CheckBox { Text = "Hex", AutoSize = true };
        public readonly Button btnSend = new Button { Text = "发送" };
        public readonly TextBox txtLog = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Bottom, Height = 140 };
        private readonly Panel host = new Panel { Dock = DockStyle.Fill };
        private readonly WindowLogger logger;
        /// <summary>
        /// One UDP manager is shared by every panel built in ShowPanel. Switching panels does not
        /// close it; only Dispose does.
        /// </summary>
        private readonly UdpSocketDeviceManager udp = new UdpSocketDeviceManager();

        /// <summary>The panel of the chosen model.</summary>
        public BaseContent Panel { get; private set; }

        public MainForm()
        {
            Text = "CAN网关配置工具";
            ClientSize = new Size(1000, 760);
            logger = new WindowLogger(txtLog);
            cmbModel.Items.AddRange(new object[] { "CAN115", "CAN518", "CAN316" });
            cmbBaudRate.Items.AddRange(new object[] { "9600", "19200", "38400", "57600", "115200", "230400" });
            cmbBaudRate.SelectedItem = "115200";

            FlowLayoutPanel connection = Row(new Label { Text = "型号", AutoSize = true, Anchor = AnchorStyles.Left }, cmbModel,
                new Label { Text = "连接方式", AutoSize = true, Anchor = AnchorStyles.Left }, rbNet, rbSerial,
                new Label { Text = "串口", AutoSize = true, Anchor = AnchorStyles.Left }, txtPortName,
                new Label { Text = "波特率", AutoSize = true, Anchor = AnchorStyles.Left }, cmbBaudRate);
            FlowLayoutPanel actions = Row(btnSearch, btnConnect, btnDisconnect, btnOpenPort, btnClosePort, btnRead, btnWrite, txtCommand, chkHex, btnSend);
            // Docked controls are laid out from the last added back to the first. So connection
            // takes the top edge, actions sits below it, the log takes the bottom, and host, added
            // first, fills what is left.
            Controls.Add(host);
            Controls.Add(txtLog);
            Controls.Add(actions);
            Controls.Add(connection);

            cmbModel.SelectedIndexChanged += (s, e) => ShowPanel();
            // Switching the radio buttons raises CheckedChanged on both. The Checked test makes
            // the panel rebuild once, not twice.
            rbNet.CheckedChanged += (s, e) => { if (rbNet.Checked) ShowPanel(); };
            rbSerial.CheckedChanged += (s, e) => { if (rbSerial.Checked) ShowPanel(); };
            btnSearch.Click += (s, e) => Run(() => Panel.SearchDevice());
            btnConnect.Click += (s, e) => Run(() => Panel.ConnectNet());
            btnDisconnect.Click += (s, e) => Run(() => Panel.CloseNet());
            btnOpenPort.Click += (s, e) => Run(() =>
            {
                CommandSender.Instance.PortName = txtPortName.Text;
                // The combo is a drop-down list, so its text is always one of the listed rates.
                // Both settings are assigned before the panel opens the port.
                CommandSender.Instance.BaudRate = int.Parse(cmbBaudRate.Text);
                Panel.OpenPort();
            });
            btnClosePort.Click += (s, e) => Run(() => Panel.ClosePort());
            btnRead.Click += (s, e) => Run(() => Panel.QueryParam());
            btnWrite.Click += (s, e) => Run(() => Panel.SetParam());
            btnSend.Click += (s, e) => Run(() => Panel.SendFromUI(txtCommand.Text, chkHex.Checked));
            // This is set after the handlers are wired so that it raises SelectedIndexChanged and
            // builds the first panel. Until then Panel is null.
            cmbModel.SelectedIndex = 0;
        }

        /// <summary>
        /// Builds the chosen model's panel with the real network classes. The connection type is set
        /// first, because the panel's Load shows or hides its parts by it.
        /// </summary>
        private void ShowPanel()
        {
            // The old panel is disposed but udp is not, because the next panel receives it.
            if (Panel != null)
            {
                host.Controls.Remove(Panel);
                Panel.Dispose();
            }
            ConnectConfig.Instance.Type = rbNet.Checked ? ConnectType.Net : ConnectType.COM;
            switch (cmbModel.Text)
            {
                case "CAN518":
                    Panel = new CAN518.CAN518Panel(logger, new BroadcastManager(), udp);
                    break;
                case "CAN316":
                    Panel = new CAN316.CAN316Panel(logger, udp);
                    break;
                // "CAN115" and any other text fall back to the CAN115 panel. CAN316 is the only
                // panel built without a BroadcastManager.
                default:
                    Panel = new CAN115Panel(logger, new BroadcastManager(), udp);
                    break;
            }
            Panel.Dock = DockStyle.Fill;
            // The Mono.Runtime type exists only under Mono, so on .NET the grids keep their edit
            // mode.
            if (Type.GetType("Mono.Runtime") != null)
                EditOnKeystroke(Panel);
            // Only tab controls placed directly on the panel get the menu; nested ones do not.
            foreach (TabControl tabs in Panel.Controls.OfType<TabControl>())
                tabs.ContextMenuStrip = PageMenu(tabs);
            host.Controls.Add(Panel);
        }

        /// <summary>Hides the chosen tab page with the panel's DeletePage and brings it back with AddPage.</summary>
        private ContextMenuStrip PageMenu(TabControl tabs)
        {
            // Each tab control has its own stack, so restoring brings back the most recently
            // hidden page first. The stack is dropped along with the panel.
            var hidden = new Stack<string>();
            var menu = new ContextMenuStrip();
            menu.Items.Add("隐藏此页", null, (s, e) =>
            {
                string page = tabs.SelectedTab == null ? null : tabs.SelectedTab.Name;
                // The last remaining page is never hidden.
                if (page == null || tabs.TabCount < 2)
                    return;
                // Mono's TabControl throws when its selected page is removed while it has the focus.
                tabs.SelectedIndex = tabs.SelectedIndex == 0 ? 1 : 0;
                // The name is pushed only when the panel has DeletePage, so restoring never pops a
                // page that was not hidden.
                if (CallPanel("DeletePage", page))
                    hidden.Push(page);
            });
            menu.Items.Add("恢复隐藏的页", null, (s, e) =>
            {
                if (hidden.Count > 0)
                    CallPanel("AddPage", hidden.Pop());
            });
            return menu;
        }

        /// <summary>Calls the panel's page method (not every panel has one); false when it has none.</summary>
        private bool CallPanel(string method, string page)
        {
            // GetMethod with a type array finds only public methods that take exactly one string.
            // A non-public DeletePage counts as missing.
            MethodInfo call = Panel.GetType().GetMethod(method, new[] { typeof(string) });
            if (call == null)
                return false;
            // An exception thrown inside the page method arrives wrapped in
            // TargetInvocationException.
            call.Invoke(Panel, new object[] { page });
            return true;
        }

        /// <summary>
        /// Mono's DataGridView loses its current cell when rows of its bound table are removed while
        /// the cell is in EditOnEnter edit mode, and throws at the next rebinding; under Mono the
        /// panels' grids therefore begin an edit on a keystroke.
        /// </summary>
        private static void EditOnKeystroke(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                DataGridView grid = child as DataGridView;
                if (grid != null && grid.EditMode == DataGridViewEditMode.EditOnEnter)
                    grid.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
                // The search goes through every nested container, not only the panel's direct
                // children.
                EditOnKeystroke(child);
            }
        }

        protected override void Dispose(bool disposing)
        {
            udp.CloseConnector();
            base.Dispose(disposing);
        }

        private void Run(Action action)
        {
            try
            {
                // Only the message is logged; the stack trace is dropped.
                action();
            }
            catch (Exception ex)
            {
                logger.Trace(ex.Message, ContentCore.Events.TraceType.Error);
            }
        }

        private static FlowLayoutPanel Row(params Control[] controls)
        {
            // WrapContents false keeps each row on one line, and AutoSize gives the row the height
            // of its tallest control.
            FlowLayoutPanel row = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, WrapContents = false };
            row.Controls.AddRange(controls);
            return row;
        }
    }
}
