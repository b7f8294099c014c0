using Localization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace CAN518
{
    public partial class CAN518Panel : ContentCore.BaseContent
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CAN518Panel));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.SendmasterDataGridView = new System.Windows.Forms.DataGridView();
            this.SenddetailDataGridView = new System.Windows.Forms.DataGridView();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.RcvmasterDataGridView = new System.Windows.Forms.DataGridView();
            this.RcvdetailDataGridView = new System.Windows.Forms.DataGridView();
            this.tabConn = new System.Windows.Forms.TabControl();
            this.tbInfoAll = new System.Windows.Forms.TabPage();
            this.fl_InfoAll = new System.Windows.Forms.FlowLayoutPanel();
            this.gbGateWayInfo = new System.Windows.Forms.GroupBox();
            this.lbl_GateWayInfo = new System.Windows.Forms.Label();
            this.txtMacAddr = new System.Windows.Forms.TextBox();
            this.txtSN = new System.Windows.Forms.TextBox();
            this.txtFwVer = new System.Windows.Forms.TextBox();
            this.txtProductType = new System.Windows.Forms.TextBox();
            this.txtProductVer = new System.Windows.Forms.TextBox();
            this.lblMacAddr = new System.Windows.Forms.Label();
            this.lblSN = new System.Windows.Forms.Label();
            this.lblFwVer = new System.Windows.Forms.Label();
            this.lblProductType = new System.Windows.Forms.Label();
            this.lblProductModel = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rbCan2Net = new System.Windows.Forms.RadioButton();
            this.rbUart2Net = new System.Windows.Forms.RadioButton();
            this.rbSerial = new System.Windows.Forms.RadioButton();
            this.rbNet = new System.Windows.Forms.RadioButton();
            this.lblDataChannal = new System.Windows.Forms.Label();
            this.tb_InterfaceSet = new System.Windows.Forms.TabPage();
            this.fl_InterfaceSet = new System.Windows.Forms.FlowLayoutPanel();
            this.gbCANParams = new System.Windows.Forms.GroupBox();
            this.pnlCAN = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCANBaudcustomize = new System.Windows.Forms.TextBox();
            this.rbCANBaudcustomize = new System.Windows.Forms.RadioButton();
            this.cmbCANBaud = new System.Windows.Forms.ComboBox();
            this.rbCANBaud = new System.Windows.Forms.RadioButton();
            this.pnlCANBAUD = new System.Windows.Forms.Panel();
            this.label21 = new System.Windows.Forms.Label();
            this.txtSJW = new System.Windows.Forms.TextBox();
            this.lblBRP = new System.Windows.Forms.Label();
            this.txtBRP = new System.Windows.Forms.TextBox();
            this.lblBS2 = new System.Windows.Forms.Label();
            this.txtBS2 = new System.Windows.Forms.TextBox();
            this.lblBS1 = new System.Windows.Forms.Label();
            this.txtBS1 = new System.Windows.Forms.TextBox();
            this.pnlCANFD = new System.Windows.Forms.Panel();
            this.pnlCANFDRandomBaud = new System.Windows.Forms.Panel();
            this.ckbRandomData = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSMPD = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtRandomData = new System.Windows.Forms.TextBox();
            this.ckbRandomZH = new System.Windows.Forms.CheckBox();
            this.pnlDataBaud = new System.Windows.Forms.Panel();
            this.lblSJWD = new System.Windows.Forms.Label();
            this.txtSJWD = new System.Windows.Forms.TextBox();
            this.lblBRPD = new System.Windows.Forms.Label();
            this.txtBRPD = new System.Windows.Forms.TextBox();
            this.lblBS2D = new System.Windows.Forms.Label();
            this.txtBS2D = new System.Windows.Forms.TextBox();
            this.lblBS1D = new System.Windows.Forms.Label();
            this.txtBS1D = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtSMPZ = new System.Windows.Forms.TextBox();
            this.pnlZHBaud = new System.Windows.Forms.Panel();
            this.lblSJWZ = new System.Windows.Forms.Label();
            this.txtSJWZ = new System.Windows.Forms.TextBox();
            this.lblBRPZ = new System.Windows.Forms.Label();
            this.txtBRPZ = new System.Windows.Forms.TextBox();
            this.lblBS2Z = new System.Windows.Forms.Label();
            this.txtBS2Z = new System.Windows.Forms.TextBox();
            this.lblBS1Z = new System.Windows.Forms.Label();
            this.txtBS1Z = new System.Windows.Forms.TextBox();
            this.txtRadomBaud = new System.Windows.Forms.TextBox();
            this.rbCANFDBaud = new System.Windows.Forms.RadioButton();
            this.ckbDataBaud = new System.Windows.Forms.CheckBox();
            this.ckbZHBaud = new System.Windows.Forms.CheckBox();
            this.rbCANFDRandomBaud = new System.Windows.Forms.RadioButton();
            this.cmbDataBaud = new System.Windows.Forms.ComboBox();
            this.cmbZHBaud = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.cmbCANFDSpeed = new System.Windows.Forms.ComboBox();
            this.lblCANFDSpeed = new System.Windows.Forms.Label();
            this.lblCANID = new System.Windows.Forms.Label();
            this.cmbFrameType = new System.Windows.Forms.ComboBox();
            this.txtCANID = new System.Windows.Forms.TextBox();
            this.rdbtnCANFD = new System.Windows.Forms.RadioButton();
            this.rdbtnCAN = new System.Windows.Forms.RadioButton();
            this.lblProtocol = new System.Windows.Forms.Label();
            this.lblFrameType = new System.Windows.Forms.Label();
            this.lblLoraParams = new System.Windows.Forms.Label();
            this.gbSerial = new System.Windows.Forms.GroupBox();
            this.cmbUARTRS = new System.Windows.Forms.ComboBox();
            this.label51 = new System.Windows.Forms.Label();
            this.lblStop = new System.Windows.Forms.Label();
            this.lblCheck = new System.Windows.Forms.Label();
            this.cmbStop = new System.Windows.Forms.ComboBox();
            this.cmbData = new System.Windows.Forms.ComboBox();
            this.cmbCheck = new System.Windows.Forms.ComboBox();
            this.lblData = new System.Windows.Forms.Label();
            this.cmbBaudRate = new System.Windows.Forms.ComboBox();
            this.lblBaudRate = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.gbNet = new System.Windows.Forms.GroupBox();
            this.txtDNS = new UserControls.TextBoxUi();
            this.label7 = new System.Windows.Forms.Label();
            this.txtStaticIP = new UserControls.TextBoxUi();
            this.txtSubnetMask = new UserControls.TextBoxUi();
            this.txtGateWayAddr = new UserControls.TextBoxUi();
            this.label72 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.cmbIPAddrType = new System.Windows.Forms.ComboBox();
            this.label69 = new System.Windows.Forms.Label();
            this.lblNerParams = new System.Windows.Forms.Label();
            this.tb_TransforSet = new System.Windows.Forms.TabPage();
            this.fl_SystemSet = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cmbTRDIR = new System.Windows.Forms.ComboBox();
            this.lblTRDIR = new System.Windows.Forms.Label();
            this.txtUDMHT1 = new System.Windows.Forms.TextBox();
            this.cbMSG = new System.Windows.Forms.CheckBox();
            this.cbMSGID = new System.Windows.Forms.CheckBox();
            this.cmbMARKlocation = new System.Windows.Forms.ComboBox();
            this.cmbMARKLength = new System.Windows.Forms.ComboBox();
            this.lblUDMHT2 = new System.Windows.Forms.Label();
            this.txtUDMHT2 = new System.Windows.Forms.TextBox();
            this.lblUDMHT1 = new System.Windows.Forms.Label();
            this.lblMARKLocation = new System.Windows.Forms.Label();
            this.lblMARKLength = new System.Windows.Forms.Label();
            this.cmbTMODE = new System.Windows.Forms.ComboBox();
            this.lblTMODE = new System.Windows.Forms.Label();
            this.lblTransforParams = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.txtPACKLEN = new System.Windows.Forms.TextBox();
            this.lblPACKLEN = new System.Windows.Forms.Label();
            this.lblPACK = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnlADDLIST = new System.Windows.Forms.Panel();
            this.btnQuery = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSet = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.dgvADDLIST = new System.Windows.Forms.DataGridView();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbCANLT = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lblFilteringParams = new System.Windows.Forms.Label();
            this.tb_ServerSet = new System.Windows.Forms.TabPage();
            this.fl_ServerSet = new System.Windows.Forms.FlowLayoutPanel();
            this.gbSocketParams = new System.Windows.Forms.GroupBox();
            this.chbSOCKA = new System.Windows.Forms.CheckBox();
            this.pnlSOCKA = new System.Windows.Forms.Panel();
            this.cmbUDP = new System.Windows.Forms.ComboBox();
            this.rdbtnTcpclient = new System.Windows.Forms.RadioButton();
            this.rdbtnTcpServer = new System.Windows.Forms.RadioButton();
            this.label14 = new System.Windows.Forms.Label();
            this.lblLocalPort = new System.Windows.Forms.Label();
            this.cmbUdpdatafrom = new System.Windows.Forms.ComboBox();
            this.cmbKickKeep = new System.Windows.Forms.ComboBox();
            this.lblUdpdatafrom = new System.Windows.Forms.Label();
            this.lblRemotPort = new System.Windows.Forms.Label();
            this.lblServerIp = new System.Windows.Forms.Label();
            this.lblKickKeep = new System.Windows.Forms.Label();
            this.txtRemotPort = new System.Windows.Forms.TextBox();
            this.txtServerIp = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtSockALocalPort = new System.Windows.Forms.TextBox();
            this.txtTCnumber = new System.Windows.Forms.TextBox();
            this.rdbtnUdpClient = new System.Windows.Forms.RadioButton();
            this.lblTCnumber = new System.Windows.Forms.Label();
            this.rdbtnUdpServer = new System.Windows.Forms.RadioButton();
            this.lblSHORTlink = new System.Windows.Forms.Label();
            this.cmbShortLink = new System.Windows.Forms.ComboBox();
            this.txtTCshtime = new System.Windows.Forms.TextBox();
            this.lblTCshtime = new System.Windows.Forms.Label();
            this.gbSocketBParams = new System.Windows.Forms.GroupBox();
            this.chbSOCKB = new System.Windows.Forms.CheckBox();
            this.pnlSOCKB = new System.Windows.Forms.Panel();
            this.cmbUDPB = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.cmbUdpdatafromB = new System.Windows.Forms.ComboBox();
            this.lblUdpdatafromB = new System.Windows.Forms.Label();
            this.txtRemotPortB = new System.Windows.Forms.TextBox();
            this.lblRemotPortB = new System.Windows.Forms.Label();
            this.txtTCshtimeB = new System.Windows.Forms.TextBox();
            this.lblTCshtimeB = new System.Windows.Forms.Label();
            this.cmbShortLinkB = new System.Windows.Forms.ComboBox();
            this.lblSHORTlinkB = new System.Windows.Forms.Label();
            this.rdbtnUdpClientB = new System.Windows.Forms.RadioButton();
            this.txtSockBLocalPort = new System.Windows.Forms.TextBox();
            this.txtServerIpB = new System.Windows.Forms.TextBox();
            this.lblServerIpB = new System.Windows.Forms.Label();
            this.lblLocalPortB = new System.Windows.Forms.Label();
            this.rdbtnTcpclientB = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.pnlNet = new System.Windows.Forms.Panel();
            this.txtHeartbeatData = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtHeartbeatTime = new System.Windows.Forms.TextBox();
            this.cmbHeartbeatDtType = new System.Windows.Forms.ComboBox();
            this.lblHeartbeatDtType = new System.Windows.Forms.Label();
            this.lblHeartbeatData = new System.Windows.Forms.Label();
            this.lblHeartbeatTime = new System.Windows.Forms.Label();
            this.pnlCANH = new System.Windows.Forms.Panel();
            this.label18 = new System.Windows.Forms.Label();
            this.txtHeartbeatCAN = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cmbHeartFrameType = new System.Windows.Forms.ComboBox();
            this.txtHeartFrameID = new System.Windows.Forms.TextBox();
            this.lblHeartFrame = new System.Windows.Forms.Label();
            this.txtHeartFrameData = new System.Windows.Forms.TextBox();
            this.cmbHeartFrame = new System.Windows.Forms.ComboBox();
            this.lblHeartFrameType = new System.Windows.Forms.Label();
            this.lblHeartFrameID = new System.Windows.Forms.Label();
            this.lblHeartFrameData = new System.Windows.Forms.Label();
            this.cmbHeartbeatEn = new System.Windows.Forms.ComboBox();
            this.lblHeartbeatEn = new System.Windows.Forms.Label();
            this.lblHeartbeat = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.cmbRegisterSend = new System.Windows.Forms.ComboBox();
            this.txtRegisterDt = new System.Windows.Forms.TextBox();
            this.cmbRegisterType = new System.Windows.Forms.ComboBox();
            this.lblRegisterType = new System.Windows.Forms.Label();
            this.lblRegisterDt = new System.Windows.Forms.Label();
            this.lblRegisterSend = new System.Windows.Forms.Label();
            this.cmbRegisterEn = new System.Windows.Forms.ComboBox();
            this.lblRegisterEn = new System.Windows.Forms.Label();
            this.lblRegister = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.rbLoop = new System.Windows.Forms.RadioButton();
            this.rbNormal = new System.Windows.Forms.RadioButton();
            this.rbListen = new System.Windows.Forms.RadioButton();
            this.label27 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPackLenth = new System.Windows.Forms.TextBox();
            this.lblPackLenth = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtPackTime = new System.Windows.Forms.TextBox();
            this.lblPackTime = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblRCTIM = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtsearhport = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtRCTIM = new System.Windows.Forms.TextBox();
            this.txtKeyWord = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtRSTIM = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.rbY = new System.Windows.Forms.RadioButton();
            this.rbN = new System.Windows.Forms.RadioButton();
            this.lblCache = new System.Windows.Forms.Label();
            this.tb_modbus = new System.Windows.Forms.TabPage();
            this.fl_modbus = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.lblmodbusInfo = new System.Windows.Forms.Label();
            this.cmbMDBSMOD = new System.Windows.Forms.ComboBox();
            this.lblMDBSMOD = new System.Windows.Forms.Label();
            this.rbMDBSENOFF = new System.Windows.Forms.RadioButton();
            this.rbMDBSENON = new System.Windows.Forms.RadioButton();
            this.lblMDBSEN = new System.Windows.Forms.Label();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tabReport = new System.Windows.Forms.TabControl();
            this.tabSend = new System.Windows.Forms.TabPage();
            this.tabRcv = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDeleteAll = new System.Windows.Forms.Button();
            this.btnModbusSet = new System.Windows.Forms.Button();
            this.btnModbusQuery = new System.Windows.Forms.Button();
            this.btnModbusExport = new System.Windows.Forms.Button();
            this.btnModbusImport = new System.Windows.Forms.Button();
            this.btnAddVar = new System.Windows.Forms.Button();
            this.btnAddReport = new System.Windows.Forms.Button();
            this.dgv_devices = new System.Windows.Forms.DataGridView();
            this.deviceIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeviceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MacAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Version = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNetCard = new System.Windows.Forms.DataGridViewButtonColumn();
            this.tmrSendTimer = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SendmasterDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SenddetailDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RcvmasterDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RcvdetailDataGridView)).BeginInit();
            this.tabConn.SuspendLayout();
            this.tbInfoAll.SuspendLayout();
            this.fl_InfoAll.SuspendLayout();
            this.gbGateWayInfo.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tb_InterfaceSet.SuspendLayout();
            this.fl_InterfaceSet.SuspendLayout();
            this.gbCANParams.SuspendLayout();
            this.pnlCAN.SuspendLayout();
            this.pnlCANBAUD.SuspendLayout();
            this.pnlCANFD.SuspendLayout();
            this.pnlCANFDRandomBaud.SuspendLayout();
            this.pnlDataBaud.SuspendLayout();
            this.pnlZHBaud.SuspendLayout();
            this.gbSerial.SuspendLayout();
            this.gbNet.SuspendLayout();
            this.tb_TransforSet.SuspendLayout();
            this.fl_SystemSet.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlADDLIST.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvADDLIST)).BeginInit();
            this.tb_ServerSet.SuspendLayout();
            this.fl_ServerSet.SuspendLayout();
            this.gbSocketParams.SuspendLayout();
            this.pnlSOCKA.SuspendLayout();
            this.gbSocketBParams.SuspendLayout();
            this.pnlSOCKB.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.pnlNet.SuspendLayout();
            this.pnlCANH.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tb_modbus.SuspendLayout();
            this.fl_modbus.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabReport.SuspendLayout();
            this.tabSend.SuspendLayout();
            this.tabRcv.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_devices)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.Controls.Add(this.SendmasterDataGridView);
            this.toolTip1.SetToolTip(this.splitContainer1.Panel1, resources.GetString("splitContainer1.Panel1.ToolTip"));
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.Controls.Add(this.SenddetailDataGridView);
            this.toolTip1.SetToolTip(this.splitContainer1.Panel2, resources.GetString("splitContainer1.Panel2.ToolTip"));
            this.toolTip1.SetToolTip(this.splitContainer1, resources.GetString("splitContainer1.ToolTip"));
            // 
            // SendmasterDataGridView
            // 
            resources.ApplyResources(this.SendmasterDataGridView, "SendmasterDataGridView");
            this.SendmasterDataGridView.AllowUserToAddRows = false;
            this.SendmasterDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SendmasterDataGridView.Name = "SendmasterDataGridView";
            this.SendmasterDataGridView.RowTemplate.Height = 23;
            this.toolTip1.SetToolTip(this.SendmasterDataGridView, resources.GetString("SendmasterDataGridView.ToolTip"));
            this.SendmasterDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.SendmasterDataGridView_CellClick);
            this.SendmasterDataGridView.SelectionChanged += new System.EventHandler(this.SendmasterDataGridView_SelectionChanged);
            // 
            // SenddetailDataGridView
            // 
            resources.ApplyResources(this.SenddetailDataGridView, "SenddetailDataGridView");
            this.SenddetailDataGridView.AllowUserToAddRows = false;
            this.SenddetailDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SenddetailDataGridView.Name = "SenddetailDataGridView";
            this.SenddetailDataGridView.RowTemplate.Height = 23;
            this.toolTip1.SetToolTip(this.SenddetailDataGridView, resources.GetString("SenddetailDataGridView.ToolTip"));
            this.SenddetailDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.SenddetailDataGridView_CellClick);
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            resources.ApplyResources(this.splitContainer2.Panel1, "splitContainer2.Panel1");
            this.splitContainer2.Panel1.Controls.Add(this.RcvmasterDataGridView);
            this.toolTip1.SetToolTip(this.splitContainer2.Panel1, resources.GetString("splitContainer2.Panel1.ToolTip"));
            // 
            // splitContainer2.Panel2
            // 
            resources.ApplyResources(this.splitContainer2.Panel2, "splitContainer2.Panel2");
            this.splitContainer2.Panel2.Controls.Add(this.RcvdetailDataGridView);
            this.toolTip1.SetToolTip(this.splitContainer2.Panel2, resources.GetString("splitContainer2.Panel2.ToolTip"));
            this.toolTip1.SetToolTip(this.splitContainer2, resources.GetString("splitContainer2.ToolTip"));
            // 
            // RcvmasterDataGridView
            // 
            resources.ApplyResources(this.RcvmasterDataGridView, "RcvmasterDataGridView");
            this.RcvmasterDataGridView.AllowUserToAddRows = false;
            this.RcvmasterDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.RcvmasterDataGridView.Name = "RcvmasterDataGridView";
            this.RcvmasterDataGridView.RowTemplate.Height = 23;
            this.toolTip1.SetToolTip(this.RcvmasterDataGridView, resources.GetString("RcvmasterDataGridView.ToolTip"));
            this.RcvmasterDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.RcvmasterDataGridView_CellClick);
            this.RcvmasterDataGridView.SelectionChanged += new System.EventHandler(this.RcvmasterDataGridView_SelectionChanged);
            // 
            // RcvdetailDataGridView
            // 
            resources.ApplyResources(this.RcvdetailDataGridView, "RcvdetailDataGridView");
            this.RcvdetailDataGridView.AllowUserToAddRows = false;
            this.RcvdetailDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.RcvdetailDataGridView.Name = "RcvdetailDataGridView";
            this.RcvdetailDataGridView.RowTemplate.Height = 23;
            this.toolTip1.SetToolTip(this.RcvdetailDataGridView, resources.GetString("RcvdetailDataGridView.ToolTip"));
            this.RcvdetailDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.RcvdetailDataGridView_CellClick);
            // 
            // tabConn
            // 
            resources.ApplyResources(this.tabConn, "tabConn");
            this.tabConn.Controls.Add(this.tbInfoAll);
            this.tabConn.Controls.Add(this.tb_InterfaceSet);
            this.tabConn.Controls.Add(this.tb_TransforSet);
            this.tabConn.Controls.Add(this.tb_ServerSet);
            this.tabConn.Controls.Add(this.tb_modbus);
            this.tabConn.Name = "tabConn";
            this.tabConn.SelectedIndex = 0;
            this.tabConn.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.toolTip1.SetToolTip(this.tabConn, resources.GetString("tabConn.ToolTip"));
            this.tabConn.SelectedIndexChanged += new System.EventHandler(this.tabConn_SelectedIndexChanged);
            // 
            // tbInfoAll
            // 
            resources.ApplyResources(this.tbInfoAll, "tbInfoAll");
            this.tbInfoAll.BackColor = System.Drawing.SystemColors.HighlightText;
            this.tbInfoAll.Controls.Add(this.fl_InfoAll);
            this.tbInfoAll.Name = "tbInfoAll";
            this.toolTip1.SetToolTip(this.tbInfoAll, resources.GetString("tbInfoAll.ToolTip"));
            // 
            // fl_InfoAll
            // 
            resources.ApplyResources(this.fl_InfoAll, "fl_InfoAll");
            this.fl_InfoAll.Controls.Add(this.gbGateWayInfo);
            this.fl_InfoAll.Controls.Add(this.groupBox5);
            this.fl_InfoAll.Name = "fl_InfoAll";
            this.toolTip1.SetToolTip(this.fl_InfoAll, resources.GetString("fl_InfoAll.ToolTip"));
            // 
            // gbGateWayInfo
            // 
            resources.ApplyResources(this.gbGateWayInfo, "gbGateWayInfo");
            this.gbGateWayInfo.BackColor = System.Drawing.SystemColors.HighlightText;
            this.gbGateWayInfo.Controls.Add(this.lbl_GateWayInfo);
            this.gbGateWayInfo.Controls.Add(this.txtMacAddr);
            this.gbGateWayInfo.Controls.Add(this.txtSN);
            this.gbGateWayInfo.Controls.Add(this.txtFwVer);
            this.gbGateWayInfo.Controls.Add(this.txtProductType);
            this.gbGateWayInfo.Controls.Add(this.txtProductVer);
            this.gbGateWayInfo.Controls.Add(this.lblMacAddr);
            this.gbGateWayInfo.Controls.Add(this.lblSN);
            this.gbGateWayInfo.Controls.Add(this.lblFwVer);
            this.gbGateWayInfo.Controls.Add(this.lblProductType);
            this.gbGateWayInfo.Controls.Add(this.lblProductModel);
            this.gbGateWayInfo.Name = "gbGateWayInfo";
            this.gbGateWayInfo.TabStop = false;
            this.toolTip1.SetToolTip(this.gbGateWayInfo, resources.GetString("gbGateWayInfo.ToolTip"));
            // 
            // lbl_GateWayInfo
            // 
            resources.ApplyResources(this.lbl_GateWayInfo, "lbl_GateWayInfo");
            this.lbl_GateWayInfo.Name = "lbl_GateWayInfo";
            this.toolTip1.SetToolTip(this.lbl_GateWayInfo, resources.GetString("lbl_GateWayInfo.ToolTip"));
            // 
            // txtMacAddr
            // 
            resources.ApplyResources(this.txtMacAddr, "txtMacAddr");
            this.txtMacAddr.Name = "txtMacAddr";
            this.txtMacAddr.ReadOnly = true;
            this.toolTip1.SetToolTip(this.txtMacAddr, resources.GetString("txtMacAddr.ToolTip"));
            // 
            // txtSN
            // 
            resources.ApplyResources(this.txtSN, "txtSN");
            this.txtSN.Name = "txtSN";
            this.txtSN.ReadOnly = true;
            this.toolTip1.SetToolTip(this.txtSN, resources.GetString("txtSN.ToolTip"));
            // 
            // txtFwVer
            // 
            resources.ApplyResources(this.txtFwVer, "txtFwVer");
            this.txtFwVer.Name = "txtFwVer";
            this.txtFwVer.ReadOnly = true;
            this.toolTip1.SetToolTip(this.txtFwVer, resources.GetString("txtFwVer.ToolTip"));
            // 
            // txtProductType
            // 
            resources.ApplyResources(this.txtProductType, "txtProductType");
            this.txtProductType.Name = "txtProductType";
            this.txtProductType.ReadOnly = true;
            this.toolTip1.SetToolTip(this.txtProductType, resources.GetString("txtProductType.ToolTip"));
            // 
            // txtProductVer
            // 
            resources.ApplyResources(this.txtProductVer, "txtProductVer");
            this.txtProductVer.Name = "txtProductVer";
            this.txtProductVer.ReadOnly = true;
            this.toolTip1.SetToolTip(this.txtProductVer, resources.GetString("txtProductVer.ToolTip"));
            // 
            // lblMacAddr
            // 
            resources.ApplyResources(this.lblMacAddr, "lblMacAddr");
            this.lblMacAddr.Name = "lblMacAddr";
            this.toolTip1.SetToolTip(this.lblMacAddr, resources.GetString("lblMacAddr.ToolTip"));
            // 
            // lblSN
            // 
            resources.ApplyResources(this.lblSN, "lblSN");
            this.lblSN.Name = "lblSN";
            this.toolTip1.SetToolTip(this.lblSN, resources.GetString("lblSN.ToolTip"));
            // 
            // lblFwVer
            // 
            resources.ApplyResources(this.lblFwVer, "lblFwVer");
            this.lblFwVer.Name = "lblFwVer";
            this.toolTip1.SetToolTip(this.lblFwVer, resources.GetString("lblFwVer.ToolTip"));
            // 
            // lblProductType
            // 
            resources.ApplyResources(this.lblProductType, "lblProductType");
            this.lblProductType.Name = "lblProductType";
            this.toolTip1.SetToolTip(this.lblProductType, resources.GetString("lblProductType.ToolTip"));
            // 
            // lblProductModel
            // 
            resources.ApplyResources(this.lblProductModel, "lblProductModel");
            this.lblProductModel.Name = "lblProductModel";
            this.toolTip1.SetToolTip(this.lblProductModel, resources.GetString("lblProductModel.ToolTip"));
            // 
            // groupBox5
            // 
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Controls.Add(this.panel3);
            this.groupBox5.Controls.Add(this.rbSerial);
            this.groupBox5.Controls.Add(this.rbNet);
            this.groupBox5.Controls.Add(this.lblDataChannal);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox5, resources.GetString("groupBox5.ToolTip"));
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.rbCan2Net);
            this.panel3.Controls.Add(this.rbUart2Net);
            this.panel3.Name = "panel3";
            this.toolTip1.SetToolTip(this.panel3, resources.GetString("panel3.ToolTip"));
            // 
            // rbCan2Net
            // 
            resources.ApplyResources(this.rbCan2Net, "rbCan2Net");
            this.rbCan2Net.Checked = true;
            this.rbCan2Net.Name = "rbCan2Net";
            this.rbCan2Net.TabStop = true;
            this.toolTip1.SetToolTip(this.rbCan2Net, resources.GetString("rbCan2Net.ToolTip"));
            this.rbCan2Net.UseVisualStyleBackColor = true;
            // 
            // rbUart2Net
            // 
            resources.ApplyResources(this.rbUart2Net, "rbUart2Net");
            this.rbUart2Net.Name = "rbUart2Net";
            this.toolTip1.SetToolTip(this.rbUart2Net, resources.GetString("rbUart2Net.ToolTip"));
            this.rbUart2Net.UseVisualStyleBackColor = true;
            // 
            // rbSerial
            // 
            resources.ApplyResources(this.rbSerial, "rbSerial");
            this.rbSerial.Name = "rbSerial";
            this.toolTip1.SetToolTip(this.rbSerial, resources.GetString("rbSerial.ToolTip"));
            this.rbSerial.UseVisualStyleBackColor = true;
            this.rbSerial.CheckedChanged += new System.EventHandler(this.rbNet_CheckedChanged);
            // 
            // rbNet
            // 
            resources.ApplyResources(this.rbNet, "rbNet");
            this.rbNet.Checked = true;
            this.rbNet.Name = "rbNet";
            this.rbNet.TabStop = true;
            this.toolTip1.SetToolTip(this.rbNet, resources.GetString("rbNet.ToolTip"));
            this.rbNet.UseVisualStyleBackColor = true;
            this.rbNet.CheckedChanged += new System.EventHandler(this.rbNet_CheckedChanged);
            // 
            // lblDataChannal
            // 
            resources.ApplyResources(this.lblDataChannal, "lblDataChannal");
            this.lblDataChannal.Name = "lblDataChannal";
            this.toolTip1.SetToolTip(this.lblDataChannal, resources.GetString("lblDataChannal.ToolTip"));
            // 
            // tb_InterfaceSet
            // 
            resources.ApplyResources(this.tb_InterfaceSet, "tb_InterfaceSet");
            this.tb_InterfaceSet.BackColor = System.Drawing.SystemColors.HighlightText;
            this.tb_InterfaceSet.Controls.Add(this.fl_InterfaceSet);
            this.tb_InterfaceSet.Name = "tb_InterfaceSet";
            this.toolTip1.SetToolTip(this.tb_InterfaceSet, resources.GetString("tb_InterfaceSet.ToolTip"));
            // 
            // fl_InterfaceSet
            // 
            resources.ApplyResources(this.fl_InterfaceSet, "fl_InterfaceSet");
            this.fl_InterfaceSet.Controls.Add(this.gbCANParams);
            this.fl_InterfaceSet.Controls.Add(this.gbSerial);
            this.fl_InterfaceSet.Controls.Add(this.gbNet);
            this.fl_InterfaceSet.Name = "fl_InterfaceSet";
            this.toolTip1.SetToolTip(this.fl_InterfaceSet, resources.GetString("fl_InterfaceSet.ToolTip"));
            // 
            // gbCANParams
            // 
            resources.ApplyResources(this.gbCANParams, "gbCANParams");
            this.gbCANParams.Controls.Add(this.pnlCAN);
            this.gbCANParams.Controls.Add(this.pnlCANBAUD);
            this.gbCANParams.Controls.Add(this.pnlCANFD);
            this.gbCANParams.Controls.Add(this.button1);
            this.gbCANParams.Controls.Add(this.cmbCANFDSpeed);
            this.gbCANParams.Controls.Add(this.lblCANFDSpeed);
            this.gbCANParams.Controls.Add(this.lblCANID);
            this.gbCANParams.Controls.Add(this.cmbFrameType);
            this.gbCANParams.Controls.Add(this.txtCANID);
            this.gbCANParams.Controls.Add(this.rdbtnCANFD);
            this.gbCANParams.Controls.Add(this.rdbtnCAN);
            this.gbCANParams.Controls.Add(this.lblProtocol);
            this.gbCANParams.Controls.Add(this.lblFrameType);
            this.gbCANParams.Controls.Add(this.lblLoraParams);
            this.gbCANParams.Name = "gbCANParams";
            this.gbCANParams.TabStop = false;
            this.toolTip1.SetToolTip(this.gbCANParams, resources.GetString("gbCANParams.ToolTip"));
            // 
            // pnlCAN
            // 
            resources.ApplyResources(this.pnlCAN, "pnlCAN");
            this.pnlCAN.Controls.Add(this.label1);
            this.pnlCAN.Controls.Add(this.txtCANBaudcustomize);
            this.pnlCAN.Controls.Add(this.rbCANBaudcustomize);
            this.pnlCAN.Controls.Add(this.cmbCANBaud);
            this.pnlCAN.Controls.Add(this.rbCANBaud);
            this.pnlCAN.Name = "pnlCAN";
            this.toolTip1.SetToolTip(this.pnlCAN, resources.GetString("pnlCAN.ToolTip"));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.toolTip1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // txtCANBaudcustomize
            // 
            resources.ApplyResources(this.txtCANBaudcustomize, "txtCANBaudcustomize");
            this.txtCANBaudcustomize.Name = "txtCANBaudcustomize";
            this.txtCANBaudcustomize.ReadOnly = true;
            this.toolTip1.SetToolTip(this.txtCANBaudcustomize, resources.GetString("txtCANBaudcustomize.ToolTip"));
            // 
            // rbCANBaudcustomize
            // 
            resources.ApplyResources(this.rbCANBaudcustomize, "rbCANBaudcustomize");
            this.rbCANBaudcustomize.Name = "rbCANBaudcustomize";
            this.toolTip1.SetToolTip(this.rbCANBaudcustomize, resources.GetString("rbCANBaudcustomize.ToolTip"));
            this.rbCANBaudcustomize.UseVisualStyleBackColor = true;
            this.rbCANBaudcustomize.CheckedChanged += new System.EventHandler(this.rbCANBaud_CheckedChanged);
            // 
            // cmbCANBaud
            // 
            resources.ApplyResources(this.cmbCANBaud, "cmbCANBaud");
            this.cmbCANBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCANBaud.FormattingEnabled = true;
            this.cmbCANBaud.Items.AddRange(new object[] {
            resources.GetString("cmbCANBaud.Items"),
            resources.GetString("cmbCANBaud.Items1"),
            resources.GetString("cmbCANBaud.Items2"),
            resources.GetString("cmbCANBaud.Items3"),
            resources.GetString("cmbCANBaud.Items4"),
            resources.GetString("cmbCANBaud.Items5"),
            resources.GetString("cmbCANBaud.Items6"),
            resources.GetString("cmbCANBaud.Items7"),
            resources.GetString("cmbCANBaud.Items8"),
            resources.GetString("cmbCANBaud.Items9"),
            resources.GetString("cmbCANBaud.Items10"),
            resources.GetString("cmbCANBaud.Items11"),
            resources.GetString("cmbCANBaud.Items12"),
            resources.GetString("cmbCANBaud.Items13"),
            resources.GetString("cmbCANBaud.Items14")});
            this.cmbCANBaud.Name = "cmbCANBaud";
            this.toolTip1.SetToolTip(this.cmbCANBaud, resources.GetString("cmbCANBaud.ToolTip"));
            // 
            // rbCANBaud
            // 
            resources.ApplyResources(this.rbCANBaud, "rbCANBaud");
            this.rbCANBaud.Name = "rbCANBaud";
            this.toolTip1.SetToolTip(this.rbCANBaud, resources.GetString("rbCANBaud.ToolTip"));
            this.rbCANBaud.UseVisualStyleBackColor = true;
            this.rbCANBaud.CheckedChanged += new System.EventHandler(this.rbCANBaud_CheckedChanged);
            // 
            // pnlCANBAUD
            // 
            resources.ApplyResources(this.pnlCANBAUD, "pnlCANBAUD");
            this.pnlCANBAUD.Controls.Add(this.label21);
            this.pnlCANBAUD.Controls.Add(this.txtSJW);
            this.pnlCANBAUD.Controls.Add(this.lblBRP);
            this.pnlCANBAUD.Controls.Add(this.txtBRP);
            this.pnlCANBAUD.Controls.Add(this.lblBS2);
            this.pnlCANBAUD.Controls.Add(this.txtBS2);
            this.pnlCANBAUD.Controls.Add(this.lblBS1);
            this.pnlCANBAUD.Controls.Add(this.txtBS1);
            this.pnlCANBAUD.Name = "pnlCANBAUD";
            this.toolTip1.SetToolTip(this.pnlCANBAUD, resources.GetString("pnlCANBAUD.ToolTip"));
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            this.toolTip1.SetToolTip(this.label21, resources.GetString("label21.ToolTip"));
            // 
            // txtSJW
            // 
            resources.ApplyResources(this.txtSJW, "txtSJW");
            this.txtSJW.Name = "txtSJW";
            this.toolTip1.SetToolTip(this.txtSJW, resources.GetString("txtSJW.ToolTip"));
            // 
            // lblBRP
            // 
            resources.ApplyResources(this.lblBRP, "lblBRP");
            this.lblBRP.Name = "lblBRP";
            this.toolTip1.SetToolTip(this.lblBRP, resources.GetString("lblBRP.ToolTip"));
            // 
            // txtBRP
            // 
            resources.ApplyResources(this.txtBRP, "txtBRP");
            this.txtBRP.Name = "txtBRP";
            this.toolTip1.SetToolTip(this.txtBRP, resources.GetString("txtBRP.ToolTip"));
            this.txtBRP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWakeup_KeyPress);
            this.txtBRP.Validating += new System.ComponentModel.CancelEventHandler(this.txtBRP_Validating);
            this.txtBRP.Validated += new System.EventHandler(this.txtBS1_Validated);
            // 
            // lblBS2
            // 
            resources.ApplyResources(this.lblBS2, "lblBS2");
            this.lblBS2.Name = "lblBS2";
            this.toolTip1.SetToolTip(this.lblBS2, resources.GetString("lblBS2.ToolTip"));
            // 
            // txtBS2
            // 
            resources.ApplyResources(this.txtBS2, "txtBS2");
            this.txtBS2.Name = "txtBS2";
            this.toolTip1.SetToolTip(this.txtBS2, resources.GetString("txtBS2.ToolTip"));
            this.txtBS2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWakeup_KeyPress);
            this.txtBS2.Validating += new System.ComponentModel.CancelEventHandler(this.txtBS2_Validating);
            this.txtBS2.Validated += new System.EventHandler(this.txtBS1_Validated);
            // 
            // lblBS1
            // 
            resources.ApplyResources(this.lblBS1, "lblBS1");
            this.lblBS1.Name = "lblBS1";
            this.toolTip1.SetToolTip(this.lblBS1, resources.GetString("lblBS1.ToolTip"));
            // 
            // txtBS1
            // 
            resources.ApplyResources(this.txtBS1, "txtBS1");
            this.txtBS1.Name = "txtBS1";
            this.toolTip1.SetToolTip(this.txtBS1, resources.GetString("txtBS1.ToolTip"));
            this.txtBS1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWakeup_KeyPress);
            this.txtBS1.Validating += new System.ComponentModel.CancelEventHandler(this.txtBS1_Validating);
            this.txtBS1.Validated += new System.EventHandler(this.txtBS1_Validated);
            // 
            // pnlCANFD
            // 
            resources.ApplyResources(this.pnlCANFD, "pnlCANFD");
            this.pnlCANFD.Controls.Add(this.pnlCANFDRandomBaud);
            this.pnlCANFD.Controls.Add(this.rbCANFDBaud);
            this.pnlCANFD.Controls.Add(this.ckbDataBaud);
            this.pnlCANFD.Controls.Add(this.ckbZHBaud);
            this.pnlCANFD.Controls.Add(this.rbCANFDRandomBaud);
            this.pnlCANFD.Controls.Add(this.cmbDataBaud);
            this.pnlCANFD.Controls.Add(this.cmbZHBaud);
            this.pnlCANFD.Name = "pnlCANFD";
            this.toolTip1.SetToolTip(this.pnlCANFD, resources.GetString("pnlCANFD.ToolTip"));
            // 
            // pnlCANFDRandomBaud
            // 
            resources.ApplyResources(this.pnlCANFDRandomBaud, "pnlCANFDRandomBaud");
            this.pnlCANFDRandomBaud.Controls.Add(this.ckbRandomData);
            this.pnlCANFDRandomBaud.Controls.Add(this.label2);
            this.pnlCANFDRandomBaud.Controls.Add(this.txtSMPD);
            this.pnlCANFDRandomBaud.Controls.Add(this.label25);
            this.pnlCANFDRandomBaud.Controls.Add(this.txtRandomData);
            this.pnlCANFDRandomBaud.Controls.Add(this.ckbRandomZH);
            this.pnlCANFDRandomBaud.Controls.Add(this.pnlDataBaud);
            this.pnlCANFDRandomBaud.Controls.Add(this.label28);
            this.pnlCANFDRandomBaud.Controls.Add(this.txtSMPZ);
            this.pnlCANFDRandomBaud.Controls.Add(this.pnlZHBaud);
            this.pnlCANFDRandomBaud.Controls.Add(this.txtRadomBaud);
            this.pnlCANFDRandomBaud.Name = "pnlCANFDRandomBaud";
            this.toolTip1.SetToolTip(this.pnlCANFDRandomBaud, resources.GetString("pnlCANFDRandomBaud.ToolTip"));
            // 
            // ckbRandomData
            // 
            resources.ApplyResources(this.ckbRandomData, "ckbRandomData");
            this.ckbRandomData.Name = "ckbRandomData";
            this.toolTip1.SetToolTip(this.ckbRandomData, resources.GetString("ckbRandomData.ToolTip"));
            this.ckbRandomData.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.toolTip1.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // txtSMPD
            // 
            resources.ApplyResources(this.txtSMPD, "txtSMPD");
            this.txtSMPD.Name = "txtSMPD";
            this.txtSMPD.ReadOnly = true;
            this.toolTip1.SetToolTip(this.txtSMPD, resources.GetString("txtSMPD.ToolTip"));
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            this.toolTip1.SetToolTip(this.label25, resources.GetString("label25.ToolTip"));
            // 
            // txtRandomData
            // 
            resources.ApplyResources(this.txtRandomData, "txtRandomData");
            this.txtRandomData.Name = "txtRandomData";
            this.txtRandomData.ReadOnly = true;
            this.toolTip1.SetToolTip(this.txtRandomData, resources.GetString("txtRandomData.ToolTip"));
            // 
            // ckbRandomZH
            // 
            resources.ApplyResources(this.ckbRandomZH, "ckbRandomZH");
            this.ckbRandomZH.Checked = true;
            this.ckbRandomZH.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbRandomZH.Name = "ckbRandomZH";
            this.toolTip1.SetToolTip(this.ckbRandomZH, resources.GetString("ckbRandomZH.ToolTip"));
            this.ckbRandomZH.UseVisualStyleBackColor = true;
            // 
            // pnlDataBaud
            // 
            resources.ApplyResources(this.pnlDataBaud, "pnlDataBaud");
            this.pnlDataBaud.Controls.Add(this.lblSJWD);
            this.pnlDataBaud.Controls.Add(this.txtSJWD);
            this.pnlDataBaud.Controls.Add(this.lblBRPD);
            this.pnlDataBaud.Controls.Add(this.txtBRPD);
            this.pnlDataBaud.Controls.Add(this.lblBS2D);
            this.pnlDataBaud.Controls.Add(this.txtBS2D);
            this.pnlDataBaud.Controls.Add(this.lblBS1D);
            this.pnlDataBaud.Controls.Add(this.txtBS1D);
            this.pnlDataBaud.Name = "pnlDataBaud";
            this.toolTip1.SetToolTip(this.pnlDataBaud, resources.GetString("pnlDataBaud.ToolTip"));
            // 
            // lblSJWD
            // 
            resources.ApplyResources(this.lblSJWD, "lblSJWD");
            this.lblSJWD.Name = "lblSJWD";
            this.toolTip1.SetToolTip(this.lblSJWD, resources.GetString("lblSJWD.ToolTip"));
            // 
            // txtSJWD
            // 
            resources.ApplyResources(this.txtSJWD, "txtSJWD");
            this.txtSJWD.Name = "txtSJWD";
            this.toolTip1.SetToolTip(this.txtSJWD, resources.GetString("txtSJWD.ToolTip"));
            this.txtSJWD.Validated += new System.EventHandler(this.txtBS1D_Validated);
            // 
            // lblBRPD
            // 
            resources.ApplyResources(this.lblBRPD, "lblBRPD");
            this.lblBRPD.Name = "lblBRPD";
            this.toolTip1.SetToolTip(this.lblBRPD, resources.GetString("lblBRPD.ToolTip"));
            // 
            // txtBRPD
            // 
            resources.ApplyResources(this.txtBRPD, "txtBRPD");
            this.txtBRPD.Name = "txtBRPD";
            this.toolTip1.SetToolTip(this.txtBRPD, resources.GetString("txtBRPD.ToolTip"));
            this.txtBRPD.Validated += new System.EventHandler(this.txtBS1D_Validated);
            // 
            // lblBS2D
            // 
            resources.ApplyResources(this.lblBS2D, "lblBS2D");
            this.lblBS2D.Name = "lblBS2D";
            this.toolTip1.SetToolTip(this.lblBS2D, resources.GetString("lblBS2D.ToolTip"));
            // 
            // txtBS2D
            // 
            resources.ApplyResources(this.txtBS2D, "txtBS2D");
            this.txtBS2D.Name = "txtBS2D";
            this.toolTip1.SetToolTip(this.txtBS2D, resources.GetString("txtBS2D.ToolTip"));
            this.txtBS2D.Validated += new System.EventHandler(this.txtBS1D_Validated);
            // 
            // lblBS1D
            // 
            resources.ApplyResources(this.lblBS1D, "lblBS1D");
            this.lblBS1D.Name = "lblBS1D";
            this.toolTip1.SetToolTip(this.lblBS1D, resources.GetString("lblBS1D.ToolTip"));
            // 
            // txtBS1D
            // 
            resources.ApplyResources(this.txtBS1D, "txtBS1D");
            this.txtBS1D.Name = "txtBS1D";
            this.toolTip1.SetToolTip(this.txtBS1D, resources.GetString("txtBS1D.ToolTip"));
            this.txtBS1D.Validated += new System.EventHandler(this.txtBS1D_Validated);
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            this.toolTip1.SetToolTip(this.label28, resources.GetString("label28.ToolTip"));
            // 
            // txtSMPZ
            // 
            resources.ApplyResources(this.txtSMPZ, "txtSMPZ");
            this.txtSMPZ.Name = "txtSMPZ";
            this.txtSMPZ.ReadOnly = true;
            this.toolTip1.SetToolTip(this.txtSMPZ, resources.GetString("txtSMPZ.ToolTip"));
            // 
            // pnlZHBaud
            // 
            resources.ApplyResources(this.pnlZHBaud, "pnlZHBaud");
            this.pnlZHBaud.Controls.Add(this.lblSJWZ);
            this.pnlZHBaud.Controls.Add(this.txtSJWZ);
            this.pnlZHBaud.Controls.Add(this.lblBRPZ);
            this.pnlZHBaud.Controls.Add(this.txtBRPZ);
            this.pnlZHBaud.Controls.Add(this.lblBS2Z);
            this.pnlZHBaud.Controls.Add(this.txtBS2Z);
            this.pnlZHBaud.Controls.Add(this.lblBS1Z);
            this.pnlZHBaud.Controls.Add(this.txtBS1Z);
            this.pnlZHBaud.Name = "pnlZHBaud";
            this.toolTip1.SetToolTip(this.pnlZHBaud, resources.GetString("pnlZHBaud.ToolTip"));
            // 
            // lblSJWZ
            // 
            resources.ApplyResources(this.lblSJWZ, "lblSJWZ");
            this.lblSJWZ.Name = "lblSJWZ";
            this.toolTip1.SetToolTip(this.lblSJWZ, resources.GetString("lblSJWZ.ToolTip"));
            // 
            // txtSJWZ
            // 
            resources.ApplyResources(this.txtSJWZ, "txtSJWZ");
            this.txtSJWZ.Name = "txtSJWZ";
            this.toolTip1.SetToolTip(this.txtSJWZ, resources.GetString("txtSJWZ.ToolTip"));
            this.txtSJWZ.Validated += new System.EventHandler(this.txtBS1Z_Validated);
            // 
            // lblBRPZ
            // 
            resources.ApplyResources(this.lblBRPZ, "lblBRPZ");
            this.lblBRPZ.Name = "lblBRPZ";
            this.toolTip1.SetToolTip(this.lblBRPZ, resources.GetString("lblBRPZ.ToolTip"));
            // 
            // txtBRPZ
            // 
            resources.ApplyResources(this.txtBRPZ, "txtBRPZ");
            this.txtBRPZ.Name = "txtBRPZ";
            this.toolTip1.SetToolTip(this.txtBRPZ, resources.GetString("txtBRPZ.ToolTip"));
            this.txtBRPZ.Validated += new System.EventHandler(this.txtBS1Z_Validated);
            // 
            // lblBS2Z
            // 
            resources.ApplyResources(this.lblBS2Z, "lblBS2Z");
            this.lblBS2Z.Name = "lblBS2Z";
            this.toolTip1.SetToolTip(this.lblBS2Z, resources.GetString("lblBS2Z.ToolTip"));
            // 
            // txtBS2Z
            // 
            resources.ApplyResources(this.txtBS2Z, "txtBS2Z");
            this.txtBS2Z.Name = "txtBS2Z";
            this.toolTip1.SetToolTip(this.txtBS2Z, resources.GetString("txtBS2Z.ToolTip"));
            this.txtBS2Z.Validated += new System.EventHandler(this.txtBS1Z_Validated);
            // 
            // lblBS1Z
            // 
            resources.ApplyResources(this.lblBS1Z, "lblBS1Z");
            this.lblBS1Z.Name = "lblBS1Z";
            this.toolTip1.SetToolTip(this.lblBS1Z, resources.GetString("lblBS1Z.ToolTip"));
            // 
            // txtBS1Z
            // 
            resources.ApplyResources(this.txtBS1Z, "txtBS1Z");
            this.txtBS1Z.Name = "txtBS1Z";
            this.toolTip1.SetToolTip(this.txtBS1Z, resources.GetString("txtBS1Z.ToolTip"));
            this.txtBS1Z.Validated += new System.EventHandler(this.txtBS1Z_Validated);
            // 
            // txtRadomBaud
            // 
            resources.ApplyResources(this.txtRadomBaud, "txtRadomBaud");
            this.txtRadomBaud.Name = "txtRadomBaud";
            this.txtRadomBaud.ReadOnly = true;
            this.toolTip1.SetToolTip(this.txtRadomBaud, resources.GetString("txtRadomBaud.ToolTip"));
            // 
            // rbCANFDBaud
            // 
            resources.ApplyResources(this.rbCANFDBaud, "rbCANFDBaud");
            this.rbCANFDBaud.Name = "rbCANFDBaud";
            this.toolTip1.SetToolTip(this.rbCANFDBaud, resources.GetString("rbCANFDBaud.ToolTip"));
            this.rbCANFDBaud.UseVisualStyleBackColor = true;
            this.rbCANFDBaud.CheckedChanged += new System.EventHandler(this.rbCANFDBaud_CheckedChanged);
            // 
            // ckbDataBaud
            // 
            resources.ApplyResources(this.ckbDataBaud, "ckbDataBaud");
            this.ckbDataBaud.Name = "ckbDataBaud";
            this.toolTip1.SetToolTip(this.ckbDataBaud, resources.GetString("ckbDataBaud.ToolTip"));
            this.ckbDataBaud.UseVisualStyleBackColor = true;
            // 
            // ckbZHBaud
            // 
            resources.ApplyResources(this.ckbZHBaud, "ckbZHBaud");
            this.ckbZHBaud.Checked = true;
            this.ckbZHBaud.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbZHBaud.Name = "ckbZHBaud";
            this.toolTip1.SetToolTip(this.ckbZHBaud, resources.GetString("ckbZHBaud.ToolTip"));
            this.ckbZHBaud.UseVisualStyleBackColor = true;
            // 
            // rbCANFDRandomBaud
            // 
            resources.ApplyResources(this.rbCANFDRandomBaud, "rbCANFDRandomBaud");
            this.rbCANFDRandomBaud.Name = "rbCANFDRandomBaud";
            this.toolTip1.SetToolTip(this.rbCANFDRandomBaud, resources.GetString("rbCANFDRandomBaud.ToolTip"));
            this.rbCANFDRandomBaud.UseVisualStyleBackColor = true;
            this.rbCANFDRandomBaud.CheckedChanged += new System.EventHandler(this.rbCANFDRandomBaud_CheckedChanged);
            // 
            // cmbDataBaud
            // 
            resources.ApplyResources(this.cmbDataBaud, "cmbDataBaud");
            this.cmbDataBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataBaud.FormattingEnabled = true;
            this.cmbDataBaud.Items.AddRange(new object[] {
            resources.GetString("cmbDataBaud.Items"),
            resources.GetString("cmbDataBaud.Items1"),
            resources.GetString("cmbDataBaud.Items2"),
            resources.GetString("cmbDataBaud.Items3"),
            resources.GetString("cmbDataBaud.Items4"),
            resources.GetString("cmbDataBaud.Items5"),
            resources.GetString("cmbDataBaud.Items6"),
            resources.GetString("cmbDataBaud.Items7"),
            resources.GetString("cmbDataBaud.Items8"),
            resources.GetString("cmbDataBaud.Items9"),
            resources.GetString("cmbDataBaud.Items10"),
            resources.GetString("cmbDataBaud.Items11"),
            resources.GetString("cmbDataBaud.Items12"),
            resources.GetString("cmbDataBaud.Items13")});
            this.cmbDataBaud.Name = "cmbDataBaud";
            this.toolTip1.SetToolTip(this.cmbDataBaud, resources.GetString("cmbDataBaud.ToolTip"));
            // 
            // cmbZHBaud
            // 
            resources.ApplyResources(this.cmbZHBaud, "cmbZHBaud");
            this.cmbZHBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZHBaud.FormattingEnabled = true;
            this.cmbZHBaud.Items.AddRange(new object[] {
            resources.GetString("cmbZHBaud.Items"),
            resources.GetString("cmbZHBaud.Items1"),
            resources.GetString("cmbZHBaud.Items2"),
            resources.GetString("cmbZHBaud.Items3"),
            resources.GetString("cmbZHBaud.Items4"),
            resources.GetString("cmbZHBaud.Items5"),
            resources.GetString("cmbZHBaud.Items6"),
            resources.GetString("cmbZHBaud.Items7"),
            resources.GetString("cmbZHBaud.Items8"),
            resources.GetString("cmbZHBaud.Items9"),
            resources.GetString("cmbZHBaud.Items10"),
            resources.GetString("cmbZHBaud.Items11"),
            resources.GetString("cmbZHBaud.Items12"),
            resources.GetString("cmbZHBaud.Items13"),
            resources.GetString("cmbZHBaud.Items14")});
            this.cmbZHBaud.Name = "cmbZHBaud";
            this.toolTip1.SetToolTip(this.cmbZHBaud, resources.GetString("cmbZHBaud.ToolTip"));
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.toolTip1.SetToolTip(this.button1, resources.GetString("button1.ToolTip"));
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // cmbCANFDSpeed
            // 
            resources.ApplyResources(this.cmbCANFDSpeed, "cmbCANFDSpeed");
            this.cmbCANFDSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCANFDSpeed.FormattingEnabled = true;
            this.cmbCANFDSpeed.Items.AddRange(new object[] {
            resources.GetString("cmbCANFDSpeed.Items"),
            resources.GetString("cmbCANFDSpeed.Items1")});
            this.cmbCANFDSpeed.Name = "cmbCANFDSpeed";
            this.toolTip1.SetToolTip(this.cmbCANFDSpeed, resources.GetString("cmbCANFDSpeed.ToolTip"));
            // 
            // lblCANFDSpeed
            // 
            resources.ApplyResources(this.lblCANFDSpeed, "lblCANFDSpeed");
            this.lblCANFDSpeed.Name = "lblCANFDSpeed";
            this.toolTip1.SetToolTip(this.lblCANFDSpeed, resources.GetString("lblCANFDSpeed.ToolTip"));
            // 
            // lblCANID
            // 
            resources.ApplyResources(this.lblCANID, "lblCANID");
            this.lblCANID.Name = "lblCANID";
            this.toolTip1.SetToolTip(this.lblCANID, resources.GetString("lblCANID.ToolTip"));
            // 
            // cmbFrameType
            // 
            resources.ApplyResources(this.cmbFrameType, "cmbFrameType");
            this.cmbFrameType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFrameType.FormattingEnabled = true;
            this.cmbFrameType.Items.AddRange(new object[] {
            resources.GetString("cmbFrameType.Items"),
            resources.GetString("cmbFrameType.Items1")});
            this.cmbFrameType.Name = "cmbFrameType";
            this.toolTip1.SetToolTip(this.cmbFrameType, resources.GetString("cmbFrameType.ToolTip"));
            // 
            // txtCANID
            // 
            resources.ApplyResources(this.txtCANID, "txtCANID");
            this.txtCANID.Name = "txtCANID";
            this.toolTip1.SetToolTip(this.txtCANID, resources.GetString("txtCANID.ToolTip"));
            this.txtCANID.Validating += new System.ComponentModel.CancelEventHandler(this.txtCANID_Validating);
            // 
            // rdbtnCANFD
            // 
            resources.ApplyResources(this.rdbtnCANFD, "rdbtnCANFD");
            this.rdbtnCANFD.Name = "rdbtnCANFD";
            this.toolTip1.SetToolTip(this.rdbtnCANFD, resources.GetString("rdbtnCANFD.ToolTip"));
            this.rdbtnCANFD.UseVisualStyleBackColor = true;
            this.rdbtnCANFD.CheckedChanged += new System.EventHandler(this.rdbtnCAN_CheckedChanged);
            // 
            // rdbtnCAN
            // 
            resources.ApplyResources(this.rdbtnCAN, "rdbtnCAN");
            this.rdbtnCAN.Checked = true;
            this.rdbtnCAN.Name = "rdbtnCAN";
            this.rdbtnCAN.TabStop = true;
            this.toolTip1.SetToolTip(this.rdbtnCAN, resources.GetString("rdbtnCAN.ToolTip"));
            this.rdbtnCAN.UseVisualStyleBackColor = true;
            this.rdbtnCAN.CheckedChanged += new System.EventHandler(this.rdbtnCAN_CheckedChanged);
            // 
            // lblProtocol
            // 
            resources.ApplyResources(this.lblProtocol, "lblProtocol");
            this.lblProtocol.Name = "lblProtocol";
            this.toolTip1.SetToolTip(this.lblProtocol, resources.GetString("lblProtocol.ToolTip"));
            // 
            // lblFrameType
            // 
            resources.ApplyResources(this.lblFrameType, "lblFrameType");
            this.lblFrameType.Name = "lblFrameType";
            this.toolTip1.SetToolTip(this.lblFrameType, resources.GetString("lblFrameType.ToolTip"));
            // 
            // lblLoraParams
            // 
            resources.ApplyResources(this.lblLoraParams, "lblLoraParams");
            this.lblLoraParams.Name = "lblLoraParams";
            this.toolTip1.SetToolTip(this.lblLoraParams, resources.GetString("lblLoraParams.ToolTip"));
            // 
            // gbSerial
            // 
            resources.ApplyResources(this.gbSerial, "gbSerial");
            this.gbSerial.BackColor = System.Drawing.SystemColors.MenuBar;
            this.gbSerial.Controls.Add(this.cmbUARTRS);
            this.gbSerial.Controls.Add(this.label51);
            this.gbSerial.Controls.Add(this.lblStop);
            this.gbSerial.Controls.Add(this.lblCheck);
            this.gbSerial.Controls.Add(this.cmbStop);
            this.gbSerial.Controls.Add(this.cmbData);
            this.gbSerial.Controls.Add(this.cmbCheck);
            this.gbSerial.Controls.Add(this.lblData);
            this.gbSerial.Controls.Add(this.cmbBaudRate);
            this.gbSerial.Controls.Add(this.lblBaudRate);
            this.gbSerial.Controls.Add(this.label3);
            this.gbSerial.Name = "gbSerial";
            this.gbSerial.TabStop = false;
            this.toolTip1.SetToolTip(this.gbSerial, resources.GetString("gbSerial.ToolTip"));
            // 
            // cmbUARTRS
            // 
            resources.ApplyResources(this.cmbUARTRS, "cmbUARTRS");
            this.cmbUARTRS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUARTRS.FormattingEnabled = true;
            this.cmbUARTRS.Items.AddRange(new object[] {
            resources.GetString("cmbUARTRS.Items"),
            resources.GetString("cmbUARTRS.Items1")});
            this.cmbUARTRS.Name = "cmbUARTRS";
            this.toolTip1.SetToolTip(this.cmbUARTRS, resources.GetString("cmbUARTRS.ToolTip"));
            // 
            // label51
            // 
            resources.ApplyResources(this.label51, "label51");
            this.label51.Name = "label51";
            this.toolTip1.SetToolTip(this.label51, resources.GetString("label51.ToolTip"));
            // 
            // lblStop
            // 
            resources.ApplyResources(this.lblStop, "lblStop");
            this.lblStop.Name = "lblStop";
            this.toolTip1.SetToolTip(this.lblStop, resources.GetString("lblStop.ToolTip"));
            // 
            // lblCheck
            // 
            resources.ApplyResources(this.lblCheck, "lblCheck");
            this.lblCheck.Name = "lblCheck";
            this.toolTip1.SetToolTip(this.lblCheck, resources.GetString("lblCheck.ToolTip"));
            // 
            // cmbStop
            // 
            resources.ApplyResources(this.cmbStop, "cmbStop");
            this.cmbStop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStop.FormattingEnabled = true;
            this.cmbStop.Items.AddRange(new object[] {
            resources.GetString("cmbStop.Items"),
            resources.GetString("cmbStop.Items1")});
            this.cmbStop.Name = "cmbStop";
            this.toolTip1.SetToolTip(this.cmbStop, resources.GetString("cmbStop.ToolTip"));
            // 
            // cmbData
            // 
            resources.ApplyResources(this.cmbData, "cmbData");
            this.cmbData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbData.FormattingEnabled = true;
            this.cmbData.Items.AddRange(new object[] {
            resources.GetString("cmbData.Items"),
            resources.GetString("cmbData.Items1")});
            this.cmbData.Name = "cmbData";
            this.toolTip1.SetToolTip(this.cmbData, resources.GetString("cmbData.ToolTip"));
            this.cmbData.SelectedIndexChanged += new System.EventHandler(this.cmbData_SelectedIndexChanged);
            // 
            // cmbCheck
            // 
            resources.ApplyResources(this.cmbCheck, "cmbCheck");
            this.cmbCheck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCheck.FormattingEnabled = true;
            this.cmbCheck.Items.AddRange(new object[] {
            resources.GetString("cmbCheck.Items"),
            resources.GetString("cmbCheck.Items1"),
            resources.GetString("cmbCheck.Items2")});
            this.cmbCheck.Name = "cmbCheck";
            this.toolTip1.SetToolTip(this.cmbCheck, resources.GetString("cmbCheck.ToolTip"));
            // 
            // lblData
            // 
            resources.ApplyResources(this.lblData, "lblData");
            this.lblData.Name = "lblData";
            this.toolTip1.SetToolTip(this.lblData, resources.GetString("lblData.ToolTip"));
            // 
            // cmbBaudRate
            // 
            resources.ApplyResources(this.cmbBaudRate, "cmbBaudRate");
            this.cmbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaudRate.FormattingEnabled = true;
            this.cmbBaudRate.Items.AddRange(new object[] {
            resources.GetString("cmbBaudRate.Items"),
            resources.GetString("cmbBaudRate.Items1"),
            resources.GetString("cmbBaudRate.Items2"),
            resources.GetString("cmbBaudRate.Items3"),
            resources.GetString("cmbBaudRate.Items4"),
            resources.GetString("cmbBaudRate.Items5"),
            resources.GetString("cmbBaudRate.Items6"),
            resources.GetString("cmbBaudRate.Items7"),
            resources.GetString("cmbBaudRate.Items8"),
            resources.GetString("cmbBaudRate.Items9")});
            this.cmbBaudRate.Name = "cmbBaudRate";
            this.toolTip1.SetToolTip(this.cmbBaudRate, resources.GetString("cmbBaudRate.ToolTip"));
            // 
            // lblBaudRate
            // 
            resources.ApplyResources(this.lblBaudRate, "lblBaudRate");
            this.lblBaudRate.Name = "lblBaudRate";
            this.toolTip1.SetToolTip(this.lblBaudRate, resources.GetString("lblBaudRate.ToolTip"));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.toolTip1.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            // 
            // gbNet
            // 
            resources.ApplyResources(this.gbNet, "gbNet");
            this.gbNet.Controls.Add(this.txtDNS);
            this.gbNet.Controls.Add(this.label7);
            this.gbNet.Controls.Add(this.txtStaticIP);
            this.gbNet.Controls.Add(this.txtSubnetMask);
            this.gbNet.Controls.Add(this.txtGateWayAddr);
            this.gbNet.Controls.Add(this.label72);
            this.gbNet.Controls.Add(this.label71);
            this.gbNet.Controls.Add(this.label70);
            this.gbNet.Controls.Add(this.cmbIPAddrType);
            this.gbNet.Controls.Add(this.label69);
            this.gbNet.Controls.Add(this.lblNerParams);
            this.gbNet.Name = "gbNet";
            this.gbNet.TabStop = false;
            this.toolTip1.SetToolTip(this.gbNet, resources.GetString("gbNet.ToolTip"));
            // 
            // txtDNS
            // 
            resources.ApplyResources(this.txtDNS, "txtDNS");
            this.txtDNS.Name = "txtDNS";
            this.toolTip1.SetToolTip(this.txtDNS, resources.GetString("txtDNS.ToolTip"));
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.toolTip1.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
            // 
            // txtStaticIP
            // 
            resources.ApplyResources(this.txtStaticIP, "txtStaticIP");
            this.txtStaticIP.Name = "txtStaticIP";
            this.toolTip1.SetToolTip(this.txtStaticIP, resources.GetString("txtStaticIP.ToolTip"));
            this.txtStaticIP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtStaticIP.Validating += new System.ComponentModel.CancelEventHandler(this.txtStaticIP_Validating);
            // 
            // txtSubnetMask
            // 
            resources.ApplyResources(this.txtSubnetMask, "txtSubnetMask");
            this.txtSubnetMask.Name = "txtSubnetMask";
            this.toolTip1.SetToolTip(this.txtSubnetMask, resources.GetString("txtSubnetMask.ToolTip"));
            this.txtSubnetMask.Validating += new System.ComponentModel.CancelEventHandler(this.txtSubnetMask_Validating);
            // 
            // txtGateWayAddr
            // 
            resources.ApplyResources(this.txtGateWayAddr, "txtGateWayAddr");
            this.txtGateWayAddr.Name = "txtGateWayAddr";
            this.toolTip1.SetToolTip(this.txtGateWayAddr, resources.GetString("txtGateWayAddr.ToolTip"));
            this.txtGateWayAddr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtGateWayAddr.Validating += new System.ComponentModel.CancelEventHandler(this.txtGateWayAddr_Validating_1);
            // 
            // label72
            // 
            resources.ApplyResources(this.label72, "label72");
            this.label72.Name = "label72";
            this.toolTip1.SetToolTip(this.label72, resources.GetString("label72.ToolTip"));
            // 
            // label71
            // 
            resources.ApplyResources(this.label71, "label71");
            this.label71.Name = "label71";
            this.toolTip1.SetToolTip(this.label71, resources.GetString("label71.ToolTip"));
            // 
            // label70
            // 
            resources.ApplyResources(this.label70, "label70");
            this.label70.Name = "label70";
            this.toolTip1.SetToolTip(this.label70, resources.GetString("label70.ToolTip"));
            // 
            // cmbIPAddrType
            // 
            resources.ApplyResources(this.cmbIPAddrType, "cmbIPAddrType");
            this.cmbIPAddrType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIPAddrType.FormattingEnabled = true;
            this.cmbIPAddrType.Items.AddRange(new object[] {
            resources.GetString("cmbIPAddrType.Items"),
            resources.GetString("cmbIPAddrType.Items1")});
            this.cmbIPAddrType.Name = "cmbIPAddrType";
            this.toolTip1.SetToolTip(this.cmbIPAddrType, resources.GetString("cmbIPAddrType.ToolTip"));
            this.cmbIPAddrType.SelectedIndexChanged += new System.EventHandler(this.cmbIPAddrType_SelectedIndexChanged);
            // 
            // label69
            // 
            resources.ApplyResources(this.label69, "label69");
            this.label69.Name = "label69";
            this.toolTip1.SetToolTip(this.label69, resources.GetString("label69.ToolTip"));
            // 
            // lblNerParams
            // 
            resources.ApplyResources(this.lblNerParams, "lblNerParams");
            this.lblNerParams.Name = "lblNerParams";
            this.toolTip1.SetToolTip(this.lblNerParams, resources.GetString("lblNerParams.ToolTip"));
            // 
            // tb_TransforSet
            // 
            resources.ApplyResources(this.tb_TransforSet, "tb_TransforSet");
            this.tb_TransforSet.BackColor = System.Drawing.SystemColors.HighlightText;
            this.tb_TransforSet.Controls.Add(this.fl_SystemSet);
            this.tb_TransforSet.Name = "tb_TransforSet";
            this.toolTip1.SetToolTip(this.tb_TransforSet, resources.GetString("tb_TransforSet.ToolTip"));
            // 
            // fl_SystemSet
            // 
            resources.ApplyResources(this.fl_SystemSet, "fl_SystemSet");
            this.fl_SystemSet.Controls.Add(this.groupBox4);
            this.fl_SystemSet.Controls.Add(this.groupBox9);
            this.fl_SystemSet.Controls.Add(this.groupBox1);
            this.fl_SystemSet.Name = "fl_SystemSet";
            this.toolTip1.SetToolTip(this.fl_SystemSet, resources.GetString("fl_SystemSet.ToolTip"));
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.cmbTRDIR);
            this.groupBox4.Controls.Add(this.lblTRDIR);
            this.groupBox4.Controls.Add(this.txtUDMHT1);
            this.groupBox4.Controls.Add(this.cbMSG);
            this.groupBox4.Controls.Add(this.cbMSGID);
            this.groupBox4.Controls.Add(this.cmbMARKlocation);
            this.groupBox4.Controls.Add(this.cmbMARKLength);
            this.groupBox4.Controls.Add(this.lblUDMHT2);
            this.groupBox4.Controls.Add(this.txtUDMHT2);
            this.groupBox4.Controls.Add(this.lblUDMHT1);
            this.groupBox4.Controls.Add(this.lblMARKLocation);
            this.groupBox4.Controls.Add(this.lblMARKLength);
            this.groupBox4.Controls.Add(this.cmbTMODE);
            this.groupBox4.Controls.Add(this.lblTMODE);
            this.groupBox4.Controls.Add(this.lblTransforParams);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox4, resources.GetString("groupBox4.ToolTip"));
            // 
            // cmbTRDIR
            // 
            resources.ApplyResources(this.cmbTRDIR, "cmbTRDIR");
            this.cmbTRDIR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTRDIR.FormattingEnabled = true;
            this.cmbTRDIR.Items.AddRange(new object[] {
            resources.GetString("cmbTRDIR.Items"),
            resources.GetString("cmbTRDIR.Items1"),
            resources.GetString("cmbTRDIR.Items2")});
            this.cmbTRDIR.Name = "cmbTRDIR";
            this.toolTip1.SetToolTip(this.cmbTRDIR, resources.GetString("cmbTRDIR.ToolTip"));
            // 
            // lblTRDIR
            // 
            resources.ApplyResources(this.lblTRDIR, "lblTRDIR");
            this.lblTRDIR.Name = "lblTRDIR";
            this.toolTip1.SetToolTip(this.lblTRDIR, resources.GetString("lblTRDIR.ToolTip"));
            // 
            // txtUDMHT1
            // 
            resources.ApplyResources(this.txtUDMHT1, "txtUDMHT1");
            this.txtUDMHT1.Name = "txtUDMHT1";
            this.toolTip1.SetToolTip(this.txtUDMHT1, resources.GetString("txtUDMHT1.ToolTip"));
            // 
            // cbMSG
            // 
            resources.ApplyResources(this.cbMSG, "cbMSG");
            this.cbMSG.Name = "cbMSG";
            this.toolTip1.SetToolTip(this.cbMSG, resources.GetString("cbMSG.ToolTip"));
            this.cbMSG.UseVisualStyleBackColor = true;
            // 
            // cbMSGID
            // 
            resources.ApplyResources(this.cbMSGID, "cbMSGID");
            this.cbMSGID.Name = "cbMSGID";
            this.toolTip1.SetToolTip(this.cbMSGID, resources.GetString("cbMSGID.ToolTip"));
            this.cbMSGID.UseVisualStyleBackColor = true;
            // 
            // cmbMARKlocation
            // 
            resources.ApplyResources(this.cmbMARKlocation, "cmbMARKlocation");
            this.cmbMARKlocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMARKlocation.FormattingEnabled = true;
            this.cmbMARKlocation.Items.AddRange(new object[] {
            resources.GetString("cmbMARKlocation.Items"),
            resources.GetString("cmbMARKlocation.Items1"),
            resources.GetString("cmbMARKlocation.Items2"),
            resources.GetString("cmbMARKlocation.Items3"),
            resources.GetString("cmbMARKlocation.Items4"),
            resources.GetString("cmbMARKlocation.Items5"),
            resources.GetString("cmbMARKlocation.Items6"),
            resources.GetString("cmbMARKlocation.Items7")});
            this.cmbMARKlocation.Name = "cmbMARKlocation";
            this.toolTip1.SetToolTip(this.cmbMARKlocation, resources.GetString("cmbMARKlocation.ToolTip"));
            // 
            // cmbMARKLength
            // 
            resources.ApplyResources(this.cmbMARKLength, "cmbMARKLength");
            this.cmbMARKLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMARKLength.FormattingEnabled = true;
            this.cmbMARKLength.Items.AddRange(new object[] {
            resources.GetString("cmbMARKLength.Items"),
            resources.GetString("cmbMARKLength.Items1"),
            resources.GetString("cmbMARKLength.Items2"),
            resources.GetString("cmbMARKLength.Items3")});
            this.cmbMARKLength.Name = "cmbMARKLength";
            this.toolTip1.SetToolTip(this.cmbMARKLength, resources.GetString("cmbMARKLength.ToolTip"));
            this.cmbMARKLength.Click += new System.EventHandler(this.cmbMARKLength_Click);
            // 
            // lblUDMHT2
            // 
            resources.ApplyResources(this.lblUDMHT2, "lblUDMHT2");
            this.lblUDMHT2.Name = "lblUDMHT2";
            this.toolTip1.SetToolTip(this.lblUDMHT2, resources.GetString("lblUDMHT2.ToolTip"));
            // 
            // txtUDMHT2
            // 
            resources.ApplyResources(this.txtUDMHT2, "txtUDMHT2");
            this.txtUDMHT2.Name = "txtUDMHT2";
            this.toolTip1.SetToolTip(this.txtUDMHT2, resources.GetString("txtUDMHT2.ToolTip"));
            // 
            // lblUDMHT1
            // 
            resources.ApplyResources(this.lblUDMHT1, "lblUDMHT1");
            this.lblUDMHT1.Name = "lblUDMHT1";
            this.toolTip1.SetToolTip(this.lblUDMHT1, resources.GetString("lblUDMHT1.ToolTip"));
            // 
            // lblMARKLocation
            // 
            resources.ApplyResources(this.lblMARKLocation, "lblMARKLocation");
            this.lblMARKLocation.Name = "lblMARKLocation";
            this.toolTip1.SetToolTip(this.lblMARKLocation, resources.GetString("lblMARKLocation.ToolTip"));
            // 
            // lblMARKLength
            // 
            resources.ApplyResources(this.lblMARKLength, "lblMARKLength");
            this.lblMARKLength.Name = "lblMARKLength";
            this.toolTip1.SetToolTip(this.lblMARKLength, resources.GetString("lblMARKLength.ToolTip"));
            // 
            // cmbTMODE
            // 
            resources.ApplyResources(this.cmbTMODE, "cmbTMODE");
            this.cmbTMODE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTMODE.FormattingEnabled = true;
            this.cmbTMODE.Items.AddRange(new object[] {
            resources.GetString("cmbTMODE.Items"),
            resources.GetString("cmbTMODE.Items1"),
            resources.GetString("cmbTMODE.Items2"),
            resources.GetString("cmbTMODE.Items3"),
            resources.GetString("cmbTMODE.Items4")});
            this.cmbTMODE.Name = "cmbTMODE";
            this.toolTip1.SetToolTip(this.cmbTMODE, resources.GetString("cmbTMODE.ToolTip"));
            this.cmbTMODE.SelectedIndexChanged += new System.EventHandler(this.cmbTMODE_SelectedIndexChanged);
            // 
            // lblTMODE
            // 
            resources.ApplyResources(this.lblTMODE, "lblTMODE");
            this.lblTMODE.Name = "lblTMODE";
            this.toolTip1.SetToolTip(this.lblTMODE, resources.GetString("lblTMODE.ToolTip"));
            // 
            // lblTransforParams
            // 
            resources.ApplyResources(this.lblTransforParams, "lblTransforParams");
            this.lblTransforParams.Name = "lblTransforParams";
            this.toolTip1.SetToolTip(this.lblTransforParams, resources.GetString("lblTransforParams.ToolTip"));
            // 
            // groupBox9
            // 
            resources.ApplyResources(this.groupBox9, "groupBox9");
            this.groupBox9.Controls.Add(this.txtPACKLEN);
            this.groupBox9.Controls.Add(this.lblPACKLEN);
            this.groupBox9.Controls.Add(this.lblPACK);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox9, resources.GetString("groupBox9.ToolTip"));
            // 
            // txtPACKLEN
            // 
            resources.ApplyResources(this.txtPACKLEN, "txtPACKLEN");
            this.txtPACKLEN.Name = "txtPACKLEN";
            this.toolTip1.SetToolTip(this.txtPACKLEN, resources.GetString("txtPACKLEN.ToolTip"));
            // 
            // lblPACKLEN
            // 
            resources.ApplyResources(this.lblPACKLEN, "lblPACKLEN");
            this.lblPACKLEN.Name = "lblPACKLEN";
            this.toolTip1.SetToolTip(this.lblPACKLEN, resources.GetString("lblPACKLEN.ToolTip"));
            // 
            // lblPACK
            // 
            resources.ApplyResources(this.lblPACK, "lblPACK");
            this.lblPACK.Name = "lblPACK";
            this.toolTip1.SetToolTip(this.lblPACK, resources.GetString("lblPACK.ToolTip"));
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.pnlADDLIST);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cmbCANLT);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.lblFilteringParams);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            // 
            // pnlADDLIST
            // 
            resources.ApplyResources(this.pnlADDLIST, "pnlADDLIST");
            this.pnlADDLIST.Controls.Add(this.btnQuery);
            this.pnlADDLIST.Controls.Add(this.btnClear);
            this.pnlADDLIST.Controls.Add(this.btnDelete);
            this.pnlADDLIST.Controls.Add(this.btnSet);
            this.pnlADDLIST.Controls.Add(this.btnAdd);
            this.pnlADDLIST.Controls.Add(this.dgvADDLIST);
            this.pnlADDLIST.Name = "pnlADDLIST";
            this.toolTip1.SetToolTip(this.pnlADDLIST, resources.GetString("pnlADDLIST.ToolTip"));
            // 
            // btnQuery
            // 
            resources.ApplyResources(this.btnQuery, "btnQuery");
            this.btnQuery.Name = "btnQuery";
            this.toolTip1.SetToolTip(this.btnQuery, resources.GetString("btnQuery.ToolTip"));
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.toolTip1.SetToolTip(this.btnClear, resources.GetString("btnClear.ToolTip"));
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.toolTip1.SetToolTip(this.btnDelete, resources.GetString("btnDelete.ToolTip"));
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSet
            // 
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.Name = "btnSet";
            this.toolTip1.SetToolTip(this.btnSet, resources.GetString("btnSet.ToolTip"));
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.toolTip1.SetToolTip(this.btnAdd, resources.GetString("btnAdd.ToolTip"));
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // dgvADDLIST
            // 
            resources.ApplyResources(this.dgvADDLIST, "dgvADDLIST");
            this.dgvADDLIST.AllowUserToAddRows = false;
            this.dgvADDLIST.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvADDLIST.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvADDLIST.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvADDLIST.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvADDLIST.MultiSelect = false;
            this.dgvADDLIST.Name = "dgvADDLIST";
            this.dgvADDLIST.RowTemplate.Height = 23;
            this.dgvADDLIST.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.toolTip1.SetToolTip(this.dgvADDLIST, resources.GetString("dgvADDLIST.ToolTip"));
            this.dgvADDLIST.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvADDLIST_CellValidating);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.toolTip1.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
            // 
            // cmbCANLT
            // 
            resources.ApplyResources(this.cmbCANLT, "cmbCANLT");
            this.cmbCANLT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCANLT.FormattingEnabled = true;
            this.cmbCANLT.Items.AddRange(new object[] {
            resources.GetString("cmbCANLT.Items"),
            resources.GetString("cmbCANLT.Items1"),
            resources.GetString("cmbCANLT.Items2"),
            resources.GetString("cmbCANLT.Items3")});
            this.cmbCANLT.Name = "cmbCANLT";
            this.toolTip1.SetToolTip(this.cmbCANLT, resources.GetString("cmbCANLT.ToolTip"));
            this.cmbCANLT.SelectedIndexChanged += new System.EventHandler(this.cmbCANLT_SelectedIndexChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            this.toolTip1.SetToolTip(this.label8, resources.GetString("label8.ToolTip"));
            // 
            // lblFilteringParams
            // 
            resources.ApplyResources(this.lblFilteringParams, "lblFilteringParams");
            this.lblFilteringParams.Name = "lblFilteringParams";
            this.toolTip1.SetToolTip(this.lblFilteringParams, resources.GetString("lblFilteringParams.ToolTip"));
            // 
            // tb_ServerSet
            // 
            resources.ApplyResources(this.tb_ServerSet, "tb_ServerSet");
            this.tb_ServerSet.BackColor = System.Drawing.SystemColors.HighlightText;
            this.tb_ServerSet.Controls.Add(this.fl_ServerSet);
            this.tb_ServerSet.Name = "tb_ServerSet";
            this.toolTip1.SetToolTip(this.tb_ServerSet, resources.GetString("tb_ServerSet.ToolTip"));
            // 
            // fl_ServerSet
            // 
            resources.ApplyResources(this.fl_ServerSet, "fl_ServerSet");
            this.fl_ServerSet.Controls.Add(this.gbSocketParams);
            this.fl_ServerSet.Controls.Add(this.gbSocketBParams);
            this.fl_ServerSet.Controls.Add(this.groupBox3);
            this.fl_ServerSet.Controls.Add(this.groupBox6);
            this.fl_ServerSet.Controls.Add(this.groupBox7);
            this.fl_ServerSet.Controls.Add(this.groupBox8);
            this.fl_ServerSet.Controls.Add(this.groupBox2);
            this.fl_ServerSet.Name = "fl_ServerSet";
            this.toolTip1.SetToolTip(this.fl_ServerSet, resources.GetString("fl_ServerSet.ToolTip"));
            // 
            // gbSocketParams
            // 
            resources.ApplyResources(this.gbSocketParams, "gbSocketParams");
            this.gbSocketParams.Controls.Add(this.chbSOCKA);
            this.gbSocketParams.Controls.Add(this.pnlSOCKA);
            this.gbSocketParams.Name = "gbSocketParams";
            this.gbSocketParams.TabStop = false;
            this.toolTip1.SetToolTip(this.gbSocketParams, resources.GetString("gbSocketParams.ToolTip"));
            // 
            // chbSOCKA
            // 
            resources.ApplyResources(this.chbSOCKA, "chbSOCKA");
            this.chbSOCKA.Name = "chbSOCKA";
            this.toolTip1.SetToolTip(this.chbSOCKA, resources.GetString("chbSOCKA.ToolTip"));
            this.chbSOCKA.UseVisualStyleBackColor = true;
            this.chbSOCKA.CheckedChanged += new System.EventHandler(this.chbSOCKA_CheckedChanged);
            // 
            // pnlSOCKA
            // 
            resources.ApplyResources(this.pnlSOCKA, "pnlSOCKA");
            this.pnlSOCKA.Controls.Add(this.cmbUDP);
            this.pnlSOCKA.Controls.Add(this.rdbtnTcpclient);
            this.pnlSOCKA.Controls.Add(this.rdbtnTcpServer);
            this.pnlSOCKA.Controls.Add(this.label14);
            this.pnlSOCKA.Controls.Add(this.lblLocalPort);
            this.pnlSOCKA.Controls.Add(this.cmbUdpdatafrom);
            this.pnlSOCKA.Controls.Add(this.cmbKickKeep);
            this.pnlSOCKA.Controls.Add(this.lblUdpdatafrom);
            this.pnlSOCKA.Controls.Add(this.lblRemotPort);
            this.pnlSOCKA.Controls.Add(this.lblServerIp);
            this.pnlSOCKA.Controls.Add(this.lblKickKeep);
            this.pnlSOCKA.Controls.Add(this.txtRemotPort);
            this.pnlSOCKA.Controls.Add(this.txtServerIp);
            this.pnlSOCKA.Controls.Add(this.label11);
            this.pnlSOCKA.Controls.Add(this.txtSockALocalPort);
            this.pnlSOCKA.Controls.Add(this.txtTCnumber);
            this.pnlSOCKA.Controls.Add(this.rdbtnUdpClient);
            this.pnlSOCKA.Controls.Add(this.lblTCnumber);
            this.pnlSOCKA.Controls.Add(this.rdbtnUdpServer);
            this.pnlSOCKA.Controls.Add(this.lblSHORTlink);
            this.pnlSOCKA.Controls.Add(this.cmbShortLink);
            this.pnlSOCKA.Controls.Add(this.txtTCshtime);
            this.pnlSOCKA.Controls.Add(this.lblTCshtime);
            this.pnlSOCKA.Name = "pnlSOCKA";
            this.toolTip1.SetToolTip(this.pnlSOCKA, resources.GetString("pnlSOCKA.ToolTip"));
            // 
            // cmbUDP
            // 
            resources.ApplyResources(this.cmbUDP, "cmbUDP");
            this.cmbUDP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUDP.FormattingEnabled = true;
            this.cmbUDP.Items.AddRange(new object[] {
            resources.GetString("cmbUDP.Items"),
            resources.GetString("cmbUDP.Items1")});
            this.cmbUDP.Name = "cmbUDP";
            this.toolTip1.SetToolTip(this.cmbUDP, resources.GetString("cmbUDP.ToolTip"));
            // 
            // rdbtnTcpclient
            // 
            resources.ApplyResources(this.rdbtnTcpclient, "rdbtnTcpclient");
            this.rdbtnTcpclient.Name = "rdbtnTcpclient";
            this.toolTip1.SetToolTip(this.rdbtnTcpclient, resources.GetString("rdbtnTcpclient.ToolTip"));
            this.rdbtnTcpclient.UseVisualStyleBackColor = true;
            this.rdbtnTcpclient.CheckedChanged += new System.EventHandler(this.rdbtnTcpclient_CheckedChanged);
            // 
            // rdbtnTcpServer
            // 
            resources.ApplyResources(this.rdbtnTcpServer, "rdbtnTcpServer");
            this.rdbtnTcpServer.Name = "rdbtnTcpServer";
            this.toolTip1.SetToolTip(this.rdbtnTcpServer, resources.GetString("rdbtnTcpServer.ToolTip"));
            this.rdbtnTcpServer.UseVisualStyleBackColor = true;
            this.rdbtnTcpServer.CheckedChanged += new System.EventHandler(this.rdbtnTcpclient_CheckedChanged);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            this.toolTip1.SetToolTip(this.label14, resources.GetString("label14.ToolTip"));
            // 
            // lblLocalPort
            // 
            resources.ApplyResources(this.lblLocalPort, "lblLocalPort");
            this.lblLocalPort.Name = "lblLocalPort";
            this.toolTip1.SetToolTip(this.lblLocalPort, resources.GetString("lblLocalPort.ToolTip"));
            // 
            // cmbUdpdatafrom
            // 
            resources.ApplyResources(this.cmbUdpdatafrom, "cmbUdpdatafrom");
            this.cmbUdpdatafrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUdpdatafrom.FormattingEnabled = true;
            this.cmbUdpdatafrom.Items.AddRange(new object[] {
            resources.GetString("cmbUdpdatafrom.Items"),
            resources.GetString("cmbUdpdatafrom.Items1")});
            this.cmbUdpdatafrom.Name = "cmbUdpdatafrom";
            this.toolTip1.SetToolTip(this.cmbUdpdatafrom, resources.GetString("cmbUdpdatafrom.ToolTip"));
            // 
            // cmbKickKeep
            // 
            resources.ApplyResources(this.cmbKickKeep, "cmbKickKeep");
            this.cmbKickKeep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKickKeep.FormattingEnabled = true;
            this.cmbKickKeep.Items.AddRange(new object[] {
            resources.GetString("cmbKickKeep.Items"),
            resources.GetString("cmbKickKeep.Items1")});
            this.cmbKickKeep.Name = "cmbKickKeep";
            this.toolTip1.SetToolTip(this.cmbKickKeep, resources.GetString("cmbKickKeep.ToolTip"));
            // 
            // lblUdpdatafrom
            // 
            resources.ApplyResources(this.lblUdpdatafrom, "lblUdpdatafrom");
            this.lblUdpdatafrom.Name = "lblUdpdatafrom";
            this.toolTip1.SetToolTip(this.lblUdpdatafrom, resources.GetString("lblUdpdatafrom.ToolTip"));
            // 
            // lblRemotPort
            // 
            resources.ApplyResources(this.lblRemotPort, "lblRemotPort");
            this.lblRemotPort.Name = "lblRemotPort";
            this.toolTip1.SetToolTip(this.lblRemotPort, resources.GetString("lblRemotPort.ToolTip"));
            // 
            // lblServerIp
            // 
            resources.ApplyResources(this.lblServerIp, "lblServerIp");
            this.lblServerIp.Name = "lblServerIp";
            this.toolTip1.SetToolTip(this.lblServerIp, resources.GetString("lblServerIp.ToolTip"));
            // 
            // lblKickKeep
            // 
            resources.ApplyResources(this.lblKickKeep, "lblKickKeep");
            this.lblKickKeep.Name = "lblKickKeep";
            this.toolTip1.SetToolTip(this.lblKickKeep, resources.GetString("lblKickKeep.ToolTip"));
            // 
            // txtRemotPort
            // 
            resources.ApplyResources(this.txtRemotPort, "txtRemotPort");
            this.txtRemotPort.Name = "txtRemotPort";
            this.txtRemotPort.ShortcutsEnabled = false;
            this.toolTip1.SetToolTip(this.txtRemotPort, resources.GetString("txtRemotPort.ToolTip"));
            this.txtRemotPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWakeup_KeyPress);
            this.txtRemotPort.Validating += new System.ComponentModel.CancelEventHandler(this.txtServerPort_Validating);
            // 
            // txtServerIp
            // 
            resources.ApplyResources(this.txtServerIp, "txtServerIp");
            this.txtServerIp.Name = "txtServerIp";
            this.toolTip1.SetToolTip(this.txtServerIp, resources.GetString("txtServerIp.ToolTip"));
            this.txtServerIp.Validating += new System.ComponentModel.CancelEventHandler(this.txtServerIp_Validating);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            this.toolTip1.SetToolTip(this.label11, resources.GetString("label11.ToolTip"));
            // 
            // txtSockALocalPort
            // 
            resources.ApplyResources(this.txtSockALocalPort, "txtSockALocalPort");
            this.txtSockALocalPort.Name = "txtSockALocalPort";
            this.txtSockALocalPort.ShortcutsEnabled = false;
            this.toolTip1.SetToolTip(this.txtSockALocalPort, resources.GetString("txtSockALocalPort.ToolTip"));
            this.txtSockALocalPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWakeup_KeyPress);
            this.txtSockALocalPort.Validating += new System.ComponentModel.CancelEventHandler(this.txtSockALocalPort_Validating);
            // 
            // txtTCnumber
            // 
            resources.ApplyResources(this.txtTCnumber, "txtTCnumber");
            this.txtTCnumber.Name = "txtTCnumber";
            this.txtTCnumber.ShortcutsEnabled = false;
            this.toolTip1.SetToolTip(this.txtTCnumber, resources.GetString("txtTCnumber.ToolTip"));
            this.txtTCnumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWakeup_KeyPress);
            this.txtTCnumber.Validating += new System.ComponentModel.CancelEventHandler(this.txtTCnumber_Validating);
            // 
            // rdbtnUdpClient
            // 
            resources.ApplyResources(this.rdbtnUdpClient, "rdbtnUdpClient");
            this.rdbtnUdpClient.Name = "rdbtnUdpClient";
            this.toolTip1.SetToolTip(this.rdbtnUdpClient, resources.GetString("rdbtnUdpClient.ToolTip"));
            this.rdbtnUdpClient.UseVisualStyleBackColor = true;
            this.rdbtnUdpClient.CheckedChanged += new System.EventHandler(this.rdbtnTcpclient_CheckedChanged);
            // 
            // lblTCnumber
            // 
            resources.ApplyResources(this.lblTCnumber, "lblTCnumber");
            this.lblTCnumber.Name = "lblTCnumber";
            this.toolTip1.SetToolTip(this.lblTCnumber, resources.GetString("lblTCnumber.ToolTip"));
            // 
            // rdbtnUdpServer
            // 
            resources.ApplyResources(this.rdbtnUdpServer, "rdbtnUdpServer");
            this.rdbtnUdpServer.Name = "rdbtnUdpServer";
            this.toolTip1.SetToolTip(this.rdbtnUdpServer, resources.GetString("rdbtnUdpServer.ToolTip"));
            this.rdbtnUdpServer.UseVisualStyleBackColor = true;
            this.rdbtnUdpServer.CheckedChanged += new System.EventHandler(this.rdbtnTcpclient_CheckedChanged);
            // 
            // lblSHORTlink
            // 
            resources.ApplyResources(this.lblSHORTlink, "lblSHORTlink");
            this.lblSHORTlink.Name = "lblSHORTlink";
            this.toolTip1.SetToolTip(this.lblSHORTlink, resources.GetString("lblSHORTlink.ToolTip"));
            // 
            // cmbShortLink
            // 
            resources.ApplyResources(this.cmbShortLink, "cmbShortLink");
            this.cmbShortLink.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShortLink.FormattingEnabled = true;
            this.cmbShortLink.Items.AddRange(new object[] {
            resources.GetString("cmbShortLink.Items"),
            resources.GetString("cmbShortLink.Items1")});
            this.cmbShortLink.Name = "cmbShortLink";
            this.toolTip1.SetToolTip(this.cmbShortLink, resources.GetString("cmbShortLink.ToolTip"));
            // 
            // txtTCshtime
            // 
            resources.ApplyResources(this.txtTCshtime, "txtTCshtime");
            this.txtTCshtime.Name = "txtTCshtime";
            this.txtTCshtime.ShortcutsEnabled = false;
            this.toolTip1.SetToolTip(this.txtTCshtime, resources.GetString("txtTCshtime.ToolTip"));
            this.txtTCshtime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWakeup_KeyPress);
            this.txtTCshtime.Validating += new System.ComponentModel.CancelEventHandler(this.txtTCshtime_Validating);
            // 
            // lblTCshtime
            // 
            resources.ApplyResources(this.lblTCshtime, "lblTCshtime");
            this.lblTCshtime.Name = "lblTCshtime";
            this.toolTip1.SetToolTip(this.lblTCshtime, resources.GetString("lblTCshtime.ToolTip"));
            // 
            // gbSocketBParams
            // 
            resources.ApplyResources(this.gbSocketBParams, "gbSocketBParams");
            this.gbSocketBParams.BackColor = System.Drawing.SystemColors.MenuBar;
            this.gbSocketBParams.Controls.Add(this.chbSOCKB);
            this.gbSocketBParams.Controls.Add(this.pnlSOCKB);
            this.gbSocketBParams.Name = "gbSocketBParams";
            this.gbSocketBParams.TabStop = false;
            this.toolTip1.SetToolTip(this.gbSocketBParams, resources.GetString("gbSocketBParams.ToolTip"));
            // 
            // chbSOCKB
            // 
            resources.ApplyResources(this.chbSOCKB, "chbSOCKB");
            this.chbSOCKB.Name = "chbSOCKB";
            this.toolTip1.SetToolTip(this.chbSOCKB, resources.GetString("chbSOCKB.ToolTip"));
            this.chbSOCKB.UseVisualStyleBackColor = true;
            this.chbSOCKB.CheckedChanged += new System.EventHandler(this.chbSOCKB_CheckedChanged);
            // 
            // pnlSOCKB
            // 
            resources.ApplyResources(this.pnlSOCKB, "pnlSOCKB");
            this.pnlSOCKB.Controls.Add(this.cmbUDPB);
            this.pnlSOCKB.Controls.Add(this.label24);
            this.pnlSOCKB.Controls.Add(this.cmbUdpdatafromB);
            this.pnlSOCKB.Controls.Add(this.lblUdpdatafromB);
            this.pnlSOCKB.Controls.Add(this.txtRemotPortB);
            this.pnlSOCKB.Controls.Add(this.lblRemotPortB);
            this.pnlSOCKB.Controls.Add(this.txtTCshtimeB);
            this.pnlSOCKB.Controls.Add(this.lblTCshtimeB);
            this.pnlSOCKB.Controls.Add(this.cmbShortLinkB);
            this.pnlSOCKB.Controls.Add(this.lblSHORTlinkB);
            this.pnlSOCKB.Controls.Add(this.rdbtnUdpClientB);
            this.pnlSOCKB.Controls.Add(this.txtSockBLocalPort);
            this.pnlSOCKB.Controls.Add(this.txtServerIpB);
            this.pnlSOCKB.Controls.Add(this.lblServerIpB);
            this.pnlSOCKB.Controls.Add(this.lblLocalPortB);
            this.pnlSOCKB.Controls.Add(this.rdbtnTcpclientB);
            this.pnlSOCKB.Name = "pnlSOCKB";
            this.toolTip1.SetToolTip(this.pnlSOCKB, resources.GetString("pnlSOCKB.ToolTip"));
            // 
            // cmbUDPB
            // 
            resources.ApplyResources(this.cmbUDPB, "cmbUDPB");
            this.cmbUDPB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUDPB.FormattingEnabled = true;
            this.cmbUDPB.Items.AddRange(new object[] {
            resources.GetString("cmbUDPB.Items"),
            resources.GetString("cmbUDPB.Items1")});
            this.cmbUDPB.Name = "cmbUDPB";
            this.toolTip1.SetToolTip(this.cmbUDPB, resources.GetString("cmbUDPB.ToolTip"));
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            this.toolTip1.SetToolTip(this.label24, resources.GetString("label24.ToolTip"));
            // 
            // cmbUdpdatafromB
            // 
            resources.ApplyResources(this.cmbUdpdatafromB, "cmbUdpdatafromB");
            this.cmbUdpdatafromB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUdpdatafromB.FormattingEnabled = true;
            this.cmbUdpdatafromB.Items.AddRange(new object[] {
            resources.GetString("cmbUdpdatafromB.Items"),
            resources.GetString("cmbUdpdatafromB.Items1")});
            this.cmbUdpdatafromB.Name = "cmbUdpdatafromB";
            this.toolTip1.SetToolTip(this.cmbUdpdatafromB, resources.GetString("cmbUdpdatafromB.ToolTip"));
            // 
            // lblUdpdatafromB
            // 
            resources.ApplyResources(this.lblUdpdatafromB, "lblUdpdatafromB");
            this.lblUdpdatafromB.Name = "lblUdpdatafromB";
            this.toolTip1.SetToolTip(this.lblUdpdatafromB, resources.GetString("lblUdpdatafromB.ToolTip"));
            // 
            // txtRemotPortB
            // 
            resources.ApplyResources(this.txtRemotPortB, "txtRemotPortB");
            this.txtRemotPortB.Name = "txtRemotPortB";
            this.txtRemotPortB.ShortcutsEnabled = false;
            this.toolTip1.SetToolTip(this.txtRemotPortB, resources.GetString("txtRemotPortB.ToolTip"));
            this.txtRemotPortB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWakeup_KeyPress);
            this.txtRemotPortB.Validating += new System.ComponentModel.CancelEventHandler(this.txtRemotPortB_Validating);
            // 
            // lblRemotPortB
            // 
            resources.ApplyResources(this.lblRemotPortB, "lblRemotPortB");
            this.lblRemotPortB.Name = "lblRemotPortB";
            this.toolTip1.SetToolTip(this.lblRemotPortB, resources.GetString("lblRemotPortB.ToolTip"));
            // 
            // txtTCshtimeB
            // 
            resources.ApplyResources(this.txtTCshtimeB, "txtTCshtimeB");
            this.txtTCshtimeB.Name = "txtTCshtimeB";
            this.txtTCshtimeB.ShortcutsEnabled = false;
            this.toolTip1.SetToolTip(this.txtTCshtimeB, resources.GetString("txtTCshtimeB.ToolTip"));
            this.txtTCshtimeB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWakeup_KeyPress);
            this.txtTCshtimeB.Validating += new System.ComponentModel.CancelEventHandler(this.txtTCshtimeB_Validating);
            // 
            // lblTCshtimeB
            // 
            resources.ApplyResources(this.lblTCshtimeB, "lblTCshtimeB");
            this.lblTCshtimeB.Name = "lblTCshtimeB";
            this.toolTip1.SetToolTip(this.lblTCshtimeB, resources.GetString("lblTCshtimeB.ToolTip"));
            // 
            // cmbShortLinkB
            // 
            resources.ApplyResources(this.cmbShortLinkB, "cmbShortLinkB");
            this.cmbShortLinkB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShortLinkB.FormattingEnabled = true;
            this.cmbShortLinkB.Items.AddRange(new object[] {
            resources.GetString("cmbShortLinkB.Items"),
            resources.GetString("cmbShortLinkB.Items1")});
            this.cmbShortLinkB.Name = "cmbShortLinkB";
            this.toolTip1.SetToolTip(this.cmbShortLinkB, resources.GetString("cmbShortLinkB.ToolTip"));
            // 
            // lblSHORTlinkB
            // 
            resources.ApplyResources(this.lblSHORTlinkB, "lblSHORTlinkB");
            this.lblSHORTlinkB.Name = "lblSHORTlinkB";
            this.toolTip1.SetToolTip(this.lblSHORTlinkB, resources.GetString("lblSHORTlinkB.ToolTip"));
            // 
            // rdbtnUdpClientB
            // 
            resources.ApplyResources(this.rdbtnUdpClientB, "rdbtnUdpClientB");
            this.rdbtnUdpClientB.Name = "rdbtnUdpClientB";
            this.toolTip1.SetToolTip(this.rdbtnUdpClientB, resources.GetString("rdbtnUdpClientB.ToolTip"));
            this.rdbtnUdpClientB.UseVisualStyleBackColor = true;
            this.rdbtnUdpClientB.CheckedChanged += new System.EventHandler(this.rdbtnTcpclientB_CheckedChanged);
            // 
            // txtSockBLocalPort
            // 
            resources.ApplyResources(this.txtSockBLocalPort, "txtSockBLocalPort");
            this.txtSockBLocalPort.Name = "txtSockBLocalPort";
            this.txtSockBLocalPort.ShortcutsEnabled = false;
            this.toolTip1.SetToolTip(this.txtSockBLocalPort, resources.GetString("txtSockBLocalPort.ToolTip"));
            this.txtSockBLocalPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWakeup_KeyPress);
            this.txtSockBLocalPort.Validating += new System.ComponentModel.CancelEventHandler(this.txtSockBLocalPort_Validating);
            // 
            // txtServerIpB
            // 
            resources.ApplyResources(this.txtServerIpB, "txtServerIpB");
            this.txtServerIpB.Name = "txtServerIpB";
            this.toolTip1.SetToolTip(this.txtServerIpB, resources.GetString("txtServerIpB.ToolTip"));
            // 
            // lblServerIpB
            // 
            resources.ApplyResources(this.lblServerIpB, "lblServerIpB");
            this.lblServerIpB.Name = "lblServerIpB";
            this.toolTip1.SetToolTip(this.lblServerIpB, resources.GetString("lblServerIpB.ToolTip"));
            // 
            // lblLocalPortB
            // 
            resources.ApplyResources(this.lblLocalPortB, "lblLocalPortB");
            this.lblLocalPortB.Name = "lblLocalPortB";
            this.toolTip1.SetToolTip(this.lblLocalPortB, resources.GetString("lblLocalPortB.ToolTip"));
            // 
            // rdbtnTcpclientB
            // 
            resources.ApplyResources(this.rdbtnTcpclientB, "rdbtnTcpclientB");
            this.rdbtnTcpclientB.Name = "rdbtnTcpclientB";
            this.toolTip1.SetToolTip(this.rdbtnTcpclientB, resources.GetString("rdbtnTcpclientB.ToolTip"));
            this.rdbtnTcpclientB.UseVisualStyleBackColor = true;
            this.rdbtnTcpclientB.CheckedChanged += new System.EventHandler(this.rdbtnTcpclientB_CheckedChanged);
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackColor = System.Drawing.SystemColors.HighlightText;
            this.groupBox3.Controls.Add(this.pnlNet);
            this.groupBox3.Controls.Add(this.pnlCANH);
            this.groupBox3.Controls.Add(this.cmbHeartbeatEn);
            this.groupBox3.Controls.Add(this.lblHeartbeatEn);
            this.groupBox3.Controls.Add(this.lblHeartbeat);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox3, resources.GetString("groupBox3.ToolTip"));
            // 
            // pnlNet
            // 
            resources.ApplyResources(this.pnlNet, "pnlNet");
            this.pnlNet.Controls.Add(this.txtHeartbeatData);
            this.pnlNet.Controls.Add(this.label16);
            this.pnlNet.Controls.Add(this.txtHeartbeatTime);
            this.pnlNet.Controls.Add(this.cmbHeartbeatDtType);
            this.pnlNet.Controls.Add(this.lblHeartbeatDtType);
            this.pnlNet.Controls.Add(this.lblHeartbeatData);
            this.pnlNet.Controls.Add(this.lblHeartbeatTime);
            this.pnlNet.Name = "pnlNet";
            this.toolTip1.SetToolTip(this.pnlNet, resources.GetString("pnlNet.ToolTip"));
            // 
            // txtHeartbeatData
            // 
            resources.ApplyResources(this.txtHeartbeatData, "txtHeartbeatData");
            this.txtHeartbeatData.Name = "txtHeartbeatData";
            this.txtHeartbeatData.ShortcutsEnabled = false;
            this.toolTip1.SetToolTip(this.txtHeartbeatData, resources.GetString("txtHeartbeatData.ToolTip"));
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            this.toolTip1.SetToolTip(this.label16, resources.GetString("label16.ToolTip"));
            // 
            // txtHeartbeatTime
            // 
            resources.ApplyResources(this.txtHeartbeatTime, "txtHeartbeatTime");
            this.txtHeartbeatTime.Name = "txtHeartbeatTime";
            this.txtHeartbeatTime.ShortcutsEnabled = false;
            this.toolTip1.SetToolTip(this.txtHeartbeatTime, resources.GetString("txtHeartbeatTime.ToolTip"));
            this.txtHeartbeatTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWakeup_KeyPress);
            this.txtHeartbeatTime.Validating += new System.ComponentModel.CancelEventHandler(this.txtHeartbeatTime_Validating);
            // 
            // cmbHeartbeatDtType
            // 
            resources.ApplyResources(this.cmbHeartbeatDtType, "cmbHeartbeatDtType");
            this.cmbHeartbeatDtType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHeartbeatDtType.FormattingEnabled = true;
            this.cmbHeartbeatDtType.Items.AddRange(new object[] {
            resources.GetString("cmbHeartbeatDtType.Items"),
            resources.GetString("cmbHeartbeatDtType.Items1")});
            this.cmbHeartbeatDtType.Name = "cmbHeartbeatDtType";
            this.toolTip1.SetToolTip(this.cmbHeartbeatDtType, resources.GetString("cmbHeartbeatDtType.ToolTip"));
            this.cmbHeartbeatDtType.SelectedIndexChanged += new System.EventHandler(this.cmbHeartbeatDtType_SelectedIndexChanged);
            // 
            // lblHeartbeatDtType
            // 
            resources.ApplyResources(this.lblHeartbeatDtType, "lblHeartbeatDtType");
            this.lblHeartbeatDtType.Name = "lblHeartbeatDtType";
            this.toolTip1.SetToolTip(this.lblHeartbeatDtType, resources.GetString("lblHeartbeatDtType.ToolTip"));
            // 
            // lblHeartbeatData
            // 
            resources.ApplyResources(this.lblHeartbeatData, "lblHeartbeatData");
            this.lblHeartbeatData.Name = "lblHeartbeatData";
            this.toolTip1.SetToolTip(this.lblHeartbeatData, resources.GetString("lblHeartbeatData.ToolTip"));
            // 
            // lblHeartbeatTime
            // 
            resources.ApplyResources(this.lblHeartbeatTime, "lblHeartbeatTime");
            this.lblHeartbeatTime.Name = "lblHeartbeatTime";
            this.toolTip1.SetToolTip(this.lblHeartbeatTime, resources.GetString("lblHeartbeatTime.ToolTip"));
            // 
            // pnlCANH
            // 
            resources.ApplyResources(this.pnlCANH, "pnlCANH");
            this.pnlCANH.Controls.Add(this.label18);
            this.pnlCANH.Controls.Add(this.txtHeartbeatCAN);
            this.pnlCANH.Controls.Add(this.label20);
            this.pnlCANH.Controls.Add(this.cmbHeartFrameType);
            this.pnlCANH.Controls.Add(this.txtHeartFrameID);
            this.pnlCANH.Controls.Add(this.lblHeartFrame);
            this.pnlCANH.Controls.Add(this.txtHeartFrameData);
            this.pnlCANH.Controls.Add(this.cmbHeartFrame);
            this.pnlCANH.Controls.Add(this.lblHeartFrameType);
            this.pnlCANH.Controls.Add(this.lblHeartFrameID);
            this.pnlCANH.Controls.Add(this.lblHeartFrameData);
            this.pnlCANH.Name = "pnlCANH";
            this.toolTip1.SetToolTip(this.pnlCANH, resources.GetString("pnlCANH.ToolTip"));
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            this.toolTip1.SetToolTip(this.label18, resources.GetString("label18.ToolTip"));
            // 
            // txtHeartbeatCAN
            // 
            resources.ApplyResources(this.txtHeartbeatCAN, "txtHeartbeatCAN");
            this.txtHeartbeatCAN.Name = "txtHeartbeatCAN";
            this.txtHeartbeatCAN.ShortcutsEnabled = false;
            this.toolTip1.SetToolTip(this.txtHeartbeatCAN, resources.GetString("txtHeartbeatCAN.ToolTip"));
            this.txtHeartbeatCAN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWakeup_KeyPress);
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            this.toolTip1.SetToolTip(this.label20, resources.GetString("label20.ToolTip"));
            // 
            // cmbHeartFrameType
            // 
            resources.ApplyResources(this.cmbHeartFrameType, "cmbHeartFrameType");
            this.cmbHeartFrameType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHeartFrameType.FormattingEnabled = true;
            this.cmbHeartFrameType.Items.AddRange(new object[] {
            resources.GetString("cmbHeartFrameType.Items"),
            resources.GetString("cmbHeartFrameType.Items1")});
            this.cmbHeartFrameType.Name = "cmbHeartFrameType";
            this.toolTip1.SetToolTip(this.cmbHeartFrameType, resources.GetString("cmbHeartFrameType.ToolTip"));
            // 
            // txtHeartFrameID
            // 
            resources.ApplyResources(this.txtHeartFrameID, "txtHeartFrameID");
            this.txtHeartFrameID.Name = "txtHeartFrameID";
            this.txtHeartFrameID.ShortcutsEnabled = false;
            this.toolTip1.SetToolTip(this.txtHeartFrameID, resources.GetString("txtHeartFrameID.ToolTip"));
            this.txtHeartFrameID.Validating += new System.ComponentModel.CancelEventHandler(this.txtHeartFrameID_Validating);
            // 
            // lblHeartFrame
            // 
            resources.ApplyResources(this.lblHeartFrame, "lblHeartFrame");
            this.lblHeartFrame.Name = "lblHeartFrame";
            this.toolTip1.SetToolTip(this.lblHeartFrame, resources.GetString("lblHeartFrame.ToolTip"));
            // 
            // txtHeartFrameData
            // 
            resources.ApplyResources(this.txtHeartFrameData, "txtHeartFrameData");
            this.txtHeartFrameData.Name = "txtHeartFrameData";
            this.txtHeartFrameData.ShortcutsEnabled = false;
            this.toolTip1.SetToolTip(this.txtHeartFrameData, resources.GetString("txtHeartFrameData.ToolTip"));
            // 
            // cmbHeartFrame
            // 
            resources.ApplyResources(this.cmbHeartFrame, "cmbHeartFrame");
            this.cmbHeartFrame.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHeartFrame.FormattingEnabled = true;
            this.cmbHeartFrame.Items.AddRange(new object[] {
            resources.GetString("cmbHeartFrame.Items"),
            resources.GetString("cmbHeartFrame.Items1")});
            this.cmbHeartFrame.Name = "cmbHeartFrame";
            this.toolTip1.SetToolTip(this.cmbHeartFrame, resources.GetString("cmbHeartFrame.ToolTip"));
            // 
            // lblHeartFrameType
            // 
            resources.ApplyResources(this.lblHeartFrameType, "lblHeartFrameType");
            this.lblHeartFrameType.Name = "lblHeartFrameType";
            this.toolTip1.SetToolTip(this.lblHeartFrameType, resources.GetString("lblHeartFrameType.ToolTip"));
            // 
            // lblHeartFrameID
            // 
            resources.ApplyResources(this.lblHeartFrameID, "lblHeartFrameID");
            this.lblHeartFrameID.Name = "lblHeartFrameID";
            this.toolTip1.SetToolTip(this.lblHeartFrameID, resources.GetString("lblHeartFrameID.ToolTip"));
            // 
            // lblHeartFrameData
            // 
            resources.ApplyResources(this.lblHeartFrameData, "lblHeartFrameData");
            this.lblHeartFrameData.Name = "lblHeartFrameData";
            this.toolTip1.SetToolTip(this.lblHeartFrameData, resources.GetString("lblHeartFrameData.ToolTip"));
            // 
            // cmbHeartbeatEn
            // 
            resources.ApplyResources(this.cmbHeartbeatEn, "cmbHeartbeatEn");
            this.cmbHeartbeatEn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHeartbeatEn.FormattingEnabled = true;
            this.cmbHeartbeatEn.Items.AddRange(new object[] {
            resources.GetString("cmbHeartbeatEn.Items"),
            resources.GetString("cmbHeartbeatEn.Items1"),
            resources.GetString("cmbHeartbeatEn.Items2"),
            resources.GetString("cmbHeartbeatEn.Items3")});
            this.cmbHeartbeatEn.Name = "cmbHeartbeatEn";
            this.toolTip1.SetToolTip(this.cmbHeartbeatEn, resources.GetString("cmbHeartbeatEn.ToolTip"));
            this.cmbHeartbeatEn.SelectedIndexChanged += new System.EventHandler(this.cmbHeartbeatEn_SelectedIndexChanged);
            // 
            // lblHeartbeatEn
            // 
            resources.ApplyResources(this.lblHeartbeatEn, "lblHeartbeatEn");
            this.lblHeartbeatEn.Name = "lblHeartbeatEn";
            this.toolTip1.SetToolTip(this.lblHeartbeatEn, resources.GetString("lblHeartbeatEn.ToolTip"));
            // 
            // lblHeartbeat
            // 
            resources.ApplyResources(this.lblHeartbeat, "lblHeartbeat");
            this.lblHeartbeat.Name = "lblHeartbeat";
            this.toolTip1.SetToolTip(this.lblHeartbeat, resources.GetString("lblHeartbeat.ToolTip"));
            // 
            // groupBox6
            // 
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.BackColor = System.Drawing.SystemColors.MenuBar;
            this.groupBox6.Controls.Add(this.cmbRegisterSend);
            this.groupBox6.Controls.Add(this.txtRegisterDt);
            this.groupBox6.Controls.Add(this.cmbRegisterType);
            this.groupBox6.Controls.Add(this.lblRegisterType);
            this.groupBox6.Controls.Add(this.lblRegisterDt);
            this.groupBox6.Controls.Add(this.lblRegisterSend);
            this.groupBox6.Controls.Add(this.cmbRegisterEn);
            this.groupBox6.Controls.Add(this.lblRegisterEn);
            this.groupBox6.Controls.Add(this.lblRegister);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox6, resources.GetString("groupBox6.ToolTip"));
            // 
            // cmbRegisterSend
            // 
            resources.ApplyResources(this.cmbRegisterSend, "cmbRegisterSend");
            this.cmbRegisterSend.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRegisterSend.FormattingEnabled = true;
            this.cmbRegisterSend.Items.AddRange(new object[] {
            resources.GetString("cmbRegisterSend.Items"),
            resources.GetString("cmbRegisterSend.Items1"),
            resources.GetString("cmbRegisterSend.Items2")});
            this.cmbRegisterSend.Name = "cmbRegisterSend";
            this.toolTip1.SetToolTip(this.cmbRegisterSend, resources.GetString("cmbRegisterSend.ToolTip"));
            // 
            // txtRegisterDt
            // 
            resources.ApplyResources(this.txtRegisterDt, "txtRegisterDt");
            this.txtRegisterDt.Name = "txtRegisterDt";
            this.txtRegisterDt.ShortcutsEnabled = false;
            this.toolTip1.SetToolTip(this.txtRegisterDt, resources.GetString("txtRegisterDt.ToolTip"));
            // 
            // cmbRegisterType
            // 
            resources.ApplyResources(this.cmbRegisterType, "cmbRegisterType");
            this.cmbRegisterType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRegisterType.FormattingEnabled = true;
            this.cmbRegisterType.Items.AddRange(new object[] {
            resources.GetString("cmbRegisterType.Items"),
            resources.GetString("cmbRegisterType.Items1")});
            this.cmbRegisterType.Name = "cmbRegisterType";
            this.toolTip1.SetToolTip(this.cmbRegisterType, resources.GetString("cmbRegisterType.ToolTip"));
            this.cmbRegisterType.SelectedIndexChanged += new System.EventHandler(this.cmbRegisterType_SelectedIndexChanged);
            // 
            // lblRegisterType
            // 
            resources.ApplyResources(this.lblRegisterType, "lblRegisterType");
            this.lblRegisterType.Name = "lblRegisterType";
            this.toolTip1.SetToolTip(this.lblRegisterType, resources.GetString("lblRegisterType.ToolTip"));
            // 
            // lblRegisterDt
            // 
            resources.ApplyResources(this.lblRegisterDt, "lblRegisterDt");
            this.lblRegisterDt.Name = "lblRegisterDt";
            this.toolTip1.SetToolTip(this.lblRegisterDt, resources.GetString("lblRegisterDt.ToolTip"));
            // 
            // lblRegisterSend
            // 
            resources.ApplyResources(this.lblRegisterSend, "lblRegisterSend");
            this.lblRegisterSend.Name = "lblRegisterSend";
            this.toolTip1.SetToolTip(this.lblRegisterSend, resources.GetString("lblRegisterSend.ToolTip"));
            // 
            // cmbRegisterEn
            // 
            resources.ApplyResources(this.cmbRegisterEn, "cmbRegisterEn");
            this.cmbRegisterEn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRegisterEn.FormattingEnabled = true;
            this.cmbRegisterEn.Items.AddRange(new object[] {
            resources.GetString("cmbRegisterEn.Items"),
            resources.GetString("cmbRegisterEn.Items1"),
            resources.GetString("cmbRegisterEn.Items2")});
            this.cmbRegisterEn.Name = "cmbRegisterEn";
            this.toolTip1.SetToolTip(this.cmbRegisterEn, resources.GetString("cmbRegisterEn.ToolTip"));
            this.cmbRegisterEn.SelectedIndexChanged += new System.EventHandler(this.cmbRegisterEn_SelectedIndexChanged);
            // 
            // lblRegisterEn
            // 
            resources.ApplyResources(this.lblRegisterEn, "lblRegisterEn");
            this.lblRegisterEn.Name = "lblRegisterEn";
            this.toolTip1.SetToolTip(this.lblRegisterEn, resources.GetString("lblRegisterEn.ToolTip"));
            // 
            // lblRegister
            // 
            resources.ApplyResources(this.lblRegister, "lblRegister");
            this.lblRegister.Name = "lblRegister";
            this.toolTip1.SetToolTip(this.lblRegister, resources.GetString("lblRegister.ToolTip"));
            // 
            // groupBox7
            // 
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.BackColor = System.Drawing.SystemColors.HighlightText;
            this.groupBox7.Controls.Add(this.rbLoop);
            this.groupBox7.Controls.Add(this.rbNormal);
            this.groupBox7.Controls.Add(this.rbListen);
            this.groupBox7.Controls.Add(this.label27);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox7, resources.GetString("groupBox7.ToolTip"));
            // 
            // rbLoop
            // 
            resources.ApplyResources(this.rbLoop, "rbLoop");
            this.rbLoop.Name = "rbLoop";
            this.toolTip1.SetToolTip(this.rbLoop, resources.GetString("rbLoop.ToolTip"));
            this.rbLoop.UseVisualStyleBackColor = true;
            // 
            // rbNormal
            // 
            resources.ApplyResources(this.rbNormal, "rbNormal");
            this.rbNormal.Checked = true;
            this.rbNormal.Name = "rbNormal";
            this.rbNormal.TabStop = true;
            this.toolTip1.SetToolTip(this.rbNormal, resources.GetString("rbNormal.ToolTip"));
            this.rbNormal.UseVisualStyleBackColor = true;
            // 
            // rbListen
            // 
            resources.ApplyResources(this.rbListen, "rbListen");
            this.rbListen.Name = "rbListen";
            this.toolTip1.SetToolTip(this.rbListen, resources.GetString("rbListen.ToolTip"));
            this.rbListen.UseVisualStyleBackColor = true;
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            this.toolTip1.SetToolTip(this.label27, resources.GetString("label27.ToolTip"));
            // 
            // groupBox8
            // 
            resources.ApplyResources(this.groupBox8, "groupBox8");
            this.groupBox8.BackColor = System.Drawing.SystemColors.MenuBar;
            this.groupBox8.Controls.Add(this.label4);
            this.groupBox8.Controls.Add(this.txtPackLenth);
            this.groupBox8.Controls.Add(this.lblPackLenth);
            this.groupBox8.Controls.Add(this.label19);
            this.groupBox8.Controls.Add(this.txtPackTime);
            this.groupBox8.Controls.Add(this.lblPackTime);
            this.groupBox8.Controls.Add(this.label29);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox8, resources.GetString("groupBox8.ToolTip"));
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.toolTip1.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            // 
            // txtPackLenth
            // 
            resources.ApplyResources(this.txtPackLenth, "txtPackLenth");
            this.txtPackLenth.Name = "txtPackLenth";
            this.toolTip1.SetToolTip(this.txtPackLenth, resources.GetString("txtPackLenth.ToolTip"));
            this.txtPackLenth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWakeup_KeyPress);
            this.txtPackLenth.Validating += new System.ComponentModel.CancelEventHandler(this.txtPackLenth_Validating);
            // 
            // lblPackLenth
            // 
            resources.ApplyResources(this.lblPackLenth, "lblPackLenth");
            this.lblPackLenth.Name = "lblPackLenth";
            this.toolTip1.SetToolTip(this.lblPackLenth, resources.GetString("lblPackLenth.ToolTip"));
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            this.toolTip1.SetToolTip(this.label19, resources.GetString("label19.ToolTip"));
            // 
            // txtPackTime
            // 
            resources.ApplyResources(this.txtPackTime, "txtPackTime");
            this.txtPackTime.Name = "txtPackTime";
            this.toolTip1.SetToolTip(this.txtPackTime, resources.GetString("txtPackTime.ToolTip"));
            this.txtPackTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWakeup_KeyPress);
            this.txtPackTime.Validating += new System.ComponentModel.CancelEventHandler(this.txtPackTime_Validating);
            // 
            // lblPackTime
            // 
            resources.ApplyResources(this.lblPackTime, "lblPackTime");
            this.lblPackTime.Name = "lblPackTime";
            this.toolTip1.SetToolTip(this.lblPackTime, resources.GetString("lblPackTime.ToolTip"));
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            this.toolTip1.SetToolTip(this.label29, resources.GetString("label29.ToolTip"));
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackColor = System.Drawing.SystemColors.HighlightText;
            this.groupBox2.Controls.Add(this.lblRCTIM);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.txtsearhport);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.txtRCTIM);
            this.groupBox2.Controls.Add(this.txtKeyWord);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.txtRSTIM);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.rbY);
            this.groupBox2.Controls.Add(this.rbN);
            this.groupBox2.Controls.Add(this.lblCache);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
            // 
            // lblRCTIM
            // 
            resources.ApplyResources(this.lblRCTIM, "lblRCTIM");
            this.lblRCTIM.Name = "lblRCTIM";
            this.toolTip1.SetToolTip(this.lblRCTIM, resources.GetString("lblRCTIM.ToolTip"));
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            this.toolTip1.SetToolTip(this.label13, resources.GetString("label13.ToolTip"));
            // 
            // txtsearhport
            // 
            resources.ApplyResources(this.txtsearhport, "txtsearhport");
            this.txtsearhport.Name = "txtsearhport";
            this.toolTip1.SetToolTip(this.txtsearhport, resources.GetString("txtsearhport.ToolTip"));
            this.txtsearhport.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWakeup_KeyPress);
            this.txtsearhport.Validating += new System.ComponentModel.CancelEventHandler(this.txtsearhport_Validating);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            this.toolTip1.SetToolTip(this.label15, resources.GetString("label15.ToolTip"));
            // 
            // txtRCTIM
            // 
            resources.ApplyResources(this.txtRCTIM, "txtRCTIM");
            this.txtRCTIM.Name = "txtRCTIM";
            this.txtRCTIM.ShortcutsEnabled = false;
            this.toolTip1.SetToolTip(this.txtRCTIM, resources.GetString("txtRCTIM.ToolTip"));
            this.txtRCTIM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWakeup_KeyPress);
            // 
            // txtKeyWord
            // 
            resources.ApplyResources(this.txtKeyWord, "txtKeyWord");
            this.txtKeyWord.Name = "txtKeyWord";
            this.toolTip1.SetToolTip(this.txtKeyWord, resources.GetString("txtKeyWord.ToolTip"));
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            this.toolTip1.SetToolTip(this.label17, resources.GetString("label17.ToolTip"));
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            this.toolTip1.SetToolTip(this.label10, resources.GetString("label10.ToolTip"));
            // 
            // txtRSTIM
            // 
            resources.ApplyResources(this.txtRSTIM, "txtRSTIM");
            this.txtRSTIM.Name = "txtRSTIM";
            this.toolTip1.SetToolTip(this.txtRSTIM, resources.GetString("txtRSTIM.ToolTip"));
            this.txtRSTIM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWakeup_KeyPress);
            this.txtRSTIM.Validating += new System.ComponentModel.CancelEventHandler(this.txtRSTIM_Validating);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            this.toolTip1.SetToolTip(this.label12, resources.GetString("label12.ToolTip"));
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            this.toolTip1.SetToolTip(this.label9, resources.GetString("label9.ToolTip"));
            // 
            // rbY
            // 
            resources.ApplyResources(this.rbY, "rbY");
            this.rbY.Name = "rbY";
            this.toolTip1.SetToolTip(this.rbY, resources.GetString("rbY.ToolTip"));
            this.rbY.UseVisualStyleBackColor = true;
            // 
            // rbN
            // 
            resources.ApplyResources(this.rbN, "rbN");
            this.rbN.Checked = true;
            this.rbN.Name = "rbN";
            this.rbN.TabStop = true;
            this.toolTip1.SetToolTip(this.rbN, resources.GetString("rbN.ToolTip"));
            this.rbN.UseVisualStyleBackColor = true;
            // 
            // lblCache
            // 
            resources.ApplyResources(this.lblCache, "lblCache");
            this.lblCache.Name = "lblCache";
            this.toolTip1.SetToolTip(this.lblCache, resources.GetString("lblCache.ToolTip"));
            // 
            // tb_modbus
            // 
            resources.ApplyResources(this.tb_modbus, "tb_modbus");
            this.tb_modbus.Controls.Add(this.fl_modbus);
            this.tb_modbus.Name = "tb_modbus";
            this.toolTip1.SetToolTip(this.tb_modbus, resources.GetString("tb_modbus.ToolTip"));
            this.tb_modbus.UseVisualStyleBackColor = true;
            // 
            // fl_modbus
            // 
            resources.ApplyResources(this.fl_modbus, "fl_modbus");
            this.fl_modbus.BackColor = System.Drawing.SystemColors.HighlightText;
            this.fl_modbus.Controls.Add(this.groupBox10);
            this.fl_modbus.Controls.Add(this.groupBox11);
            this.fl_modbus.Name = "fl_modbus";
            this.toolTip1.SetToolTip(this.fl_modbus, resources.GetString("fl_modbus.ToolTip"));
            // 
            // groupBox10
            // 
            resources.ApplyResources(this.groupBox10, "groupBox10");
            this.groupBox10.BackColor = System.Drawing.SystemColors.HighlightText;
            this.groupBox10.Controls.Add(this.lblmodbusInfo);
            this.groupBox10.Controls.Add(this.cmbMDBSMOD);
            this.groupBox10.Controls.Add(this.lblMDBSMOD);
            this.groupBox10.Controls.Add(this.rbMDBSENOFF);
            this.groupBox10.Controls.Add(this.rbMDBSENON);
            this.groupBox10.Controls.Add(this.lblMDBSEN);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox10, resources.GetString("groupBox10.ToolTip"));
            // 
            // lblmodbusInfo
            // 
            resources.ApplyResources(this.lblmodbusInfo, "lblmodbusInfo");
            this.lblmodbusInfo.ForeColor = System.Drawing.Color.Red;
            this.lblmodbusInfo.Name = "lblmodbusInfo";
            this.toolTip1.SetToolTip(this.lblmodbusInfo, resources.GetString("lblmodbusInfo.ToolTip"));
            // 
            // cmbMDBSMOD
            // 
            resources.ApplyResources(this.cmbMDBSMOD, "cmbMDBSMOD");
            this.cmbMDBSMOD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMDBSMOD.FormattingEnabled = true;
            this.cmbMDBSMOD.Items.AddRange(new object[] {
            resources.GetString("cmbMDBSMOD.Items"),
            resources.GetString("cmbMDBSMOD.Items1"),
            resources.GetString("cmbMDBSMOD.Items2"),
            resources.GetString("cmbMDBSMOD.Items3"),
            resources.GetString("cmbMDBSMOD.Items4"),
            resources.GetString("cmbMDBSMOD.Items5"),
            resources.GetString("cmbMDBSMOD.Items6"),
            resources.GetString("cmbMDBSMOD.Items7")});
            this.cmbMDBSMOD.Name = "cmbMDBSMOD";
            this.toolTip1.SetToolTip(this.cmbMDBSMOD, resources.GetString("cmbMDBSMOD.ToolTip"));
            // 
            // lblMDBSMOD
            // 
            resources.ApplyResources(this.lblMDBSMOD, "lblMDBSMOD");
            this.lblMDBSMOD.Name = "lblMDBSMOD";
            this.toolTip1.SetToolTip(this.lblMDBSMOD, resources.GetString("lblMDBSMOD.ToolTip"));
            // 
            // rbMDBSENOFF
            // 
            resources.ApplyResources(this.rbMDBSENOFF, "rbMDBSENOFF");
            this.rbMDBSENOFF.Name = "rbMDBSENOFF";
            this.toolTip1.SetToolTip(this.rbMDBSENOFF, resources.GetString("rbMDBSENOFF.ToolTip"));
            this.rbMDBSENOFF.UseVisualStyleBackColor = true;
            this.rbMDBSENOFF.CheckedChanged += new System.EventHandler(this.rbMDBSENOFF_CheckedChanged);
            // 
            // rbMDBSENON
            // 
            resources.ApplyResources(this.rbMDBSENON, "rbMDBSENON");
            this.rbMDBSENON.Checked = true;
            this.rbMDBSENON.Name = "rbMDBSENON";
            this.rbMDBSENON.TabStop = true;
            this.toolTip1.SetToolTip(this.rbMDBSENON, resources.GetString("rbMDBSENON.ToolTip"));
            this.rbMDBSENON.UseVisualStyleBackColor = true;
            this.rbMDBSENON.CheckedChanged += new System.EventHandler(this.rbMDBSENOFF_CheckedChanged);
            // 
            // lblMDBSEN
            // 
            resources.ApplyResources(this.lblMDBSEN, "lblMDBSEN");
            this.lblMDBSEN.Name = "lblMDBSEN";
            this.toolTip1.SetToolTip(this.lblMDBSEN, resources.GetString("lblMDBSEN.ToolTip"));
            // 
            // groupBox11
            // 
            resources.ApplyResources(this.groupBox11, "groupBox11");
            this.groupBox11.Controls.Add(this.panel2);
            this.groupBox11.Controls.Add(this.panel1);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox11, resources.GetString("groupBox11.ToolTip"));
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.tabReport);
            this.panel2.Name = "panel2";
            this.toolTip1.SetToolTip(this.panel2, resources.GetString("panel2.ToolTip"));
            // 
            // tabReport
            // 
            resources.ApplyResources(this.tabReport, "tabReport");
            this.tabReport.Controls.Add(this.tabSend);
            this.tabReport.Controls.Add(this.tabRcv);
            this.tabReport.Multiline = true;
            this.tabReport.Name = "tabReport";
            this.tabReport.SelectedIndex = 0;
            this.tabReport.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.toolTip1.SetToolTip(this.tabReport, resources.GetString("tabReport.ToolTip"));
            // 
            // tabSend
            // 
            resources.ApplyResources(this.tabSend, "tabSend");
            this.tabSend.Controls.Add(this.splitContainer1);
            this.tabSend.Name = "tabSend";
            this.toolTip1.SetToolTip(this.tabSend, resources.GetString("tabSend.ToolTip"));
            this.tabSend.UseVisualStyleBackColor = true;
            // 
            // tabRcv
            // 
            resources.ApplyResources(this.tabRcv, "tabRcv");
            this.tabRcv.Controls.Add(this.splitContainer2);
            this.tabRcv.Name = "tabRcv";
            this.toolTip1.SetToolTip(this.tabRcv, resources.GetString("tabRcv.ToolTip"));
            this.tabRcv.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.btnDeleteAll);
            this.panel1.Controls.Add(this.btnModbusSet);
            this.panel1.Controls.Add(this.btnModbusQuery);
            this.panel1.Controls.Add(this.btnModbusExport);
            this.panel1.Controls.Add(this.btnModbusImport);
            this.panel1.Controls.Add(this.btnAddVar);
            this.panel1.Controls.Add(this.btnAddReport);
            this.panel1.Name = "panel1";
            this.toolTip1.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip"));
            // 
            // btnDeleteAll
            // 
            resources.ApplyResources(this.btnDeleteAll, "btnDeleteAll");
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.toolTip1.SetToolTip(this.btnDeleteAll, resources.GetString("btnDeleteAll.ToolTip"));
            this.btnDeleteAll.UseVisualStyleBackColor = true;
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            // 
            // btnModbusSet
            // 
            resources.ApplyResources(this.btnModbusSet, "btnModbusSet");
            this.btnModbusSet.Name = "btnModbusSet";
            this.toolTip1.SetToolTip(this.btnModbusSet, resources.GetString("btnModbusSet.ToolTip"));
            this.btnModbusSet.UseVisualStyleBackColor = true;
            this.btnModbusSet.Click += new System.EventHandler(this.btnModbusSet_Click);
            // 
            // btnModbusQuery
            // 
            resources.ApplyResources(this.btnModbusQuery, "btnModbusQuery");
            this.btnModbusQuery.Name = "btnModbusQuery";
            this.toolTip1.SetToolTip(this.btnModbusQuery, resources.GetString("btnModbusQuery.ToolTip"));
            this.btnModbusQuery.UseVisualStyleBackColor = true;
            this.btnModbusQuery.Click += new System.EventHandler(this.btnModbusQuery_Click);
            // 
            // btnModbusExport
            // 
            resources.ApplyResources(this.btnModbusExport, "btnModbusExport");
            this.btnModbusExport.Name = "btnModbusExport";
            this.toolTip1.SetToolTip(this.btnModbusExport, resources.GetString("btnModbusExport.ToolTip"));
            this.btnModbusExport.UseVisualStyleBackColor = true;
            this.btnModbusExport.Click += new System.EventHandler(this.btnModbusExport_Click);
            // 
            // btnModbusImport
            // 
            resources.ApplyResources(this.btnModbusImport, "btnModbusImport");
            this.btnModbusImport.Name = "btnModbusImport";
            this.toolTip1.SetToolTip(this.btnModbusImport, resources.GetString("btnModbusImport.ToolTip"));
            this.btnModbusImport.UseVisualStyleBackColor = true;
            this.btnModbusImport.Click += new System.EventHandler(this.btnModbusImport_Click);
            // 
            // btnAddVar
            // 
            resources.ApplyResources(this.btnAddVar, "btnAddVar");
            this.btnAddVar.Name = "btnAddVar";
            this.toolTip1.SetToolTip(this.btnAddVar, resources.GetString("btnAddVar.ToolTip"));
            this.btnAddVar.UseVisualStyleBackColor = true;
            this.btnAddVar.Click += new System.EventHandler(this.btnAddVar_Click);
            // 
            // btnAddReport
            // 
            resources.ApplyResources(this.btnAddReport, "btnAddReport");
            this.btnAddReport.Name = "btnAddReport";
            this.toolTip1.SetToolTip(this.btnAddReport, resources.GetString("btnAddReport.ToolTip"));
            this.btnAddReport.UseVisualStyleBackColor = true;
            this.btnAddReport.Click += new System.EventHandler(this.btnAddReport_Click);
            // 
            // dgv_devices
            // 
            resources.ApplyResources(this.dgv_devices, "dgv_devices");
            this.dgv_devices.AllowUserToAddRows = false;
            this.dgv_devices.AllowUserToDeleteRows = false;
            this.dgv_devices.AllowUserToResizeRows = false;
            this.dgv_devices.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_devices.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgv_devices.BackgroundColor = System.Drawing.Color.White;
            this.dgv_devices.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_devices.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_devices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.deviceIP,
            this.DeviceName,
            this.MacAddr,
            this.Version,
            this.colNetCard});
            this.dgv_devices.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgv_devices.MultiSelect = false;
            this.dgv_devices.Name = "dgv_devices";
            this.dgv_devices.ReadOnly = true;
            this.dgv_devices.RowHeadersVisible = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgv_devices.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_devices.RowTemplate.Height = 25;
            this.dgv_devices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_devices.ShowEditingIcon = false;
            this.toolTip1.SetToolTip(this.dgv_devices, resources.GetString("dgv_devices.ToolTip"));
            this.dgv_devices.VirtualMode = true;
            this.dgv_devices.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_devices_CellMouseUp);
            // 
            // deviceIP
            // 
            this.deviceIP.DataPropertyName = "deviceIP";
            this.deviceIP.FillWeight = 129.1641F;
            resources.ApplyResources(this.deviceIP, "deviceIP");
            this.deviceIP.Name = "deviceIP";
            this.deviceIP.ReadOnly = true;
            // 
            // DeviceName
            // 
            this.DeviceName.DataPropertyName = "DeviceName";
            this.DeviceName.FillWeight = 122.6222F;
            resources.ApplyResources(this.DeviceName, "DeviceName");
            this.DeviceName.Name = "DeviceName";
            this.DeviceName.ReadOnly = true;
            // 
            // MacAddr
            // 
            this.MacAddr.DataPropertyName = "MacAddr";
            this.MacAddr.FillWeight = 143.1472F;
            resources.ApplyResources(this.MacAddr, "MacAddr");
            this.MacAddr.Name = "MacAddr";
            this.MacAddr.ReadOnly = true;
            // 
            // Version
            // 
            this.Version.DataPropertyName = "Version";
            this.Version.FillWeight = 75.06647F;
            resources.ApplyResources(this.Version, "Version");
            this.Version.Name = "Version";
            this.Version.ReadOnly = true;
            // 
            // colNetCard
            // 
            resources.ApplyResources(this.colNetCard, "colNetCard");
            this.colNetCard.Name = "colNetCard";
            this.colNetCard.ReadOnly = true;
            this.colNetCard.Text = "打开";
            this.colNetCard.UseColumnTextForButtonValue = true;
            // 
            // tmrSendTimer
            // 
            this.tmrSendTimer.Interval = 6000;
            this.tmrSendTimer.Tick += new System.EventHandler(this.tmrSendTimer_Tick);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 0;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.tabConn);
            this.Controls.Add(this.dgv_devices);
            this.Name = "CAN518Panel";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.LG210PanelNew_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SendmasterDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SenddetailDataGridView)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RcvmasterDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RcvdetailDataGridView)).EndInit();
            this.tabConn.ResumeLayout(false);
            this.tbInfoAll.ResumeLayout(false);
            this.tbInfoAll.PerformLayout();
            this.fl_InfoAll.ResumeLayout(false);
            this.gbGateWayInfo.ResumeLayout(false);
            this.gbGateWayInfo.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tb_InterfaceSet.ResumeLayout(false);
            this.fl_InterfaceSet.ResumeLayout(false);
            this.gbCANParams.ResumeLayout(false);
            this.gbCANParams.PerformLayout();
            this.pnlCAN.ResumeLayout(false);
            this.pnlCAN.PerformLayout();
            this.pnlCANBAUD.ResumeLayout(false);
            this.pnlCANBAUD.PerformLayout();
            this.pnlCANFD.ResumeLayout(false);
            this.pnlCANFD.PerformLayout();
            this.pnlCANFDRandomBaud.ResumeLayout(false);
            this.pnlCANFDRandomBaud.PerformLayout();
            this.pnlDataBaud.ResumeLayout(false);
            this.pnlDataBaud.PerformLayout();
            this.pnlZHBaud.ResumeLayout(false);
            this.pnlZHBaud.PerformLayout();
            this.gbSerial.ResumeLayout(false);
            this.gbSerial.PerformLayout();
            this.gbNet.ResumeLayout(false);
            this.gbNet.PerformLayout();
            this.tb_TransforSet.ResumeLayout(false);
            this.fl_SystemSet.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlADDLIST.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvADDLIST)).EndInit();
            this.tb_ServerSet.ResumeLayout(false);
            this.fl_ServerSet.ResumeLayout(false);
            this.gbSocketParams.ResumeLayout(false);
            this.gbSocketParams.PerformLayout();
            this.pnlSOCKA.ResumeLayout(false);
            this.pnlSOCKA.PerformLayout();
            this.gbSocketBParams.ResumeLayout(false);
            this.gbSocketBParams.PerformLayout();
            this.pnlSOCKB.ResumeLayout(false);
            this.pnlSOCKB.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.pnlNet.ResumeLayout(false);
            this.pnlNet.PerformLayout();
            this.pnlCANH.ResumeLayout(false);
            this.pnlCANH.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tb_modbus.ResumeLayout(false);
            this.fl_modbus.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabReport.ResumeLayout(false);
            this.tabSend.ResumeLayout(false);
            this.tabRcv.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_devices)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
