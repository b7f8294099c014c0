/*
 * Builds the settings page for a CAN316 device, including four Modbus-style report tables, on top
 * of BaseContent. The constructor runs in a fixed order: it stores the logger and the UDP device
 * manager, creates the designer controls, builds the send and receive tables with their
 * BindingSources, binds the grids, attaches event handlers, and reads the report and point counts
 * from the INI file. Each send and receive side has a master table of reports and a detail table
 * of variables, and both tables share an integer ReportId column. Dispose detaches the panel from
 * the shared CommandSender, closes that sender if it is open, and closes the network side.
 */
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing.Drawing2D;
using Newtonsoft.Json;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics.Eventing.Reader;

using Localization;
using UserControls;

using ContentCore;
using ContentCore.Models;
using ContentCore.Util;
using ContentCore.Enum;
using ContentCore.Server;
using ContentCore.Communication;
using System.Net.Sockets;
using ContentCore.Abstracts;
using ContentCore.Ext;
using System.Data.SqlClient;

namespace CAN316
{
    public partial class CAN316Panel : BaseContent
    {
        /// <summary>
        /// 意图日志接口实例
        /// </summary>
        private readonly ISimpleLogger logger;
        /// <summary>
        /// 意图udp设备管理接口
        /// </summary>
        private readonly IUdpSocketDeviceManager udpSocketDeviceManager;

        /// <summary>
        /// 当前设备
        /// </summary>
        public static ContentCore.Models.DiscoveredDevice CurrentDev;

        /// <summary>
        /// 查询标志
        /// </summary>
        public static bool queryFlag = false;

        /// <summary>
        /// 设置标志
        /// </summary>
        public static bool setFlag = false;

        /// <summary>
        /// 开关
        /// </summary>
        private const string cON = "ON";

        /// <summary>
        /// 开关
        /// </summary>
        private const string cOFF = "OFF";

        /// <summary>
        /// 报文类型
        /// </summary>
        private readonly OrderCmd oc;

        /// <summary>
        /// 指令发送次数计数器
        /// </summary>
        private int orderSendNum = 0;

        /// <summary>
        /// 参数设置遇到错误的次数
        /// </summary>
        private int SetErrParamNum = 0;

        /// <summary>
        /// 当前can波特率
        /// </summary>
        public static CanBaud canBaud;

        /// <summary>发送报文表-Master</summary>
        private DataTable SendmasterTable = null;

        /// <summary>发送变量表-Detail</summary>
        private DataTable SenddetailTable = null;

        /// <summary>接收报文表-Master</summary>
        private DataTable RcvmasterTable = null;

        //接收变量表-Detail
        private DataTable RcvdetailTable = null;
        /// <summary>发送报文绑定-Master</summary>
        private BindingSource SendmasterBindingSource = null;

        /// <summary>发送变量绑定-Detail</summary>
        private BindingSource SenddetailBindingSource = null;

        /// <summary>接收报文绑定-Master</summary>
        private BindingSource RcvmasterBindingSource = null;
        //接收变量绑定-Detail
        private BindingSource RcvdetailBindingSource = null;
        ///<summary>创建的报文数量</summary>
        public int SendreportCount = 0;
        ///<summary>创建的点数数量</summary>
        public int SendvarCount = 0;
        ///<summary>创建的报文数量</summary>
        public int RcvreportCount = 0;
        ///<summary>创建的点数数量</summary>
        public int RcvvarCount = 0;
        /// <summary>报文数量</summary>
        public int ReportNum;
        /// <summary>点数数量</summary>
        public int VarNum;
        /// <summary>
        /// These four flags are private and are never assigned in this file, so they keep the
        /// default value false unless other members of the partial class set them.
        /// </summary>
        private bool isCrtlV;
        private bool isCrtlC;
        private bool isChannelCrtlV;
        private bool isChannelCrtlC;

        /// <summary>
        /// This is the designer container. Dispose checks it for null, and all of the panel's
        /// managed cleanup depends on that check.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The controls from here down are declared as fields and are created by
        /// InitializeComponent. The constructor calls InitializeComponent before any grid setup, so
        /// fields such as SendmasterDataGridView are non-null by the time they are configured.
        /// </summary>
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
        private Label label6;
        private CheckBox chbSocketAEnable;
        private RadioButton rdbtnTcpclient;
        private RadioButton rdbtnTcpServer;
        private CheckBox chbHeartPack;
        private CheckBox chbRegPack;
        private Label lblLocalPort;
        private ComboBox cmbLocalPort;
        private Label lblServerIp;
        private TextBox txtServerIp;
        private TextBox txtServerPort;
        private Label lblServerPort;
        private TextBox txtNoDataReConnectTimeout;
        private Label label12;
        private TextBox txtRegInfo;
        private Label label7;
        private TextBox txtHeartInfo;
        private Label label9;
        private ComboBox cmbSSL;
        private Label label10;
        private Label label17;
        private CheckBox chbSockbHeartPacket;
        private CheckBox chbSockbRegPacket;
        private CheckBox chbSockBEnable;
        private TextBox txtSockBNoDataReConnectTimeout;
        private Label label15;
        private TextBox txtSockBRegInfo;
        private Label label18;
        private TextBox txtSockBHeartInfo;
        private Label label19;
        private ComboBox cmbSockBSSL;
        private Label label20;
        private TextBox txtSockBServerPort;
        private Label label21;
        private TextBox txtSockBServerIp;
        private Label label22;
        private ComboBox cmbSockBLocalPort;
        private Label label23;
        private Label lblTransforParams;
        /// <summary>
        /// The Timer type is fully qualified because System.Threading is also imported, and it has
        /// its own Timer class. A Windows Forms timer raises its Tick event on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer tmrSendTimer;
        private CheckBox chbModbusTcprtu;
        private CheckBox chbNoDataRecon;
        private TextBox txtSockaHeartCycle;
        private Label lblSockAHeartCycle;
        private Label label56;
        private Label label54;
        private CheckBox chbSockbModbusTcprtu;
        private CheckBox chbSockbNodataRecon;
        private TextBox txtSockbHeartCycle;
        private Label lblSockbHeartCycle;
        private Label label59;
        private TextBox txtSockALocalPort;
        private Label label13;
        private CheckBox chbNoDataRestart;
        private Label label57;
        private TextBox txtNoDataReStartTimeout;
        private Label label11;
        private Label label14;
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
        private ComboBox cmbUARTRS;
        private Label label51;
        private Panel pnlCANFD;
        private ComboBox cmbDataBaud;
        private ComboBox cmbZHBaud;
        private ComboBox cmbCANFDSpeed;
        private Label lblCANFDSpeed;
        private Panel pnlCANBAUD;
        private Label lblBS1;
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
        private Label label2;
        private RadioButton rbCANBaudcustomize;
        private CheckBox cbMSG;
        private CheckBox cbMSGID;
        private GroupBox groupBox2;
        private TextBox txtPACKLEN;
        private Label lblPACKLEN;
        private Label lblPACK;
        private ComboBox cmbTRDIR;
        private Label lblTRDIR;
        private RadioButton rbCANFDRandomBaud;
        private CheckBox ckbDataBaud;
        private CheckBox ckbZHBaud;
        private TextBox txtBS1;
        private Label lblBRP;
        private TextBox txtBRP;
        private Label lblBS2;
        private TextBox txtBS2;
        private Label label4;
        private TextBox txtSJW;
        private RadioButton rbCANFDBaud;
        private Panel pnlCANFDRandomBaud;
        private CheckBox ckbRandomData;
        private Label label16;
        private TextBox txtSMPD;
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
        private Button button1;
        private Label label25;
        private TabPage tb_modbus;
        private FlowLayoutPanel fl_modbus;
        private GroupBox groupBox10;
        private Label lblmodbusInfo;
        private ComboBox cmbMDBSMOD;
        private Label lblMDBSMOD;
        private RadioButton rbMDBSENOFF;
        private RadioButton rbMDBSENON;
        private Label lblMDBSEN;
        private GroupBox groupBox11;
        private Panel panel2;
        private TabControl tabReport;
        private TabPage tabSend;
        private SplitContainer splitContainer1;
        /// <summary>
        /// This master grid and the detail grid below are bound to SendmasterBindingSource and
        /// SenddetailBindingSource in SendSetupDataGridViews. Their columns are added in code, not
        /// by the designer.
        /// </summary>
        private DataGridView SendmasterDataGridView;
        private DataGridView SenddetailDataGridView;
        private TabPage tabRcv;
        private SplitContainer splitContainer2;
        private DataGridView RcvmasterDataGridView;
        private DataGridView RcvdetailDataGridView;
        private Panel panel1;
        private Button btnDeleteAll;
        private Button btnModbusSet;
        private Button btnModbusQuery;
        private Button btnModbusExport;
        private Button btnModbusImport;
        private Button btnAddVar;
        private Button btnAddReport;

        //节点列表
        DataTable dtFrameListInfo = new DataTable(); 
        private string NodeInfo = "";

        //tab页集合
        private Hashtable htPages = new Hashtable();
        /// <summary>
        /// 初始化CAN316设置页面
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="udpSocketDeviceManager"></param>
	    public CAN316Panel(ISimpleLogger logger, IUdpSocketDeviceManager udpSocketDeviceManager)
        {

            // The logger is stored first because the same instance is passed to OrderCmd on the
            // next line, so both write to one log.
            this.logger = logger;
            oc = new OrderCmd(logger);
            this.udpSocketDeviceManager = udpSocketDeviceManager;
            // This call must come before the grid setup calls. They use DataGridView fields that
            // only exist after this runs, and calling them earlier would throw
            // NullReferenceException.
            InitializeComponent();
            // The tables and BindingSources have to exist before SendSetupDataGridViews assigns a
            // BindingSource as a grid's DataSource. Reversing these two calls would bind the grids
            // to null.
            InitializeModbusDataTables();
            // 初始化 DataGridView
            SendSetupDataGridViews();
            // The receive grids are set up after the receive tables and their BindingSources have
            // been built by InitializeModbusDataTables.
            RcvSetupDataGridViews();
            // 添加事件处理程序
            SendSetupEventHandlers();
            RcvSetupEventHandlers();
             // int.Parse throws if the stored text is not a valid integer, so a malformed
             // ReportCount or PointCount entry makes construction fail. Both values are read once
             // here and are not re-read if the INI file changes later.
             ReportNum = int.Parse(OperateIniFile.ReadInIPara("BasicSet", "ReportCount"));
             VarNum =  int.Parse(OperateIniFile.ReadInIPara("BasicSet", "PointCount"));
        }
        protected override CreateParams CreateParams
        {
            get
            {
                // The base parameters are copied first, and the extra style is OR-ed in so that
                // every extended style already set is kept.
                CreateParams param = base.CreateParams;
                // A composited window paints itself and all of its child windows double-buffered,
                // bottom to top. This cuts down flicker on a page with many nested panels, group
                // boxes and grids.
                param.ExStyle |= 0x02000000;   // WS_EX_COMPOSITED       
                return param;
            }
        }
        /// <summary>
        /// 清除资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // All managed cleanup, including detaching from CommandSender and closing the network,
            // runs only when disposing is true and the designer container exists. A finalizer call
            // (disposing false) skips straight to base.Dispose.
            if (disposing && (components != null))
            {
                // CommandSender.Instance is a shared instance that can outlive this panel, so it
                // is null-checked before use.
                if(CommandSender.Instance != null)
                {
                    // Removing the handler stops the shared sender from calling
                    // Instance_ReceiveHandel on a disposed panel. It also drops the reference that
                    // the event subscription holds, which would otherwise keep the panel
                    // reachable.
                    CommandSender.Instance.ReceiveHandel -= Instance_ReceiveHandel;
                    // Close is called only when IsOpen reports true, so an already-closed sender
                    // is left alone.
                    if (CommandSender.Instance.IsOpen)
                    {
                        CommandSender.Instance.Close();
                    }
                }
                
                // CloseNet runs only when a UDP device manager was supplied to the constructor.
                if (udpSocketDeviceManager != null)
                {
                    CloseNet();
                }
                components.Dispose();
            }
            // The base class is always disposed, whatever the branch above did.
            base.Dispose(disposing);
        }


        /// <summary>
        /// 初始化Modbus数据表
        /// </summary>
        void InitializeModbusDataTables()
        {
            // 初始化发送报文表
            SendmasterTable = new DataTable();
            // ReportId is the only integer column in the master table and the key that ties a
            // report to its variables. The other columns are strings so that they hold the exact
            // text shown in the grid's text and combo cells.
            SendmasterTable.Columns.Add("ReportId", typeof(int));
            SendmasterTable.Columns.Add("SlaveAddr", typeof(string));
            SendmasterTable.Columns.Add("ReportName", typeof(string));
            SendmasterTable.Columns.Add("FrameType", typeof(string));
            SendmasterTable.Columns.Add("FrameId", typeof(string));
            // IsRemoteFrame stores the localized NO or YES text itself, not a boolean. This lets
            // the grid's combo column bind to it directly.
            SendmasterTable.Columns.Add("IsRemoteFrame", typeof(string));
            SendmasterTable.Columns.Add("DataLenth", typeof(string));
            // SendRule holds one of the four localized rule names offered by the SendRule combo
            // column.
            SendmasterTable.Columns.Add("SendRule", typeof(string));
            SendmasterTable.Columns.Add("TriggerFrameId", typeof(string));
            SendmasterTable.Columns.Add("TriggerFrameType", typeof(string));
            SendmasterTable.Columns.Add("Time", typeof(string));

            // Each detail row repeats its report's ReportId and adds a VarId, so one report can
            // own many variables.
            SenddetailTable = new DataTable();
            SenddetailTable.Columns.Add("ReportId", typeof(int));
            // VarId has no grid column, and AutoGenerateColumns is turned off, so this value lives
            // only in the table and is never shown.
            SenddetailTable.Columns.Add("VarId", typeof(int));
            SenddetailTable.Columns.Add("VarName", typeof(string));
            SenddetailTable.Columns.Add("DataSize", typeof(string));
            SenddetailTable.Columns.Add("Offset", typeof(string));
            SenddetailTable.Columns.Add("RegisterType", typeof(string));
            SenddetailTable.Columns.Add("RegisterAddr", typeof(string));
            // ByteOrder exists only on the send side. The receive detail table built below has no
            // byte-order column.
            SenddetailTable.Columns.Add("ByteOrder", typeof(string));

            // 初始化接收报文表
            RcvmasterTable = new DataTable();
            // The receive master table keeps only five columns: identity, name, frame and slave
            // address. It has no send rule, length or trigger fields.
            RcvmasterTable.Columns.Add("ReportId", typeof(int));
            RcvmasterTable.Columns.Add("ReportName", typeof(string));
            RcvmasterTable.Columns.Add("FrameId", typeof(string));
            RcvmasterTable.Columns.Add("FrameType", typeof(string));
            RcvmasterTable.Columns.Add("SlaveAddr", typeof(string)); 

            // 初始化接收变量表
            RcvdetailTable = new DataTable();
            // The receive detail table uses the same ReportId/VarId pairing as the send detail
            // table, so variables are linked to receive reports the same way.
            RcvdetailTable.Columns.Add("ReportId", typeof(int));
            RcvdetailTable.Columns.Add("VarId", typeof(int));
            RcvdetailTable.Columns.Add("VarName", typeof(string));
            RcvdetailTable.Columns.Add("DataSize", typeof(string));
            RcvdetailTable.Columns.Add("Offset", typeof(string)); 
            RcvdetailTable.Columns.Add("RegisterType", typeof(string));
            RcvdetailTable.Columns.Add("RegisterAddr", typeof(string));


            // 初始化绑定源
            SendmasterBindingSource = new BindingSource();
            SenddetailBindingSource = new BindingSource();

            RcvmasterBindingSource = new BindingSource();
            RcvdetailBindingSource = new BindingSource();

            // Each BindingSource is pointed at its table here, before any grid is bound, so the
            // grids see the columns defined above as soon as they are attached.
            SendmasterBindingSource.DataSource = SendmasterTable;
            SenddetailBindingSource.DataSource = SenddetailTable;

            RcvmasterBindingSource.DataSource = RcvmasterTable;
            RcvdetailBindingSource.DataSource = RcvdetailTable;
        }

        /// <summary>
        /// 初始化 DataGridView
        /// </summary>
        private void SendSetupDataGridViews()
        {
            // ***** 主表控件 DataGridView
            SendmasterDataGridView.AutoGenerateColumns = false;
            // The DataSource is assigned before the columns are added. Each column added
            // afterwards binds by its DataPropertyName to the matching column in SendmasterTable.
            SendmasterDataGridView.DataSource = SendmasterBindingSource;
            // 添加列
            SendmasterDataGridView.Columns.Add(new DataGridViewTextBoxColumn { Name = "ReportId", HeaderText = LanguageManager.Instance.getLocaltionStr("REPORT_NO"), DataPropertyName = "ReportId", Visible = false });
            SendmasterDataGridView.Columns.Add(new DataGridViewTextBoxColumn { Name = "SlaveAddr", HeaderText = LanguageManager.Instance.getLocaltionStr("SLAVE_ADDRESS"), DataPropertyName = "SlaveAddr" });
            // MaxInputLength caps what a user can type into a report-name cell at 8 characters.
            SendmasterDataGridView.Columns.Add(new DataGridViewTextBoxColumn { Name = "ReportName", HeaderText = LanguageManager.Instance.getLocaltionStr("REPORT_NAME"), DataPropertyName = "ReportName", MaxInputLength  = 8});
            // A combo column only accepts values that appear in its Items. A FrameType value that
            // does not exactly match one of these localized strings makes the grid raise its
            // DataError event.
            SendmasterDataGridView.Columns.Add(new DataGridViewComboBoxColumn { Name = "FrameType", HeaderText = LanguageManager.Instance.getLocaltionStr("FRAME_TYPE"), DataPropertyName = "FrameType", Items = { LanguageManager.Instance.getLocaltionStr("StandardFrame"), LanguageManager.Instance.getLocaltionStr("ExtendedFrame") }});
            SendmasterDataGridView.Columns.Add(new DataGridViewTextBoxColumn { Name = "FrameId", HeaderText = LanguageManager.Instance.getLocaltionStr("FRAME_ID"), DataPropertyName = "FrameId" });
            // The items are ordered NO first, then YES. A stored IsRemoteFrame value must match
            // one of these two localized strings.
            SendmasterDataGridView.Columns.Add(new DataGridViewComboBoxColumn { Name = "IsRemoteFrame", HeaderText = LanguageManager.Instance.getLocaltionStr("REMOTE_FRAME"), DataPropertyName = "IsRemoteFrame", Items = { LanguageManager.Instance.getLocaltionStr("NO"), LanguageManager.Instance.getLocaltionStr("YES") } });
            SendmasterDataGridView.Columns.Add(new DataGridViewTextBoxColumn { Name = "DataLenth", HeaderText = LanguageManager.Instance.getLocaltionStr("LENGTH"), DataPropertyName = "DataLenth" });
            // The four send rules are cyclic, on change, single and triggered by frame ID. The
            // TriggerFrameId and TriggerFrameType columns hold the extra values used by the
            // trigger rule.
            SendmasterDataGridView.Columns.Add(new DataGridViewComboBoxColumn { Name = "SendRule", HeaderText = LanguageManager.Instance.getLocaltionStr("SEND_RULES"), DataPropertyName = "SendRule", Items = { LanguageManager.Instance.getLocaltionStr("CYCLE_SEND"), LanguageManager.Instance.getLocaltionStr("CHANGE_SEND"), LanguageManager.Instance.getLocaltionStr("SINGLE_SEND"), LanguageManager.Instance.getLocaltionStr("FRAME_ID_TRIGGER") } });
            SendmasterDataGridView.Columns.Add(new DataGridViewTextBoxColumn { Name = "TriggerFrameId", HeaderText = LanguageManager.Instance.getLocaltionStr("TRIGGER_FRAME_ID"), DataPropertyName = "TriggerFrameId" });
            SendmasterDataGridView.Columns.Add(new DataGridViewComboBoxColumn { Name = "TriggerFrameType", HeaderText = LanguageManager.Instance.getLocaltionStr("TRIGGER_FRAME_TYPE"), DataPropertyName = "TriggerFrameType", Items = { LanguageManager.Instance.getLocaltionStr("StandardFrame"), LanguageManager.Instance.getLocaltionStr("ExtendedFrame") }  });
            // Time is kept as free text, and the grid does not check it as a number.
            SendmasterDataGridView.Columns.Add(new DataGridViewTextBoxColumn { Name = "Time", HeaderText = LanguageManager.Instance.getLocaltionStr("CYCLE_TIME"), DataPropertyName = "Time"});
            // UseColumnTextForButtonValue makes every row's button show the same localized delete
            // text. The button column has no DataPropertyName, so it is not bound to any table
            // column.
            var masterDeleteButton = new DataGridViewButtonColumn { Name = "MasterDeleteButton", HeaderText = LanguageManager.Instance.getLocaltionStr("OPERATION"), Text = LanguageManager.Instance.getLocaltionStr("DELETE"), UseColumnTextForButtonValue = true  };
            SendmasterDataGridView.Columns.Add(masterDeleteButton);


            // Clicking any cell selects the whole report row.
            SendmasterDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // ***** 细表控件 DataGridView
            SenddetailDataGridView.AutoGenerateColumns = false;
            SenddetailDataGridView.DataSource = SenddetailBindingSource;
            // The ReportId column is hidden here as well, so each detail row still carries the key
            // of the report it belongs to.
            SenddetailDataGridView.Columns.Add(new DataGridViewTextBoxColumn { Name = "ReportId", HeaderText = LanguageManager.Instance.getLocaltionStr("REPORT_NO"), DataPropertyName = "ReportId", Visible = false });
            // Variable names are limited to 8 typed characters, the same limit as report names.
            SenddetailDataGridView.Columns.Add(new DataGridViewTextBoxColumn { Name = "VarName", HeaderText = LanguageManager.Instance.getLocaltionStr("VARIABLE_NAME"), DataPropertyName = "VarName", MaxInputLength = 8 });
            // The DataSize choices are fixed literals and are not localized, so stored values are
            // these exact strings in every language, for example WORD or QWORD.
            SenddetailDataGridView.Columns.Add(new DataGridViewComboBoxColumn { Name = "DataSize", HeaderText = LanguageManager.Instance.getLocaltionStr("DATA_SIZE"), DataPropertyName = "DataSize", Items = { "ALL", "BYTE", "WORD", "DWORD", "QWORD"}  });
            SenddetailDataGridView.Columns.Add(new DataGridViewTextBoxColumn { Name = "Offset", HeaderText = LanguageManager.Instance.getLocaltionStr("OFFSET"), DataPropertyName = "Offset" });
            // RegisterType is limited to two localized choices: holding register and input
            // register.
            SenddetailDataGridView.Columns.Add(new DataGridViewComboBoxColumn { Name = "RegisterType", HeaderText = LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE"), DataPropertyName = "RegisterType", Items = { LanguageManager.Instance.getLocaltionStr("HOLDING_REGISTER"), LanguageManager.Instance.getLocaltionStr("INPUT_REGISTER") }  });
            // The register-address column is built in a local variable and then added. It is a
            // plain text cell with no range check in this method.
            var FrameRegisterAddr = new DataGridViewTextBoxColumn { Name = "RegisterAddr", HeaderText = LanguageManager.Instance.getLocaltionStr("REGISTER_ADDRESS"), DataPropertyName = "RegisterAddr" };
            SenddetailDataGridView.Columns.Add(FrameRegisterAddr);
            // The byte-order items are little-endian first, then big-endian. Stored values must
            // match these localized strings or the grid raises DataError.
            SenddetailDataGridView.Columns.Add(new DataGridViewComboBoxColumn { Name = "ByteOrder", HeaderText = LanguageManager.Instance.getLocaltionStr("ENDIAN"), DataPropertyName = "ByteOrder", Items = { LanguageManager.Instance.getLocaltionStr("SMALL_END"), LanguageManager.Instance.getLocaltionStr("BIG_END") }  });
            // Like the master grid, each variable row gets a delete button with fixed localized
            // text that is not bound to any table column.
            var detailDeleteButton = new DataGridViewButtonColumn { Name = "DetailDeleteButton", HeaderText = LanguageManager.Instance.getLocaltionStr("OPERATION"), Text = LanguageManager.Instance.getLocaltionStr("DELETE"), UseColumnTextForButtonValue = true };
            SenddetailDataGridView.Columns.Add(detailDeleteButton);

            // Clicking any cell in the detail grid selects the whole variable row.
            SenddetailDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
    }
}
