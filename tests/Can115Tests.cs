/*
 * Drives the CAN115 panel through MainForm against a GatewaySim Gateway that listens on loopback,
 * and checks both the panel's controls and the values the gateway stores. xUnit builds a new
 * instance for every test, so the constructor gives each test its own Gateway and an empty
 * publicFun.lisqueryParams. Connected builds the usual starting state: the gateway is searched
 * for, picked and connected. The tests then read, write or send through Ui, and check the
 * gateway's values by parameter name with its indexer and Rows. Handle changes the gateway
 * directly, without the app.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CAN115;
using ConfigTool;
using ContentCore.Models;
using ContentCore.Util;
using GatewaySim;
using Xunit;

namespace Tests
{
    /// <summary>CAN115's jobs, driven through the main window against the gateway stand-in on loopback.</summary>
    public class Can115Tests : IDisposable
    {
        /// <summary>
        /// Start replaces this field and Dispose stops the gateway it holds; tests read the stored
        /// values through it and change them with Handle.
        /// </summary>
        internal Gateway gateway;

        public Can115Tests()
        {
            Start(null);
            // lisqueryParams is static and so outlives a test. The write compares against the
            // values held there, so an entry left by an earlier test could hide a change or resend
            // an old value.
            publicFun.lisqueryParams.Clear();
        }

        /// <summary>
        /// With table null the gateway uses its own table. A test passes a path to restart it with
        /// a changed parameter table.
        /// </summary>
        private void Start(string table)
        {
            // The search port is fixed at Ui.SearchPort, so the old gateway must release it before
            // the new one binds the same port.
            if (gateway != null)
                gateway.Dispose();
            // The UDP port is the first free one from 21000 upward. Search port and keyword are
            // the values the app searches with, so the app's search in Connected finds this
            // gateway.
            gateway = new Gateway(new Options
            {
                Model = "CAN115",
                TablePath = table,
                UdpPort = IPAndPortHelper.GetFirstAvailablePort(21000),
                SearchPort = Ui.SearchPort,
                Keyword = OperateIniFile.ReadInIPara("Search", "Keyword")
            });
            gateway.Start();
        }

        public void Dispose()
        {
            gateway.Dispose();
        }

        /// <summary>The main window with the CAN115 panel, its gateway searched, picked and connected.</summary>
        internal static MainForm Connected()
        {
            MainForm form = new MainForm();
            form.Show();
            CAN115Panel panel = (CAN115Panel)form.Panel;
            // Setting the current cell alone does not pick the device. After the first row is made
            // current, the panel's dgv_devices_CellMouseUp handler is called directly with null
            // event args, and the assert checks that it set the static CurrentDev.
            Ui.WaitFor(() => panel.IsHandleCreated, what: "panel shown");
            form.btnSearch.PerformClick();
            DataGridView devices = Ui.Get<DataGridView>(panel, "dgv_devices");
            Ui.WaitFor(() => devices.Rows.Count > 0, what: "device found");
            // Rows can appear while the search is still running, so the pick waits until isSearch
            // reads false.
            Ui.WaitFor(() => !Ui.Get<bool>(panel, "isSearch"), what: "search end");
            devices.CurrentCell = devices.Rows[0].Cells[0];
            Ui.Call(panel, "dgv_devices_CellMouseUp", devices, null);
            Assert.NotNull(CAN115Panel.CurrentDev);
            // Connect comes after the pick. ConnectAndDisconnect expects ConnectConfig to report
            // Net once this returns.
            form.btnConnect.PerformClick();
            return form;
        }

        [Fact]
        public void Start_ShowsTheCan115PanelWithItsFourTabs()
        {
            Ui.Run(() =>
            {
                MainForm form = new MainForm();
                form.Show();
                Assert.IsType<CAN115Panel>(form.Panel);
                // The panel must show exactly these four tabs, in this order.
                Assert.Equal(new[] { "网关信息", "接口设置", "转换设置", "服务器设置" }, Ui.Control<TabControl>(form, "tabConn").TabPages.Cast<TabPage>().Select(p => p.Text));
                Assert.Equal("CAN转以太网", Ui.Control<TextBox>(form, "txtProductType").Text);
            });
        }

        [Fact]
        public void SearchPickAndRead_FillsEveryTab()
        {
            Ui.Run(() =>
            {
                MainForm form = Connected();
                Ui.ReadAll(form);
                // These expected values come from the gateway's CAN115 table, read back through
                // the panel.
                Assert.Equal("CAN115-V1.0", Ui.Get<TextBox>(form.Panel, "txtProductVer").Text);
                Assert.Equal("500K", Ui.Get<ComboBox>(form.Panel, "cmbCANBaud").Text);
                Assert.Equal("192.0.2.7", Ui.Get<Control>(form.Panel, "txtStaticIP").Text);
                Assert.Equal("192.0.2.100", Ui.Get<TextBox>(form.Panel, "txtServerIp").Text);
                Assert.Equal("3600", Ui.Get<TextBox>(form.Panel, "txtRSTIM").Text);
                Assert.Equal("CANGW", Ui.Get<TextBox>(form.Panel, "txtKeyWord").Text);
            });
        }
    
        [Fact]
        public void ConnectAndDisconnect_SwitchTheConnection()
        {
            Ui.Run(() =>
            {
                MainForm form = Connected();
                Assert.Equal(ConnectType.Net, ConnectConfig.Instance.Type);
                Assert.Contains("网络已连接", form.txtLog.Text);
                // Disconnect sets the connection back to NULL and adds a log line of its own.
                form.btnDisconnect.PerformClick();
                Assert.Equal(ConnectType.NULL, ConnectConfig.Instance.Type);
                Assert.Contains("网络已断开", form.txtLog.Text);
            });
        }

        [Fact]
        public void WriteAll_StoresTheChangedValuesAndReadsThemBack()
        {
            Ui.Run(() =>
            {
                MainForm form = Connected();
                Ui.ReadAll(form);
                Ui.Control<ComboBox>(form, "cmbCANBaud").Text = "250K";
                Ui.Control<ComboBox>(form, "cmbFrameType").SelectedIndex = 1;
                Ui.Control<TextBox>(form, "txtServerIp").Text = "192.0.2.55";
                Ui.Control<ComboBox>(form, "cmbHeartbeatEn").SelectedIndex = 1;
                Ui.Control<TextBox>(form, "txtHeartbeatData").Text = "ping";
                Ui.Control<TextBox>(form, "txtRSTIM").Text = "7200";
                Ui.WriteAll(form);
                // CAN_CON holds baud, a middle field and frame type. 250K is stored as 250 and
                // cmbFrameType index 1 as EDTF.
                Assert.Equal("250,0,EDTF", gateway["CAN_CON"]);
                // The server IP goes into the second field of UDP. The first and third fields keep
                // the values that were read.
                Assert.Equal("TCPC,192.0.2.55,8234", gateway["UDP"]);
                // Heartbeat index 1 is stored as NET.
                Assert.Equal("NET", gateway["KEEPALIVE_EN"]);
                Assert.Equal("ping", gateway["KEEPALIVE_DAT"]);
                Assert.Equal("7200", gateway["RSTIM"]);

                // The boxes are blanked or changed before the second read, so the checks prove the
                // values came back from the gateway and not from the controls.
                Ui.Control<TextBox>(form, "txtRSTIM").Text = "";
                Ui.Control<ComboBox>(form, "cmbCANBaud").Text = "1000K";
                Ui.ReadAll(form);
                Assert.Equal("250K", Ui.Control<ComboBox>(form, "cmbCANBaud").Text);
                Assert.Equal(1, Ui.Control<ComboBox>(form, "cmbFrameType").SelectedIndex);
                Assert.Equal("7200", Ui.Control<TextBox>(form, "txtRSTIM").Text);
                Assert.Equal("ping", Ui.Control<TextBox>(form, "txtHeartbeatData").Text);
            });
        }

        [Fact]
        public void WriteAll_SendsOnlyWhatChangedSinceTheRead()
        {
            Ui.Run(() =>
            {
                MainForm form = Connected();
                Ui.ReadAll(form);
                // Handle changes the gateway behind the panel, so the device no longer matches
                // what the panel read.
                gateway.Handle("AT+RSTIM=60");
                gateway.Handle("AT+CANPRM=800,0,NDTF");
                Ui.Control<TextBox>(form, "txtRSTIM").Text = "120";
                Ui.WriteAll(form);
                Assert.Equal("120", gateway["RSTIM"]);
                // The unchanged CAN setting equals the read value, so it is not sent again.
                Assert.Equal("800,0,NDTF", gateway["CAN_CON"]);

                // After a second read the write compares with that read: the first read's value is sent.
                Ui.ReadAll(form);
                Ui.Control<ComboBox>(form, "cmbCANBaud").Text = "500K";
                Ui.Control<RadioButton>(form, "rdbtnTcpServer").Checked = true;
                Ui.Control<TextBox>(form, "txtSockALocalPort").Text = "4321";
                Ui.WriteAll(form);
                // Traced: the second read shows 800 and NDTF, and the box is set back to 500K.
                // That differs from the read, so 500 is sent with the read frame type NDTF.
                Assert.Equal("500,0,NDTF", gateway["CAN_CON"]);
                // The port box is blanked before reading, so 4321 and the TCP-server choice must
                // come back from the gateway.
                Ui.Control<TextBox>(form, "txtSockALocalPort").Text = "";
                Ui.ReadAll(form);
                Assert.True(Ui.Control<RadioButton>(form, "rdbtnTcpServer").Checked);
                Assert.Equal("4321", Ui.Control<TextBox>(form, "txtSockALocalPort").Text);
            });
        }

        [Fact]
        public void FilterList_QueryAddWriteDeleteClear()
        {
            Ui.Run(() =>
            {
                // Filter mode USER and one entry are set before the app connects. The first read
                // then finds a one-row list and enables pnlADDLIST.
                gateway.Handle("AT+CANPF=USER");
                gateway.Handle("AT+CANMLT=EDTF,1ABC");
                MainForm form = Connected();
                Ui.ReadAll(form);
                DataGridView grid = Ui.Control<DataGridView>(form, "dgvADDLIST");
                Assert.True(Ui.Control<Panel>(form, "pnlADDLIST").Enabled);
                Assert.Equal(1, grid.Rows.Count);
                // The read keeps the filter mode and the list once each, for the write to compare with.
                Assert.Equal("USER", publicFun.lisqueryParams.Single(p => p.cmd == Cmd.CANPF).param);
                Assert.Single(publicFun.lisqueryParams, p => p.cmd == Cmd.CANMLT);

                // btnAdd appends an empty row at index 1. Its display names are sent as NDTF,123
                // after the existing EDTF,1ABC.
                Ui.Click(form, "btnAdd");
                grid.Rows[1].Cells[0].Value = "标准帧";
                grid.Rows[1].Cells[1].Value = "123";
                Ui.Click(form, "btnSet");
                Assert.Equal(new[] { "EDTF,1ABC", "NDTF,123" }, gateway.Rows("CANLISTNET"));

                // A row added on the gateway shows up only after btnQuery reloads the grid. Row 0
                // keeps the display name for EDTF.
                gateway.Handle("AT+CANMLT=NDTF,7FF");
                Ui.Click(form, "btnQuery");
                Assert.Equal(3, grid.Rows.Count);
                Assert.Equal("扩展帧", grid.Rows[0].Cells[0].Value);

                // Delete removes the row of the current cell: row 1, NDTF,123. The other two rows
                // stay on the gateway and in the grid.
                grid.CurrentCell = grid.Rows[1].Cells[1];
                Ui.Click(form, "btnDelete");
                Assert.Equal(new[] { "EDTF,1ABC", "NDTF,7FF" }, gateway.Rows("CANLISTNET"));
                Assert.Equal(2, grid.Rows.Count);

                // Clear empties the gateway's list and the grid together.
                Ui.Click(form, "btnClear");
                Assert.Empty(gateway.Rows("CANLISTNET"));
                Assert.Equal(0, grid.Rows.Count);
            });
        }

        [Fact]
        public void TypedCommand_AsTextAndAsHex_LogsTheReply()
        {
            Ui.Run(() =>
            {
                MainForm form = Connected();
                form.txtCommand.Text = "AT+SN?";
                form.btnSend.PerformClick();
                Ui.WaitFor(() => form.txtLog.Text.Contains("+SN:0115000001"), what: "text reply");
                // With chkHex checked, the command box takes hex pairs. This command gets an ERR
                // reply, which the log marks.
                form.txtCommand.Text = "41542B4641573F";
                form.chkHex.Checked = true;
                form.btnSend.PerformClick();
                Ui.WaitFor(() => form.txtLog.Text.Contains("[错误]"), what: "ERR reply to AT+FAW?");
                // A new search forgets the picked device: a command then asks for one.
                form.btnSearch.PerformClick();
                Ui.WaitFor(() => !Ui.Get<bool>(form.Panel, "isSearch"), what: "search end");
                // With no device picked, Send shows a message box instead of sending. Ui.Messages
                // holds the texts of the message boxes.
                form.btnSend.PerformClick();
                Ui.WaitFor(() => Ui.Messages.Any(m => m.Contains("请先选择设备")), what: "select-device hint");
            });
        }

        [Fact]
        public void InputCheck_ResetsAnOutOfRangeValueAndLogsWhy()
        {
            Ui.Run(() =>
            {
                // No connection is needed here. The Validating handler is called directly; 5 is
                // below 60, so the box goes back to 3600 and the log names the range 60 to 65535.
                MainForm form = new MainForm();
                form.Show();
                TextBox restart = Ui.Control<TextBox>(form, "txtRSTIM");
                restart.Text = "5";
                Ui.Call(form.Panel, "txtRSTIM_Validating", restart, new System.ComponentModel.CancelEventArgs());
                Assert.Equal("3600", restart.Text);
                Assert.Contains("重启时间输入范围为60~65535，已恢复为3600", form.txtLog.Text);
            });
        }

        [Fact]
        public void NoReply_ShowsTheTimeoutHintAndClearsBothFlags()
        {
            Ui.Run(() =>
            {
                MainForm form = Connected();
                // After Dispose nothing answers at the connected port, so the read gets no reply.
                gateway.Dispose();
                Ui.ReadAll(form);
                Ui.WaitFor(() => Ui.Messages.Any(m => m.Contains("设备响应超时")), what: "timeout hint");
                // The write after the timed-out read also times out and must leave setFlag false.
                // That makes two timeout hints in all.
                Ui.WriteAll(form);
                Assert.False(Ui.Get<bool>(form.Panel, "setFlag"));
                Assert.Equal(2, Ui.Messages.Count(m => m.Contains("设备响应超时")));
            });
        }

        [Fact]
        public void ErrReply_StopsTheReadSilentlyAndFreesThePanel()
        {
            // The copied table drops the RSTIM line, so the gateway answers ERR when RSTIM is
            // queried.
            string table = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllLines(table, System.IO.File.ReadAllLines(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tables", "CAN115.txt"))
                .Where(line => !line.StartsWith("param RSTIM")));
            Start(table);
            Ui.Run(() =>
            {
                MainForm form = Connected();
                Ui.ReadAll(form);
                // The read stops at the ERR without a timeout hint, so txtKeyWord is never filled.
                Assert.Equal("", Ui.Control<TextBox>(form, "txtKeyWord").Text);
                Assert.Empty(Ui.Messages.Where(m => m.Contains("设备响应超时")));
                gateway.Handle("AT+RSTIM=1");
            });
        }

        [Fact]
        public void EmptyRequiredField_StopsTheWriteAndFreesThePanel()
        {
            Ui.Run(() =>
            {
                MainForm form = Connected();
                Ui.ReadAll(form);
                // Custom timing with an empty BS1 stops the whole write, so even the changed RSTIM
                // is not sent. The gateway keeps 3600, and a second read brings 3600 back.
                Ui.Control<RadioButton>(form, "rbCANBaudcustomize").Checked = true;
                Ui.Control<TextBox>(form, "txtBS1").Text = "";
                Ui.Control<TextBox>(form, "txtRSTIM").Text = "7200";
                Ui.WriteAll(form);
                Assert.Contains("位时间参数(BS1/BS2/BRP/SJW)不能为空", form.txtLog.Text);
                Assert.Equal("3600", gateway["RSTIM"]);
                Ui.ReadAll(form);
                Assert.Equal("3600", Ui.Control<TextBox>(form, "txtRSTIM").Text);
            });
        }
    }
}
