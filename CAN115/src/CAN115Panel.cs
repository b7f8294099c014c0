/*
 * Backs a WinForms device-configuration panel: it holds a discovered-device table bound to a grid,
 * fills the CAN, serial, network and socket controls with default selections, and starts parameter
 * queries for the selected device. The static CurrentDev and lisDevices are shared by every
 * instance, and queryFlag, setFlag and isSearch together keep a query from starting while another
 * operation is running. The constructor must run before UIinit, because UIinit adds columns to the
 * frame table and sets up controls created by InitializeComponent. UIinit should run only once,
 * since adding the same DataTable columns a second time throws.
 */
using ContentCore;
using ContentCore.Abstracts;
using ContentCore.Entities;
using ContentCore.Misc;
using ContentCore.Models;
using ContentCore.Net;
using ContentCore.Udp;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace CAN115
{
    public partial class CAN115Panel : BaseContent
    {
        private readonly ISimpleLogger logger;
        private readonly IBroadcastManager broadcastManager;
        private readonly IUdpSocketDeviceManager udpSocketDeviceManager;
        /// <summary>
        /// Static, so one selected device is shared by all panels; QueryParam will not run while it
        /// is null.
        /// </summary>
        public static DiscoveredDevice CurrentDev;


        private string username = "admin";
        private string pwd = "admin";
        private const string cON = "ON";
        private const string cOFF = "OFF";
        public string DevIp;

        /// <summary>
        /// Backing store for dgvADDLIST; UIinit adds its Type and ID columns.
        /// </summary>
        private DataTable dtFrameListInfo = new DataTable();
        private DataTable dtDevice = new DataTable();

        private readonly OrderCmd oc;
        private int orderSendNum = 0;
        private int SetErrParamNum = 0;
        /// <summary>
        /// Static, and reassigned in the constructor, so each new panel replaces the list seen by
        /// the others.
        /// </summary>
        public static List<DiscoveredDevice> lisDevices;
        Hashtable htPages = new Hashtable();
        private readonly object LocalDevicesLocker = new object();
        private bool isSearch;
        private bool isCrtlV = false;
        private bool isCrtlC = false;
        private bool isChannelCrtlV = false;
        private bool isChannelCrtlC = false;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// InitializeComponent must come before the device table is bound, because dgv_devices does
        /// not exist until then.
        /// </summary>
        public CAN115Panel(ISimpleLogger logger, IBroadcastManager broadcastManager, IUdpSocketDeviceManager udpSocketDeviceManager)
        {
            this.logger = logger;
            oc = new OrderCmd(logger);
            this.broadcastManager = broadcastManager;
            this.udpSocketDeviceManager = udpSocketDeviceManager;
            InitializeComponent();

            lisDevices = new List<DiscoveredDevice>();
            // These column names are the keys used to fill rows for each discovered device, and
            // they are shown directly as the grid's columns.
            this.dtDevice.Columns.Add(new DataColumn("deviceIP"));
            this.dtDevice.Columns.Add(new DataColumn("DeviceName"));
            this.dtDevice.Columns.Add(new DataColumn("MacAddr"));
            this.dtDevice.Columns.Add(new DataColumn("Version"));
            this.dgv_devices.DataSource = dtDevice;

        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Composited painting draws the window and its children off-screen first, which
                // reduces flicker when the many child controls repaint.
                cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED       
                return cp;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The network is closed only when disposing with a non-null component container,
                // so it is not closed on the finalizer path.
                if (this.udpSocketDeviceManager != null)
                {
                    this.CloseNet();
                }
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region UI初始化
        public void UIinit()
        {
            txtProductType.Text = Localization.LanguageManager.Instance.getLocaltionStr("txtProductTypeCan115");
            rbNet.Checked = true;
            rbSerial.Visible = false;
            rdbtnCAN.Checked = true;
            // These indexes select default items in combo lists filled by the designer, so each
            // must stay within its list's item count or setting it throws.
            cmbFrameType.SelectedIndex = 0;
            cmbCANBaud.SelectedIndex = 4;
            txtCANID.Text = "0";
            rbCANBaud.Checked = true;
            cmbBaudRate.SelectedIndex = 8;
            cmbData.SelectedIndex = 1;
            cmbCheck.SelectedIndex = 0;
            cmbStop.SelectedIndex = 0;

            cmbIPAddrType.SelectedIndex = 0;
            cmbTRDIR.SelectedIndex = 0;
            cmbTMODE.SelectedIndex = 0;
            cbMSGID.Checked = false;
            cbMSG.Checked = false;
            cmbMARKLength.SelectedIndex = 1;
            cmbMARKlocation.SelectedIndex = 0;
            txtUDMHT1.Text = "AA";
            txtUDMHT2.Text = "FF";


            rdbtnTcpclient.Checked = true;
            cmbUDP.SelectedIndex = 0;
            cmbUdpdatafrom.SelectedIndex = 0;
            cmbShortLink.SelectedIndex = 0;
            cmbKickKeep.SelectedIndex = 0;
            cmbHeartbeatEn.SelectedIndex = 0;
            cmbHeartbeatDtType.SelectedIndex = 0;
            cmbRegisterEn.SelectedIndex = 0;
            cmbRegisterSend.SelectedIndex = 0;
            cmbRegisterType.SelectedIndex = 0;
            cmbHeartFrame.SelectedIndex = 1;
            cmbHeartFrameType.SelectedIndex = 0;
            cmbCANLT.SelectedIndex = 0;

            // Columns are added here rather than in the constructor, so a second call to UIinit
            // would throw on duplicate names.
            dtFrameListInfo.Columns.Add("Type", typeof(string));
            dtFrameListInfo.Columns.Add("ID", typeof(string));

            DataGridViewComboBoxColumn cType = new DataGridViewComboBoxColumn();
            // The combo cell holds the localized text itself, so a stored Type value only matches
            // an item when the same language is active.
            cType.Items.Add(Localization.LanguageManager.Instance.getLocaltionStr("CONVERSION_SET_STANDARD_FRAMES"));
            cType.Items.Add(Localization.LanguageManager.Instance.getLocaltionStr("CONVERSION_SET_EXTENDED_FRAMES"));
            cType.HeaderText = Localization.LanguageManager.Instance.getLocaltionStr("CONVERSION_SET_Type");
            cType.DataPropertyName = "Type";
            cType.Name = "cType";
            cType.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
            dgvADDLIST.Columns.Add(cType);

            DataGridViewTextBoxColumn cID = new DataGridViewTextBoxColumn();
            cID.HeaderText = "ID";
            cID.DataPropertyName = "ID";
            cID.Name = "cId";
            // Limits typed IDs to 8 characters, the most the cell will accept.
            cID.MaxInputLength = 8;
            cID.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
            dgvADDLIST.Columns.Add(cID);

            // With auto-generation off, only the two columns defined above are shown even though
            // the grid is bound to the DataTable.
            dgvADDLIST.AutoGenerateColumns = false;
            dgvADDLIST.DataSource = dtFrameListInfo;

            gbCANParams.MouseClick += new MouseEventHandler(this.gp_MouseClick);            
            gbSerial.MouseClick += new MouseEventHandler(this.gp_MouseClick);
            gbNet.MouseClick += new MouseEventHandler(this.gp_MouseClick);
            fl_InterfaceSet.MouseClick += new MouseEventHandler(this.gp_MouseClick);
            gbSocketParams.MouseClick += new MouseEventHandler(this.gp_MouseClick);
        }
        #endregion

        #region 查询/设置
        /// <summary>
        /// Clears both operation flags when no device is selected, so the panel is not left marked
        /// busy after the user is warned.
        /// </summary>
        public bool CheckDevNotNull()
        {
            if (CurrentDev == null)
            {
                MessageBox.Show(Localization.LanguageManager.Instance.getLocaltionStr("Select_Dev_INFO"));
                queryFlag = false;
                setFlag = false;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Clears both flags after the warning so a later query or set can start again.
        /// </summary>
        public void TimeoutHint()
        {
            MessageBox.Show(Localization.LanguageManager.Instance.getLocaltionStr("Timeout_INFO"));
            queryFlag = false;
            setFlag = false;
        }
        public override void QueryParam()
        {
            if (!CheckDevNotNull()) return;

            // Reset before the busy check, so even a rejected call clears the error count.
            SetErrParamNum = 0;
            if (queryFlag || setFlag || isSearch)
            {
                return;
            }
            // Set before any clearing so a second call made during the query is turned away by the
            // check above.
            queryFlag = true;

            this.dtFrameListInfo.Rows.Clear();
            // The shared query parameter list is emptied along with the frame table so results
            // from an earlier query are not mixed in.
            ContentCore.Util.publicFun.lisqueryParams.Clear();
            if (ConnectConfig.Instance.Type == ConnectType.Net)
            {
                this.NetQuery();
            }
            else
            {
                // Only network connections are queried; on any other type the flag is released at
                // once so the panel does not stay busy.
                queryFlag = false;
            }
        }
        #endregion
    }
}
