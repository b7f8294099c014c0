/*
 * Holds the configuration panel for a CAN518 device. The panel shows a grid of found devices and
 * Modbus report tables for sending and receiving. The constructor sets things up in a fixed order.
 * First it stores the injected services. Then it builds the designer controls, binds a device
 * table to the device grid, and creates the four Modbus tables with their BindingSources. After
 * that it attaches the tables to explicitly defined grid columns and wires events. Last, it reads
 * the report and point limits from the INI file. The send grids get columns with localized
 * headers, so the text stored in combo cells depends on the active language.
 */
using ContentCore;
using ContentCore.Abstracts;
using ContentCore.Models;
using ContentCore.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using Localization;
using System.Threading;
using System.Windows.Forms;
using UserControls;
namespace CAN518
{
    public partial class CAN518Panel : BaseContent
    {
        /// <summary>
        /// Static, so one selected device is shared by every instance of this panel rather than
        /// held per panel.
        /// </summary>
        public static DiscoveredDevice CurrentDev;
        private const string cON = "ON";
        private const string cOFF = "OFF";
        string username = "admin";
        string pwd = "admin";
        /// <summary>
        /// Plain DataTables kept per instance. dtDevice receives its columns in the constructor and
        /// backs the device grid.
        /// </summary>
        DataTable dtFrameListInfo = new DataTable();
        DataTable dtDevice = new DataTable();
        Hashtable htPages = new Hashtable();
        public string DevIp;
        /// <summary>
        /// The logger and the two device managers come in through the constructor and are readonly,
        /// so they cannot be swapped after construction.
        /// </summary>
        private readonly ISimpleLogger logger;
        /// <summary>
        /// Built from the same logger in the constructor, so its log output goes where the panel's
        /// does.
        /// </summary>
        private readonly OrderCmd oc;
        private int orderSendNum = 0;
        private int SetErrParamNum = 0;
        private readonly IBroadcastManager broadcastManager;
        private readonly IUdpSocketDeviceManager udpSocketDeviceManager;
        /// <summary>
        /// A dedicated readonly object, so every lock taken on it within this instance uses the
        /// same monitor.
        /// </summary>
        private readonly object LocalDevicesLocker = new object();
        /// <summary>
        /// Static and shared, but the constructor assigns a new empty list each time. Creating a
        /// second panel therefore replaces the list that an earlier panel was using.
        /// </summary>
        public static List<DiscoveredDevice> lisDevices = null;

        /// <summary>
        /// The Modbus send and receive tables, each with a master and a detail table.
        /// InitializeModbusDataTables creates all four, and the grids only see them through the
        /// BindingSources below.
        /// </summary>
        private DataTable SendmasterTable;
        private DataTable SenddetailTable;
        private DataTable RcvmasterTable;
        private DataTable RcvdetailTable;
        /// <summary>
        /// Wrappers between the grids and the tables. A BindingSource exposes Filter, Sort and
        /// Position over its table without changing the grid's binding.
        /// </summary>
        private BindingSource SendmasterBindingSource;
        private BindingSource SenddetailBindingSource;
        private BindingSource RcvmasterBindingSource;
        private BindingSource RcvdetailBindingSource;
        
        /// <summary>
        /// Public counters that start at zero. They sit beside ReportNum and VarNum, which hold the
        /// configured limits rather than current counts.
        /// </summary>
        public int SendreportCount = 0;
        public int SendvarCount = 0;
        public int RcvreportCount = 0;
        public int RcvvarCount = 0;
        /// <summary>
        /// Filled from the INI keys BasicSet/ReportCount and BasicSet/PointCount at the end of the
        /// constructor.
        /// </summary>
        public int ReportNum;
        public int VarNum;
        /// <summary>
        /// Per-instance flags that start false. The clipboard-style names pair a copy flag with a
        /// paste flag for the general grid and the channel grid.
        /// </summary>
        private bool isSearch=false;
        private bool isCrtlV = false;
        private bool isCrtlC = false;
        private bool isChannelCrtlV = false;
        private bool isChannelCrtlC = false;

        private IContainer components;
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
        private TextBoxUi txtGateWayAddr;
        private Label label72;
        private TextBoxUi txtSubnetMask;
        private Label label71;
        private TextBoxUi txtStaticIP;
        private Label label70;
        private ComboBox cmbIPAddrType;
        private Label label69;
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
        private Panel pnlCAN;
        private ComboBox cmbCANBaud;
        private RadioButton rbCANBaud;
        private Label label51;
        private ComboBox cmbCANFDSpeed;
        private Label lblCANFDSpeed;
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
        private Panel pnlCANH;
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
        private TextBoxUi txtDNS;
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
        private Panel pnlCANFD;
        private Panel pnlCANFDRandomBaud;
        private CheckBox ckbRandomData;
        private Label label2;
        private TextBox txtSMPD;
        private Label label25;
        private TextBox txtRandomData;
        private CheckBox ckbRandomZH;
        private Panel pnlDataBaud;
        private Label lblSJWD;
        private TextBox txtSJWD;
        private Label lblBRPD;
        private TextBox txtBRPD;
        private Label lblBS2D;
        private TextBox txtBS2D;
        private Label lblBS1D;
        private TextBox txtBS1D;
        private Label label28;
        private TextBox txtSMPZ;
        private Panel pnlZHBaud;
        private Label lblSJWZ;
        private TextBox txtSJWZ;
        private Label lblBRPZ;
        private TextBox txtBRPZ;
        private Label lblBS2Z;
        private TextBox txtBS2Z;
        private Label lblBS1Z;
        private TextBox txtBS1Z;
        private TextBox txtRadomBaud;
        private RadioButton rbCANFDBaud;
        private CheckBox ckbDataBaud;
        private CheckBox ckbZHBaud;
        private RadioButton rbCANFDRandomBaud;
        private ComboBox cmbDataBaud;
        private ComboBox cmbZHBaud;
        private Button button1;
        private Label label21;
        private TextBox txtSJW;
        private GroupBox gbSocketBParams;
        private Panel pnlSOCKB;
        private ComboBox cmbUDPB;
        private Label label24;
        private ComboBox cmbUdpdatafromB;
        private Label lblUdpdatafromB;
        private TextBox txtRemotPortB;
        private Label lblRemotPortB;
        private TextBox txtTCshtimeB;
        private Label lblTCshtimeB;
        private ComboBox cmbShortLinkB;
        private Label lblSHORTlinkB;
        private RadioButton rdbtnUdpClientB;
        private TextBox txtSockBLocalPort;
        private TextBox txtServerIpB;
        private Label lblServerIpB;
        private Label lblLocalPortB;
        private RadioButton rdbtnTcpclientB;
        private Panel pnlSOCKA;
        private CheckBox chbSOCKA;
        private CheckBox chbSOCKB;
        private ComboBox cmbUARTRS;
        private GroupBox groupBox9;
        private TextBox txtPACKLEN;
        private Label lblPACKLEN;
        private Label lblPACK;
        private TabPage tb_modbus;
        private FlowLayoutPanel fl_modbus;
        private GroupBox groupBox10;
        private RadioButton rbMDBSENOFF;
        private RadioButton rbMDBSENON;
        private Label lblMDBSEN;
        private ComboBox cmbMDBSMOD;
        private Label lblMDBSMOD;
        private GroupBox groupBox11;
        private Label lblmodbusInfo;
        private Panel panel2;
        private TabControl tabReport;
        private TabPage tabSend;
        private SplitContainer splitContainer1;
        private DataGridView SendmasterDataGridView;
        private DataGridView SenddetailDataGridView;
        private TabPage tabRcv;
        private Panel panel1;
        private Button btnModbusExport;
        private Button btnModbusImport;
        private Button btnAddVar;
        private Button btnAddReport;
        private Button btnModbusSet;
        private Button btnModbusQuery;
        private Button btnDeleteAll;
        private SplitContainer splitContainer2;
        private DataGridView RcvmasterDataGridView;
        private DataGridView RcvdetailDataGridView;
        private Panel panel3;
        private RadioButton rbCan2Net;
        private RadioButton rbUart2Net;

        /// <summary>
        /// Order matters here. InitializeComponent must run before any grid is touched, and the
        /// Modbus tables must exist before the grid setup methods bind to their BindingSources.
        /// Reversing either step would hand a null grid or a null data source to the setup code.
        /// </summary>
        public CAN518Panel(ISimpleLogger logger, IBroadcastManager broadcastManager, IUdpSocketDeviceManager udpSocketDeviceManager)
        {
            this.logger = logger;
            this.oc = new OrderCmd(logger);
            this.broadcastManager = broadcastManager;
            this.udpSocketDeviceManager = udpSocketDeviceManager;
            // Creates every designer control, including dgv_devices and the four Modbus grids used
            // below.
            InitializeComponent();
            lisDevices = new List<DiscoveredDevice>();

            //设备列表信息
            dtDevice.Columns.Add(new DataColumn("deviceIP"));
            // The four column names match the names of the device grid's declared text columns:
            // deviceIP, DeviceName, MacAddr and Version. The columns are added before the table is
            // bound.
            dtDevice.Columns.Add(new DataColumn("DeviceName"));
            dtDevice.Columns.Add(new DataColumn("MacAddr"));
            dtDevice.Columns.Add(new DataColumn("Version"));

            // The table is still empty here, so the grid shows no rows until rows are added to
            // dtDevice.
            this.dgv_devices.DataSource = dtDevice;

            // Creates the tables and BindingSources. The two Setup...DataGridViews calls then
            // point the grids at those BindingSources and add the columns. The event-handler calls
            // run last, once the columns they may refer to exist.
            InitializeModbusDataTables();
            SendSetupDataGridViews();
            RcvSetupDataGridViews();
            SendSetupEventHandlers();
            RcvSetupEventHandlers();
            // int.Parse throws if the INI value is missing or not a whole number, so a bad
            // BasicSet entry makes the constructor itself fail. For example, ReportCount=16 gives
            // ReportNum 16, but an empty value raises an exception.
            ReportNum = int.Parse(OperateIniFile.ReadInIPara("BasicSet", "ReportCount"));// Modbus报文数量
            VarNum = int.Parse(OperateIniFile.ReadInIPara("BasicSet", "PointCount"));//Modbus变量数量
        }

        /// <summary>
        /// Builds four tables in two master/detail pairs and puts each behind its own
        /// BindingSource. ReportId is the only int column in the masters, and the details add an
        /// int VarId. All other fields are strings, so combo selections and numeric entries like
        /// lengths, offsets and addresses are stored as text.
        /// </summary>
        private void InitializeModbusDataTables()
        {
            SendmasterTable = new DataTable();
            // Eleven columns for a send report. They describe the CAN frame (type, id, remote
            // flag, length), the Modbus slave address, and when to send: a rule, a trigger frame
            // id and type, and a cycle time.
            SendmasterTable.Columns.Add("ReportId", typeof(int));
            SendmasterTable.Columns.Add("SlaveAddr", typeof(string));
            SendmasterTable.Columns.Add("ReportName", typeof(string));
            SendmasterTable.Columns.Add("FrameType", typeof(string));
            SendmasterTable.Columns.Add("FrameId", typeof(string));
            SendmasterTable.Columns.Add("IsRemoteFrame", typeof(string));
            SendmasterTable.Columns.Add("DataLenth", typeof(string));
            SendmasterTable.Columns.Add("SendRule", typeof(string));
            SendmasterTable.Columns.Add("TriggerFrameId", typeof(string));
            SendmasterTable.Columns.Add("TriggerFrameType", typeof(string));
            SendmasterTable.Columns.Add("Time", typeof(string));

            // Each send variable row carries the ReportId of the report it belongs to, plus its
            // own VarId. It also has a size, a byte offset, the register type and address, and a
            // byte order.
            SenddetailTable = new DataTable();
            // Declared with the same int type as the master's ReportId, so a detail row's value
            // can be compared directly with a master row's.
            SenddetailTable.Columns.Add("ReportId", typeof(int));
            SenddetailTable.Columns.Add("VarId", typeof(int));
            SenddetailTable.Columns.Add("VarName", typeof(string));
            SenddetailTable.Columns.Add("DataSize", typeof(string));
            SenddetailTable.Columns.Add("Offset", typeof(string));
            SenddetailTable.Columns.Add("RegisterType", typeof(string));
            SenddetailTable.Columns.Add("RegisterAddr", typeof(string));
            SenddetailTable.Columns.Add("ByteOrder", typeof(string));

            // The receive master has only five columns. It has no send rule, trigger, cycle time,
            // remote flag or length, unlike the send master.
            RcvmasterTable = new DataTable();
            RcvmasterTable.Columns.Add("ReportId", typeof(int));
            RcvmasterTable.Columns.Add("ReportName", typeof(string));
            RcvmasterTable.Columns.Add("FrameId", typeof(string));
            RcvmasterTable.Columns.Add("FrameType", typeof(string));
            RcvmasterTable.Columns.Add("SlaveAddr", typeof(string));

            // Same layout as the send detail table except that it has no ByteOrder column.
            RcvdetailTable = new DataTable();
            RcvdetailTable.Columns.Add("ReportId", typeof(int));
            RcvdetailTable.Columns.Add("VarId", typeof(int));
            RcvdetailTable.Columns.Add("VarName", typeof(string));
            RcvdetailTable.Columns.Add("DataSize", typeof(string));
            RcvdetailTable.Columns.Add("Offset", typeof(string));
            RcvdetailTable.Columns.Add("RegisterType", typeof(string));
            RcvdetailTable.Columns.Add("RegisterAddr", typeof(string));

            // One BindingSource per table, each taking its table as DataSource. The grids
            // therefore read and edit the same DataTable instances created above.
            SendmasterBindingSource = new BindingSource();
            SenddetailBindingSource = new BindingSource();
            RcvmasterBindingSource = new BindingSource();
            RcvdetailBindingSource = new BindingSource();

            SendmasterBindingSource.DataSource = SendmasterTable;
            SenddetailBindingSource.DataSource = SenddetailTable;
            RcvmasterBindingSource.DataSource = RcvmasterTable;
            RcvdetailBindingSource.DataSource = RcvdetailTable;
        }

        /// <summary>
        /// Builds the send master and send detail grids column by column. Each column's
        /// DataPropertyName must equal a column name in the bound table, or that cell stays
        /// unbound. Columns appear in the order they are added, so the hidden ReportId comes first
        /// and the Delete button comes last in both grids.
        /// </summary>
        private void SendSetupDataGridViews()
        {
            //ModbusTxMasterGrid
            SendmasterDataGridView.AutoGenerateColumns = false;
            // AutoGenerateColumns is switched off before the DataSource is set. This stops the
            // grid from creating a second set of columns from the table's schema in addition to
            // the ones added here.
            SendmasterDataGridView.DataSource = SendmasterBindingSource;

            // ReportId is bound but hidden. The key stays with the row, so code reading the grid
            // can get it, but users cannot edit it.
            SendmasterDataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "ReportId",
                HeaderText = LanguageManager.Instance.getLocaltionStr("REPORT_NO"),
                DataPropertyName = "ReportId",
                Visible = false // 保持隐藏状态
            });

            SendmasterDataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "SlaveAddr",
                HeaderText = LanguageManager.Instance.getLocaltionStr("SLAVE_ADDRESS"),
                DataPropertyName = "SlaveAddr"
            });

            // MaxInputLength limits typing in the cell to 8 characters. It does not check values
            // written into the table by code.
            SendmasterDataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "ReportName",
                HeaderText = LanguageManager.Instance.getLocaltionStr("REPORT_NAME"),
                DataPropertyName = "ReportName",
                MaxInputLength = 8,
            });

            // The combo's Items are localized strings, and the bound table stores whichever string
            // was chosen. A stored value that is not among the current Items, such as text saved
            // under another language, makes the grid raise its DataError event for that cell.
            SendmasterDataGridView.Columns.Add(new DataGridViewComboBoxColumn
            {
                Name = "FrameType",
                HeaderText = LanguageManager.Instance.getLocaltionStr("FRAME_TYPE"),
                DataPropertyName = "FrameType",
                Items = { LanguageManager.Instance.getLocaltionStr("StandardFrame"), LanguageManager.Instance.getLocaltionStr("ExtendedFrame") }
            });

            SendmasterDataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "FrameId",
                HeaderText = LanguageManager.Instance.getLocaltionStr("FRAME_ID"),
                DataPropertyName = "FrameId"
            });

            // NO is listed before YES, so NO is the first entry in the drop-down. The table column
            // still holds the localized word, not a boolean.
            SendmasterDataGridView.Columns.Add(new DataGridViewComboBoxColumn
            {
                Name = "IsRemoteFrame",
                HeaderText = LanguageManager.Instance.getLocaltionStr("REMOTE_FRAME"),
                DataPropertyName = "IsRemoteFrame",
                Items = { LanguageManager.Instance.getLocaltionStr("NO"), LanguageManager.Instance.getLocaltionStr("YES") }
            });

            SendmasterDataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "DataLenth",
                HeaderText = LanguageManager.Instance.getLocaltionStr("LENGTH"),
                DataPropertyName = "DataLenth"
            });

            // There are four send rules: cycle, on change, single and triggered by a frame id.
            // TriggerFrameId, TriggerFrameType and Time follow as plain columns and are shown for
            // every rule.
            SendmasterDataGridView.Columns.Add(new DataGridViewComboBoxColumn
            {
                Name = "SendRule",
                HeaderText = LanguageManager.Instance.getLocaltionStr("SEND_RULES"),
                DataPropertyName = "SendRule",
                Items = {
                    LanguageManager.Instance.getLocaltionStr("CYCLE_SEND"),
                    LanguageManager.Instance.getLocaltionStr("CHANGE_SEND"),
                    LanguageManager.Instance.getLocaltionStr("SINGLE_SEND"),
                    LanguageManager.Instance.getLocaltionStr("FRAME_ID_TRIGGER")
                }
            });

            SendmasterDataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "TriggerFrameId",
                HeaderText = LanguageManager.Instance.getLocaltionStr("TRIGGER_FRAME_ID"),
                DataPropertyName = "TriggerFrameId"
            });

            SendmasterDataGridView.Columns.Add(new DataGridViewComboBoxColumn
            {
                Name = "TriggerFrameType",
                HeaderText = LanguageManager.Instance.getLocaltionStr("TRIGGER_FRAME_TYPE"),
                DataPropertyName = "TriggerFrameType",
                Items = { LanguageManager.Instance.getLocaltionStr("StandardFrame"), LanguageManager.Instance.getLocaltionStr("ExtendedFrame") }
            });

            SendmasterDataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "Time",
                HeaderText = LanguageManager.Instance.getLocaltionStr("CYCLE_TIME"),
                DataPropertyName = "Time"
            });

            // An unbound button column. UseColumnTextForButtonValue puts the same localized Delete
            // text on every row. The column has no DataPropertyName, so it adds nothing to
            // SendmasterTable, and its Name is what tells it apart from the data columns.
            var deleteButton = new DataGridViewButtonColumn
            {
                Name = "MasterDeleteButton",
                HeaderText = LanguageManager.Instance.getLocaltionStr("OPERATION"),
                Text = LanguageManager.Instance.getLocaltionStr("DELETE"),
                UseColumnTextForButtonValue = true
            };
            SendmasterDataGridView.Columns.Add(deleteButton);

            // Full-row selection means a click anywhere in a row selects the whole report row
            // rather than a single cell.
            SendmasterDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            //ModbusTxdetailGrid
            SenddetailDataGridView.AutoGenerateColumns = false;
            // The detail grid is set up the same way but uses its own BindingSource. VarId exists
            // in SenddetailTable but gets no grid column here, and since auto-generation is off it
            // stays in the table without being shown.
            SenddetailDataGridView.DataSource = SenddetailBindingSource;

            SenddetailDataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "ReportId",
                HeaderText = LanguageManager.Instance.getLocaltionStr("REPORT_NO"),
                DataPropertyName = "ReportId",
                Visible = false // 保持隐藏状态
            });

            // Variable names are limited to 8 typed characters, the same limit as report names in
            // the master grid.
            SenddetailDataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "VarName",
                HeaderText = LanguageManager.Instance.getLocaltionStr("VARIABLE_NAME"),
                DataPropertyName = "VarName",
                MaxInputLength = 8
                
            });

            // Data size choices are fixed English tokens, not localized, so these stored values
            // stay the same whatever the interface language.
            SenddetailDataGridView.Columns.Add(new DataGridViewComboBoxColumn
            {
                Name = "DataSize",
                HeaderText = LanguageManager.Instance.getLocaltionStr("DATA_SIZE"),
                DataPropertyName = "DataSize",
                Items = { "ALL", "BYTE", "WORD", "DWORD", "QWORD" }
            });

            SenddetailDataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "Offset",
                HeaderText = LanguageManager.Instance.getLocaltionStr("OFFSET"),
                DataPropertyName = "Offset"
            });

            // Holding and input register are localized words. The stored RegisterType text
            // therefore changes with the language, just like the frame-type and endian columns.
            SenddetailDataGridView.Columns.Add(new DataGridViewComboBoxColumn
            {
                Name = "RegisterType",
                HeaderText = LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE"),
                DataPropertyName = "RegisterType",
                Items = { LanguageManager.Instance.getLocaltionStr("HOLDING_REGISTER"), LanguageManager.Instance.getLocaltionStr("INPUT_REGISTER") }
            });

            var registerAddrColumn = new DataGridViewTextBoxColumn
            {
                Name = "RegisterAddr",
                HeaderText = LanguageManager.Instance.getLocaltionStr("REGISTER_ADDRESS"),
                DataPropertyName = "RegisterAddr"
            };
            SenddetailDataGridView.Columns.Add(registerAddrColumn);

            // Little-endian is listed first and big-endian second. The table keeps the localized
            // label rather than a numeric flag.
            SenddetailDataGridView.Columns.Add(new DataGridViewComboBoxColumn
            {
                Name = "ByteOrder",
                HeaderText = LanguageManager.Instance.getLocaltionStr("ENDIAN"),
                DataPropertyName = "ByteOrder",
                Items = { LanguageManager.Instance.getLocaltionStr("SMALL_END"), LanguageManager.Instance.getLocaltionStr("BIG_END") }
            });

            // It is named DetailDeleteButton so it can be told apart from MasterDeleteButton in
            // the master grid, even though both show the same localized header and Delete text.
            var deleteDetailButton = new DataGridViewButtonColumn
            {
                Name = "DetailDeleteButton",
                HeaderText = LanguageManager.Instance.getLocaltionStr("OPERATION"),
                Text = LanguageManager.Instance.getLocaltionStr("DELETE"),
                UseColumnTextForButtonValue = true
            };
            SenddetailDataGridView.Columns.Add(deleteDetailButton);

            // Full-row selection here too, matching the master grid, so a selected variable is
            // always a whole detail row.
            SenddetailDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

    }
}
