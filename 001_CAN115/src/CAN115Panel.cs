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
        /// Static and shared across instances. Null means no gateway is selected, and
        /// CheckDevNotNull blocks queries in that state.
        /// </summary>
        public static DiscoveredDevice CurrentDev;


        private string username = "admin";
        private string pwd = "admin";
        private const string cON = "ON";
        private const string cOFF = "OFF";
        public string DevIp;

        private DataTable dtFrameListInfo = new DataTable();
        private DataTable dtDevice = new DataTable();

        private readonly OrderCmd oc;
        private int orderSendNum = 0;
        private int SetErrParamNum = 0;
        /// <summary>
        /// Static, so every panel instance shares one device list. Each new panel replaces the list
        /// with an empty one.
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
        private TabControl tabConn;
        private TabPage tbInfoAll;
        private FlowLayoutPanel fl_InfoAll;
        private TabPage tb_InterfaceSet;
        private TabPage tb_ServerSet;
        private TabPage tb_TransforSet;
        private FlowLayoutPanel fl_InterfaceSet;
        private FlowLayoutPanel fl_ServerSet;
        private FlowLayoutPanel fl_SystemSet;
        private GroupBox gbGateWayInfo;
        private Label lbl_GateWayInfo;
        private TextBox txtMacAddr;
        private TextBox txtSN;
        private TextBox txtFwVer;
        private TextBox txtProductType;
        private TextBox txtProductVer;
        private Label lblMacAddr;
        private Label lblSN;
        private Label lblFwVer;
        private Label lblProductType;
        private Label lblProductModel;
        private GroupBox gbSocketParams;
        private GroupBox gbCANParams;
        private GroupBox gbSerial;
        private GroupBox gbNet;
        private GroupBox groupBox4;
        private Label lblLoraParams;
        private Label lblFrameType;
        private Label label3;
        private ComboBox cmbBaudRate;
        private Label lblBaudRate;
        private ComboBox cmbStop;
        private ComboBox cmbData;
        private ComboBox cmbCheck;
        private Label lblData;
        private Label lblStop;
        private Label lblCheck;
        private Label lblNerParams;
        private UserControls.TextBoxUi txtGateWayAddr;
        private Label label72;
        private UserControls.TextBoxUi txtSubnetMask;
        private Label label71;
        private UserControls.TextBoxUi txtStaticIP;
        private Label label70;
        private ComboBox cmbIPAddrType;
        private Label label69;
        private Label label6;
        private RadioButton rdbtnTcpclient;
        private RadioButton rdbtnTcpServer;
        private Label lblLocalPort;
        private Label lblServerIp;
        private TextBox txtServerIp;
        private TextBox txtRemotPort;
        private Label lblRemotPort;
        private Label lblTransforParams;
        private System.Windows.Forms.Timer tmrSendTimer;
        private TextBox txtSockALocalPort;
        private ToolTip toolTip1;
        private RadioButton rdbtnCANFD;
        private RadioButton rdbtnCAN;
        private Label lblProtocol;
        private GroupBox groupBox5;
        private RadioButton rbSerial;
        private RadioButton rbNet;
        private Label lblDataChannal;
        private ComboBox cmbFrameType;
        private TextBox txtCANID;
        private Label lblCANID;
        private Panel pnlOTTA;
        private ComboBox cmbCANBaud;
        private RadioButton rbCANBaud;
        private ComboBox comboBox2;
        private Label label51;
        private Panel panel2;
        private ComboBox comboBox6;
        private RadioButton radioButton2;
        private ComboBox comboBox5;
        private RadioButton radioButton1;
        private ComboBox comboBox4;
        private Label label58;
        private Panel pnlCANBAUD;
        private Label lblBRP;
        private TextBox txtBRP;
        private Label lblBS2;
        private TextBox txtBS2;
        private Label lblBS1;
        private TextBox txtBS1;
        private Label lblMARKLength;
        private ComboBox cmbTMODE;
        private Label lblTMODE;
        private GroupBox groupBox1;
        private Label label5;
        private ComboBox cmbCANLT;
        private Label label8;
        private Label lblFilteringParams;
        private Label lblUDMHT2;
        private TextBox txtUDMHT2;
        private Label lblUDMHT1;
        private TextBox txtUDMHT1;
        private Label lblMARKLocation;
        private ComboBox cmbMARKLength;
        private Panel pnlADDLIST;
        private DataGridView dgvADDLIST;
        private Button btnClear;
        private Button btnDelete;
        private Button btnSet;
        private Button btnAdd;
        private ComboBox cmbMARKlocation;
        private Button btnQuery;
        private Label label1;
        private TextBox txtCANBaudcustomize;
        private RadioButton rbCANBaudcustomize;
        private CheckBox cbMSG;
        private CheckBox cbMSGID;
        private RadioButton rdbtnUdpServer;
        private RadioButton rdbtnUdpClient;
        private ComboBox cmbUDP;
        private Label label14;
        private ComboBox cmbKickKeep;
        private Label lblKickKeep;
        private Label label11;
        private TextBox txtTCnumber;
        private Label lblTCnumber;
        private ComboBox cmbUdpdatafrom;
        private Label lblUdpdatafrom;
        private TextBox txtTCshtime;
        private Label lblTCshtime;
        private ComboBox cmbShortLink;
        private Label lblSHORTlink;
        private GroupBox groupBox3;
        private ComboBox cmbHeartbeatEn;
        private Label lblHeartbeatEn;
        private Label lblHeartbeat;
        private GroupBox groupBox6;
        private ComboBox cmbRegisterSend;
        private TextBox txtRegisterDt;
        private ComboBox cmbRegisterType;
        private Label lblRegisterType;
        private Label lblRegisterDt;
        private Label lblRegisterSend;
        private ComboBox cmbRegisterEn;
        private Label lblRegisterEn;
        private Label lblRegister;
        private GroupBox groupBox7;
        private Label label27;
        private GroupBox groupBox8;
        private TextBox txtPackTime;
        private Label lblPackTime;
        private Label label29;
        private RadioButton rbLoop;
        private RadioButton rbNormal;
        private RadioButton rbListen;
        private TextBox txtPackLenth;
        private Label lblPackLenth;
        private Label label19;
        private ComboBox cmbTRDIR;
        private Label lblTRDIR;
        private GroupBox groupBox2;
        private RadioButton rbY;
        private RadioButton rbN;
        private Label lblCache;
        private Panel pnlCAN;
        private ComboBox cmbHeartFrameType;
        private TextBox txtHeartFrameID;
        private Label lblHeartFrame;
        private TextBox txtHeartFrameData;
        private ComboBox cmbHeartFrame;
        private Label lblHeartFrameType;
        private Label lblHeartFrameID;
        private Label lblHeartFrameData;
        private Panel pnlNet;
        private TextBox txtHeartbeatData;
        private Label label16;
        private TextBox txtHeartbeatTime;
        private ComboBox cmbHeartbeatDtType;
        private Label lblHeartbeatDtType;
        private Label lblHeartbeatData;
        private Label lblHeartbeatTime;
        private Label label4;
        private DataGridView dgv_devices;
        private UserControls.TextBoxUi txtDNS;
        private Label label7;
        private TextBox txtRCTIM;
        private Label lblRCTIM;
        private Label label10;
        private TextBox txtRSTIM;
        private Label label12;
        private Label label9;
        private Label label13;
        private TextBox txtsearhport;
        private Label label15;
        private TextBox txtKeyWord;
        private Label label17;
        private DataGridViewTextBoxColumn deviceIP;
        private DataGridViewTextBoxColumn DeviceName;
        private DataGridViewTextBoxColumn MacAddr;
        private DataGridViewTextBoxColumn Version;
        private DataGridViewButtonColumn colNetCard;
        private Label label18;
        private TextBox txtHeartbeatCAN;
        private Label label20;

        public CAN115Panel(ISimpleLogger logger, IBroadcastManager broadcastManager, IUdpSocketDeviceManager udpSocketDeviceManager)
        {
            this.logger = logger;
            // The command helper is created before InitializeComponent, so it already exists if
            // any designer-wired handler runs during setup.
            oc = new OrderCmd(logger);
            this.broadcastManager = broadcastManager;
            this.udpSocketDeviceManager = udpSocketDeviceManager;
            InitializeComponent();

            lisDevices = new List<DiscoveredDevice>();
            // These column names match the device grid's columns deviceIP, DeviceName, MacAddr and
            // Version. Renaming either side breaks the binding.
            this.dtDevice.Columns.Add(new DataColumn("deviceIP"));
            this.dtDevice.Columns.Add(new DataColumn("DeviceName"));
            this.dtDevice.Columns.Add(new DataColumn("MacAddr"));
            this.dtDevice.Columns.Add(new DataColumn("Version"));
            this.dgv_devices.DataSource = dtDevice;

        }

        /// <summary>
        /// Setting WS_EX_COMPOSITED makes Windows paint this control and all its child controls
        /// together with double buffering. This cuts flicker when the many group boxes and fields
        /// on the tabs redraw at once.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED       
                return cp;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Network teardown runs only on explicit disposal, not from the finalizer. It also
            // runs only when the designer container exists, and it happens before the child
            // components are released.
            if (disposing && (components != null))
            {
                if (this.udpSocketDeviceManager != null)
                {
                    this.CloseNet();
                }
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region UI初始化
        /// <summary>
        /// Call this once per instance. A second call would throw DuplicateNameException when
        /// adding the Type and ID columns again, and would also add duplicate grid columns.
        /// </summary>
        public void UIinit()
        {
            txtProductType.Text = Localization.LanguageManager.Instance.getLocaltionStr("txtProductTypeCan115");
            rbNet.Checked = true;
            // Only the network data channel is offered. QueryParam does nothing useful on a
            // non-network connection.
            rbSerial.Visible = false;
            rdbtnCAN.Checked = true;
            cmbFrameType.SelectedIndex = 0;
            // These indexes are positions in each combo box's designer item list. Reordering the
            // items silently changes the defaults.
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

            dtFrameListInfo.Columns.Add("Type", typeof(string));
            dtFrameListInfo.Columns.Add("ID", typeof(string));

            DataGridViewComboBoxColumn cType = new DataGridViewComboBoxColumn();
            cType.Items.Add(Localization.LanguageManager.Instance.getLocaltionStr("CONVERSION_SET_STANDARD_FRAMES"));
            cType.Items.Add(Localization.LanguageManager.Instance.getLocaltionStr("CONVERSION_SET_EXTENDED_FRAMES"));
            cType.HeaderText = Localization.LanguageManager.Instance.getLocaltionStr("CONVERSION_SET_Type");
            // The Type cell holds the localized frame-type text, because the combo items are
            // localized strings.
            cType.DataPropertyName = "Type";
            cType.Name = "cType";
            cType.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
            dgvADDLIST.Columns.Add(cType);

            DataGridViewTextBoxColumn cID = new DataGridViewTextBoxColumn();
            cID.HeaderText = "ID";
            cID.DataPropertyName = "ID";
            cID.Name = "cId";
            // Limits each typed filter ID to 8 characters.
            cID.MaxInputLength = 8;
            cID.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
            dgvADDLIST.Columns.Add(cID);

            // This must be set before DataSource is assigned. Otherwise the grid would generate
            // its own Type and ID columns next to the two added above.
            dgvADDLIST.AutoGenerateColumns = false;
            dgvADDLIST.DataSource = dtFrameListInfo;

            // All the parameter areas share one click handler.
            gbCANParams.MouseClick += new MouseEventHandler(this.gp_MouseClick);            
            gbSerial.MouseClick += new MouseEventHandler(this.gp_MouseClick);
            gbNet.MouseClick += new MouseEventHandler(this.gp_MouseClick);
            fl_InterfaceSet.MouseClick += new MouseEventHandler(this.gp_MouseClick);
            gbSocketParams.MouseClick += new MouseEventHandler(this.gp_MouseClick);
        }
        #endregion

        #region 查询/设置
        /// <summary>
        /// Clears both busy flags when no device is selected, so a rejected attempt never leaves a
        /// query or set marked as running.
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
        /// Resets both busy flags after a timeout, so the next query or set is not refused as still
        /// in progress.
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

            // The error counter is reset even when the busy check below returns early.
            SetErrParamNum = 0;
            // Only one operation runs at a time. A query is refused while another query, a set or
            // a device search is in progress.
            if (queryFlag || setFlag || isSearch)
            {
                return;
            }
            // Marked busy before sending, so repeated clicks while the network request is
            // outstanding are ignored.
            queryFlag = true;

            // The filter list is cleared first so that it shows only what the coming response
            // returns, not rows from an earlier query.
            this.dtFrameListInfo.Rows.Clear();
            if (ConnectConfig.Instance.Type == ConnectType.Net)
            {
                this.NetQuery();
            }
            else
            {
                // No query is sent on other connection types. The flag is released here so later
                // queries are not blocked.
                queryFlag = false;
            }
        }
        #endregion
    }
}
