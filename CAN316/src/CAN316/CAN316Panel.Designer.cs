using System;
using System.Drawing;
using System.Windows.Forms;
using Localization;

namespace CAN316
{
    public partial class CAN316Panel
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CAN316Panel));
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
            this.rbSerial = new System.Windows.Forms.RadioButton();
            this.rbNet = new System.Windows.Forms.RadioButton();
            this.lblDataChannal = new System.Windows.Forms.Label();
            this.tb_InterfaceSet = new System.Windows.Forms.TabPage();
            this.fl_InterfaceSet = new System.Windows.Forms.FlowLayoutPanel();
            this.gbCANParams = new System.Windows.Forms.GroupBox();
            this.pnlCANFD = new System.Windows.Forms.Panel();
            this.pnlCANFDRandomBaud = new System.Windows.Forms.Panel();
            this.ckbRandomData = new System.Windows.Forms.CheckBox();
            this.label16 = new System.Windows.Forms.Label();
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
            this.pnlCANBAUD = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.lblBS1 = new System.Windows.Forms.Label();
            this.txtSJW = new System.Windows.Forms.TextBox();
            this.txtBS1 = new System.Windows.Forms.TextBox();
            this.lblBRP = new System.Windows.Forms.Label();
            this.txtBRP = new System.Windows.Forms.TextBox();
            this.lblBS2 = new System.Windows.Forms.Label();
            this.txtBS2 = new System.Windows.Forms.TextBox();
            this.pnlCAN = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCANBaudcustomize = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.rbCANBaudcustomize = new System.Windows.Forms.RadioButton();
            this.cmbCANBaud = new System.Windows.Forms.ComboBox();
            this.rbCANBaud = new System.Windows.Forms.RadioButton();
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
            this.txtGateWayAddr = new UserControls.TextBoxUi();
            this.label72 = new System.Windows.Forms.Label();
            this.txtSubnetMask = new UserControls.TextBoxUi();
            this.label71 = new System.Windows.Forms.Label();
            this.txtStaticIP = new UserControls.TextBoxUi();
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
            this.groupBox2 = new System.Windows.Forms.GroupBox();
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
            this.label14 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.txtNoDataReStartTimeout = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.chbNoDataRestart = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtSockALocalPort = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.txtSockbHeartCycle = new System.Windows.Forms.TextBox();
            this.lblSockbHeartCycle = new System.Windows.Forms.Label();
            this.chbSockbModbusTcprtu = new System.Windows.Forms.CheckBox();
            this.chbSockbNodataRecon = new System.Windows.Forms.CheckBox();
            this.label54 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.txtSockaHeartCycle = new System.Windows.Forms.TextBox();
            this.lblSockAHeartCycle = new System.Windows.Forms.Label();
            this.chbModbusTcprtu = new System.Windows.Forms.CheckBox();
            this.chbNoDataRecon = new System.Windows.Forms.CheckBox();
            this.txtSockBNoDataReConnectTimeout = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtSockBRegInfo = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtSockBHeartInfo = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cmbSockBSSL = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtSockBServerPort = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtSockBServerIp = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cmbSockBLocalPort = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.chbSockbHeartPacket = new System.Windows.Forms.CheckBox();
            this.chbSockbRegPacket = new System.Windows.Forms.CheckBox();
            this.chbSockBEnable = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtNoDataReConnectTimeout = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtRegInfo = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtHeartInfo = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbSSL = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtServerPort = new System.Windows.Forms.TextBox();
            this.lblServerPort = new System.Windows.Forms.Label();
            this.txtServerIp = new System.Windows.Forms.TextBox();
            this.lblServerIp = new System.Windows.Forms.Label();
            this.cmbLocalPort = new System.Windows.Forms.ComboBox();
            this.lblLocalPort = new System.Windows.Forms.Label();
            this.chbHeartPack = new System.Windows.Forms.CheckBox();
            this.chbRegPack = new System.Windows.Forms.CheckBox();
            this.rdbtnTcpclient = new System.Windows.Forms.RadioButton();
            this.rdbtnTcpServer = new System.Windows.Forms.RadioButton();
            this.chbSocketAEnable = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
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
            this.tb_InterfaceSet.SuspendLayout();
            this.fl_InterfaceSet.SuspendLayout();
            this.gbCANParams.SuspendLayout();
            this.pnlCANFD.SuspendLayout();
            this.pnlCANFDRandomBaud.SuspendLayout();
            this.pnlDataBaud.SuspendLayout();
            this.pnlZHBaud.SuspendLayout();
            this.pnlCANBAUD.SuspendLayout();
            this.pnlCAN.SuspendLayout();
            this.gbSerial.SuspendLayout();
            this.gbNet.SuspendLayout();
            this.tb_TransforSet.SuspendLayout();
            this.fl_SystemSet.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlADDLIST.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvADDLIST)).BeginInit();
            this.tb_ServerSet.SuspendLayout();
            this.fl_ServerSet.SuspendLayout();
            this.gbSocketParams.SuspendLayout();
            this.tb_modbus.SuspendLayout();
            this.fl_modbus.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabReport.SuspendLayout();
            this.tabSend.SuspendLayout();
            this.tabRcv.SuspendLayout();
            this.panel1.SuspendLayout();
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
            this.groupBox5.Controls.Add(this.rbSerial);
            this.groupBox5.Controls.Add(this.rbNet);
            this.groupBox5.Controls.Add(this.lblDataChannal);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox5, resources.GetString("groupBox5.ToolTip"));
            // 
            // rbSerial
            // 
            resources.ApplyResources(this.rbSerial, "rbSerial");
            this.rbSerial.Name = "rbSerial";
            this.toolTip1.SetToolTip(this.rbSerial, resources.GetString("rbSerial.ToolTip"));
            this.rbSerial.UseVisualStyleBackColor = true;
            // 
            // rbNet
            // 
            resources.ApplyResources(this.rbNet, "rbNet");
            this.rbNet.Name = "rbNet";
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
            this.gbCANParams.Controls.Add(this.pnlCANFD);
            this.gbCANParams.Controls.Add(this.pnlCANBAUD);
            this.gbCANParams.Controls.Add(this.pnlCAN);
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
            this.pnlCANFDRandomBaud.Controls.Add(this.label16);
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
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            this.toolTip1.SetToolTip(this.label16, resources.GetString("label16.ToolTip"));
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
            // pnlCANBAUD
            // 
            resources.ApplyResources(this.pnlCANBAUD, "pnlCANBAUD");
            this.pnlCANBAUD.Controls.Add(this.label4);
            this.pnlCANBAUD.Controls.Add(this.lblBS1);
            this.pnlCANBAUD.Controls.Add(this.txtSJW);
            this.pnlCANBAUD.Controls.Add(this.txtBS1);
            this.pnlCANBAUD.Controls.Add(this.lblBRP);
            this.pnlCANBAUD.Controls.Add(this.txtBRP);
            this.pnlCANBAUD.Controls.Add(this.lblBS2);
            this.pnlCANBAUD.Controls.Add(this.txtBS2);
            this.pnlCANBAUD.Name = "pnlCANBAUD";
            this.toolTip1.SetToolTip(this.pnlCANBAUD, resources.GetString("pnlCANBAUD.ToolTip"));
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.toolTip1.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            // 
            // lblBS1
            // 
            resources.ApplyResources(this.lblBS1, "lblBS1");
            this.lblBS1.Name = "lblBS1";
            this.toolTip1.SetToolTip(this.lblBS1, resources.GetString("lblBS1.ToolTip"));
            // 
            // txtSJW
            // 
            resources.ApplyResources(this.txtSJW, "txtSJW");
            this.txtSJW.Name = "txtSJW";
            this.toolTip1.SetToolTip(this.txtSJW, resources.GetString("txtSJW.ToolTip"));
            this.txtSJW.Validated += new System.EventHandler(this.txtBS1_Validated);
            // 
            // txtBS1
            // 
            resources.ApplyResources(this.txtBS1, "txtBS1");
            this.txtBS1.Name = "txtBS1";
            this.toolTip1.SetToolTip(this.txtBS1, resources.GetString("txtBS1.ToolTip"));
            this.txtBS1.Validating += new System.ComponentModel.CancelEventHandler(this.txtBS1_Validating_1);
            this.txtBS1.Validated += new System.EventHandler(this.txtBS1_Validated);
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
            this.txtBRP.Validating += new System.ComponentModel.CancelEventHandler(this.txtBRP_Validating_1);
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
            this.txtBS2.Validating += new System.ComponentModel.CancelEventHandler(this.txtBS2_Validating_1);
            this.txtBS2.Validated += new System.EventHandler(this.txtBS1_Validated);
            // 
            // pnlCAN
            // 
            resources.ApplyResources(this.pnlCAN, "pnlCAN");
            this.pnlCAN.Controls.Add(this.label1);
            this.pnlCAN.Controls.Add(this.txtCANBaudcustomize);
            this.pnlCAN.Controls.Add(this.label2);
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
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.toolTip1.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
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
            this.gbNet.Controls.Add(this.txtGateWayAddr);
            this.gbNet.Controls.Add(this.label72);
            this.gbNet.Controls.Add(this.txtSubnetMask);
            this.gbNet.Controls.Add(this.label71);
            this.gbNet.Controls.Add(this.txtStaticIP);
            this.gbNet.Controls.Add(this.label70);
            this.gbNet.Controls.Add(this.cmbIPAddrType);
            this.gbNet.Controls.Add(this.label69);
            this.gbNet.Controls.Add(this.lblNerParams);
            this.gbNet.Name = "gbNet";
            this.gbNet.TabStop = false;
            this.toolTip1.SetToolTip(this.gbNet, resources.GetString("gbNet.ToolTip"));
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
            // txtSubnetMask
            // 
            resources.ApplyResources(this.txtSubnetMask, "txtSubnetMask");
            this.txtSubnetMask.Name = "txtSubnetMask";
            this.toolTip1.SetToolTip(this.txtSubnetMask, resources.GetString("txtSubnetMask.ToolTip"));
            this.txtSubnetMask.Validating += new System.ComponentModel.CancelEventHandler(this.txtSubnetMask_Validating);
            // 
            // label71
            // 
            resources.ApplyResources(this.label71, "label71");
            this.label71.Name = "label71";
            this.toolTip1.SetToolTip(this.label71, resources.GetString("label71.ToolTip"));
            // 
            // txtStaticIP
            // 
            resources.ApplyResources(this.txtStaticIP, "txtStaticIP");
            this.txtStaticIP.Name = "txtStaticIP";
            this.toolTip1.SetToolTip(this.txtStaticIP, resources.GetString("txtStaticIP.ToolTip"));
            this.txtStaticIP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtStaticIP.Validating += new System.ComponentModel.CancelEventHandler(this.txtStaticIP_Validating);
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
            this.fl_SystemSet.Controls.Add(this.groupBox2);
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
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.txtPACKLEN);
            this.groupBox2.Controls.Add(this.lblPACKLEN);
            this.groupBox2.Controls.Add(this.lblPACK);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
            // 
            // txtPACKLEN
            // 
            resources.ApplyResources(this.txtPACKLEN, "txtPACKLEN");
            this.txtPACKLEN.Name = "txtPACKLEN";
            this.toolTip1.SetToolTip(this.txtPACKLEN, resources.GetString("txtPACKLEN.ToolTip"));
            this.txtPACKLEN.Validating += new System.ComponentModel.CancelEventHandler(this.txtPACKLEN_Validating);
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
            this.dgvADDLIST.AllowUserToDeleteRows = false;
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
            this.fl_ServerSet.Name = "fl_ServerSet";
            this.toolTip1.SetToolTip(this.fl_ServerSet, resources.GetString("fl_ServerSet.ToolTip"));
            // 
            // gbSocketParams
            // 
            resources.ApplyResources(this.gbSocketParams, "gbSocketParams");
            this.gbSocketParams.Controls.Add(this.label14);
            this.gbSocketParams.Controls.Add(this.label57);
            this.gbSocketParams.Controls.Add(this.txtNoDataReStartTimeout);
            this.gbSocketParams.Controls.Add(this.label11);
            this.gbSocketParams.Controls.Add(this.chbNoDataRestart);
            this.gbSocketParams.Controls.Add(this.label13);
            this.gbSocketParams.Controls.Add(this.txtSockALocalPort);
            this.gbSocketParams.Controls.Add(this.label59);
            this.gbSocketParams.Controls.Add(this.txtSockbHeartCycle);
            this.gbSocketParams.Controls.Add(this.lblSockbHeartCycle);
            this.gbSocketParams.Controls.Add(this.chbSockbModbusTcprtu);
            this.gbSocketParams.Controls.Add(this.chbSockbNodataRecon);
            this.gbSocketParams.Controls.Add(this.label54);
            this.gbSocketParams.Controls.Add(this.label56);
            this.gbSocketParams.Controls.Add(this.txtSockaHeartCycle);
            this.gbSocketParams.Controls.Add(this.lblSockAHeartCycle);
            this.gbSocketParams.Controls.Add(this.chbModbusTcprtu);
            this.gbSocketParams.Controls.Add(this.chbNoDataRecon);
            this.gbSocketParams.Controls.Add(this.txtSockBNoDataReConnectTimeout);
            this.gbSocketParams.Controls.Add(this.label15);
            this.gbSocketParams.Controls.Add(this.txtSockBRegInfo);
            this.gbSocketParams.Controls.Add(this.label18);
            this.gbSocketParams.Controls.Add(this.txtSockBHeartInfo);
            this.gbSocketParams.Controls.Add(this.label19);
            this.gbSocketParams.Controls.Add(this.cmbSockBSSL);
            this.gbSocketParams.Controls.Add(this.label20);
            this.gbSocketParams.Controls.Add(this.txtSockBServerPort);
            this.gbSocketParams.Controls.Add(this.label21);
            this.gbSocketParams.Controls.Add(this.txtSockBServerIp);
            this.gbSocketParams.Controls.Add(this.label22);
            this.gbSocketParams.Controls.Add(this.cmbSockBLocalPort);
            this.gbSocketParams.Controls.Add(this.label23);
            this.gbSocketParams.Controls.Add(this.chbSockbHeartPacket);
            this.gbSocketParams.Controls.Add(this.chbSockbRegPacket);
            this.gbSocketParams.Controls.Add(this.chbSockBEnable);
            this.gbSocketParams.Controls.Add(this.label17);
            this.gbSocketParams.Controls.Add(this.txtNoDataReConnectTimeout);
            this.gbSocketParams.Controls.Add(this.label12);
            this.gbSocketParams.Controls.Add(this.txtRegInfo);
            this.gbSocketParams.Controls.Add(this.label7);
            this.gbSocketParams.Controls.Add(this.txtHeartInfo);
            this.gbSocketParams.Controls.Add(this.label9);
            this.gbSocketParams.Controls.Add(this.cmbSSL);
            this.gbSocketParams.Controls.Add(this.label10);
            this.gbSocketParams.Controls.Add(this.txtServerPort);
            this.gbSocketParams.Controls.Add(this.lblServerPort);
            this.gbSocketParams.Controls.Add(this.txtServerIp);
            this.gbSocketParams.Controls.Add(this.lblServerIp);
            this.gbSocketParams.Controls.Add(this.cmbLocalPort);
            this.gbSocketParams.Controls.Add(this.lblLocalPort);
            this.gbSocketParams.Controls.Add(this.chbHeartPack);
            this.gbSocketParams.Controls.Add(this.chbRegPack);
            this.gbSocketParams.Controls.Add(this.rdbtnTcpclient);
            this.gbSocketParams.Controls.Add(this.rdbtnTcpServer);
            this.gbSocketParams.Controls.Add(this.chbSocketAEnable);
            this.gbSocketParams.Controls.Add(this.label6);
            this.gbSocketParams.Name = "gbSocketParams";
            this.gbSocketParams.TabStop = false;
            this.toolTip1.SetToolTip(this.gbSocketParams, resources.GetString("gbSocketParams.ToolTip"));
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            this.toolTip1.SetToolTip(this.label14, resources.GetString("label14.ToolTip"));
            // 
            // label57
            // 
            resources.ApplyResources(this.label57, "label57");
            this.label57.Name = "label57";
            this.toolTip1.SetToolTip(this.label57, resources.GetString("label57.ToolTip"));
            // 
            // txtNoDataReStartTimeout
            // 
            resources.ApplyResources(this.txtNoDataReStartTimeout, "txtNoDataReStartTimeout");
            this.txtNoDataReStartTimeout.Name = "txtNoDataReStartTimeout";
            this.txtNoDataReStartTimeout.ShortcutsEnabled = false;
            this.toolTip1.SetToolTip(this.txtNoDataReStartTimeout, resources.GetString("txtNoDataReStartTimeout.ToolTip"));
            this.txtNoDataReStartTimeout.Validating += new System.ComponentModel.CancelEventHandler(this.txtNoDataReStartTimeout_Validating);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            this.toolTip1.SetToolTip(this.label11, resources.GetString("label11.ToolTip"));
            // 
            // chbNoDataRestart
            // 
            resources.ApplyResources(this.chbNoDataRestart, "chbNoDataRestart");
            this.chbNoDataRestart.Name = "chbNoDataRestart";
            this.toolTip1.SetToolTip(this.chbNoDataRestart, resources.GetString("chbNoDataRestart.ToolTip"));
            this.chbNoDataRestart.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label13.Name = "label13";
            this.toolTip1.SetToolTip(this.label13, resources.GetString("label13.ToolTip"));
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
            // label59
            // 
            resources.ApplyResources(this.label59, "label59");
            this.label59.Name = "label59";
            this.toolTip1.SetToolTip(this.label59, resources.GetString("label59.ToolTip"));
            // 
            // txtSockbHeartCycle
            // 
            resources.ApplyResources(this.txtSockbHeartCycle, "txtSockbHeartCycle");
            this.txtSockbHeartCycle.Name = "txtSockbHeartCycle";
            this.txtSockbHeartCycle.ShortcutsEnabled = false;
            this.toolTip1.SetToolTip(this.txtSockbHeartCycle, resources.GetString("txtSockbHeartCycle.ToolTip"));
            this.txtSockbHeartCycle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWakeup_KeyPress);
            this.txtSockbHeartCycle.Validating += new System.ComponentModel.CancelEventHandler(this.txtSockbHeartCycle_Validating);
            // 
            // lblSockbHeartCycle
            // 
            resources.ApplyResources(this.lblSockbHeartCycle, "lblSockbHeartCycle");
            this.lblSockbHeartCycle.Name = "lblSockbHeartCycle";
            this.toolTip1.SetToolTip(this.lblSockbHeartCycle, resources.GetString("lblSockbHeartCycle.ToolTip"));
            // 
            // chbSockbModbusTcprtu
            // 
            resources.ApplyResources(this.chbSockbModbusTcprtu, "chbSockbModbusTcprtu");
            this.chbSockbModbusTcprtu.Name = "chbSockbModbusTcprtu";
            this.toolTip1.SetToolTip(this.chbSockbModbusTcprtu, resources.GetString("chbSockbModbusTcprtu.ToolTip"));
            this.chbSockbModbusTcprtu.UseVisualStyleBackColor = true;
            // 
            // chbSockbNodataRecon
            // 
            resources.ApplyResources(this.chbSockbNodataRecon, "chbSockbNodataRecon");
            this.chbSockbNodataRecon.Name = "chbSockbNodataRecon";
            this.toolTip1.SetToolTip(this.chbSockbNodataRecon, resources.GetString("chbSockbNodataRecon.ToolTip"));
            this.chbSockbNodataRecon.UseVisualStyleBackColor = true;
            // 
            // label54
            // 
            resources.ApplyResources(this.label54, "label54");
            this.label54.Name = "label54";
            this.toolTip1.SetToolTip(this.label54, resources.GetString("label54.ToolTip"));
            // 
            // label56
            // 
            resources.ApplyResources(this.label56, "label56");
            this.label56.Name = "label56";
            this.toolTip1.SetToolTip(this.label56, resources.GetString("label56.ToolTip"));
            // 
            // txtSockaHeartCycle
            // 
            resources.ApplyResources(this.txtSockaHeartCycle, "txtSockaHeartCycle");
            this.txtSockaHeartCycle.Name = "txtSockaHeartCycle";
            this.txtSockaHeartCycle.ShortcutsEnabled = false;
            this.toolTip1.SetToolTip(this.txtSockaHeartCycle, resources.GetString("txtSockaHeartCycle.ToolTip"));
            this.txtSockaHeartCycle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWakeup_KeyPress);
            this.txtSockaHeartCycle.Validating += new System.ComponentModel.CancelEventHandler(this.txtSockaHeartCycle_Validating);
            // 
            // lblSockAHeartCycle
            // 
            resources.ApplyResources(this.lblSockAHeartCycle, "lblSockAHeartCycle");
            this.lblSockAHeartCycle.Name = "lblSockAHeartCycle";
            this.toolTip1.SetToolTip(this.lblSockAHeartCycle, resources.GetString("lblSockAHeartCycle.ToolTip"));
            // 
            // chbModbusTcprtu
            // 
            resources.ApplyResources(this.chbModbusTcprtu, "chbModbusTcprtu");
            this.chbModbusTcprtu.Name = "chbModbusTcprtu";
            this.toolTip1.SetToolTip(this.chbModbusTcprtu, resources.GetString("chbModbusTcprtu.ToolTip"));
            this.chbModbusTcprtu.UseVisualStyleBackColor = true;
            // 
            // chbNoDataRecon
            // 
            resources.ApplyResources(this.chbNoDataRecon, "chbNoDataRecon");
            this.chbNoDataRecon.Name = "chbNoDataRecon";
            this.toolTip1.SetToolTip(this.chbNoDataRecon, resources.GetString("chbNoDataRecon.ToolTip"));
            this.chbNoDataRecon.UseVisualStyleBackColor = true;
            // 
            // txtSockBNoDataReConnectTimeout
            // 
            resources.ApplyResources(this.txtSockBNoDataReConnectTimeout, "txtSockBNoDataReConnectTimeout");
            this.txtSockBNoDataReConnectTimeout.Name = "txtSockBNoDataReConnectTimeout";
            this.txtSockBNoDataReConnectTimeout.ShortcutsEnabled = false;
            this.toolTip1.SetToolTip(this.txtSockBNoDataReConnectTimeout, resources.GetString("txtSockBNoDataReConnectTimeout.ToolTip"));
            this.txtSockBNoDataReConnectTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWakeup_KeyPress);
            this.txtSockBNoDataReConnectTimeout.Validating += new System.ComponentModel.CancelEventHandler(this.txtSockBNoDataReConnectTimeout_Validating);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            this.toolTip1.SetToolTip(this.label15, resources.GetString("label15.ToolTip"));
            // 
            // txtSockBRegInfo
            // 
            resources.ApplyResources(this.txtSockBRegInfo, "txtSockBRegInfo");
            this.txtSockBRegInfo.Name = "txtSockBRegInfo";
            this.toolTip1.SetToolTip(this.txtSockBRegInfo, resources.GetString("txtSockBRegInfo.ToolTip"));
            this.txtSockBRegInfo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRegInfo_KeyDown);
            this.txtSockBRegInfo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRegInfo_KeyPress);
            this.txtSockBRegInfo.Validating += new System.ComponentModel.CancelEventHandler(this.txtSockBRegInfo_Validating);
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            this.toolTip1.SetToolTip(this.label18, resources.GetString("label18.ToolTip"));
            // 
            // txtSockBHeartInfo
            // 
            resources.ApplyResources(this.txtSockBHeartInfo, "txtSockBHeartInfo");
            this.txtSockBHeartInfo.Name = "txtSockBHeartInfo";
            this.toolTip1.SetToolTip(this.txtSockBHeartInfo, resources.GetString("txtSockBHeartInfo.ToolTip"));
            this.txtSockBHeartInfo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRegInfo_KeyDown);
            this.txtSockBHeartInfo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRegInfo_KeyPress);
            this.txtSockBHeartInfo.Validating += new System.ComponentModel.CancelEventHandler(this.txtSockBHeartInfo_Validating);
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            this.toolTip1.SetToolTip(this.label19, resources.GetString("label19.ToolTip"));
            // 
            // cmbSockBSSL
            // 
            resources.ApplyResources(this.cmbSockBSSL, "cmbSockBSSL");
            this.cmbSockBSSL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSockBSSL.FormattingEnabled = true;
            this.cmbSockBSSL.Items.AddRange(new object[] {
            resources.GetString("cmbSockBSSL.Items"),
            resources.GetString("cmbSockBSSL.Items1"),
            resources.GetString("cmbSockBSSL.Items2")});
            this.cmbSockBSSL.Name = "cmbSockBSSL";
            this.toolTip1.SetToolTip(this.cmbSockBSSL, resources.GetString("cmbSockBSSL.ToolTip"));
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            this.toolTip1.SetToolTip(this.label20, resources.GetString("label20.ToolTip"));
            // 
            // txtSockBServerPort
            // 
            resources.ApplyResources(this.txtSockBServerPort, "txtSockBServerPort");
            this.txtSockBServerPort.Name = "txtSockBServerPort";
            this.txtSockBServerPort.ShortcutsEnabled = false;
            this.toolTip1.SetToolTip(this.txtSockBServerPort, resources.GetString("txtSockBServerPort.ToolTip"));
            this.txtSockBServerPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWakeup_KeyPress);
            this.txtSockBServerPort.Validating += new System.ComponentModel.CancelEventHandler(this.txtSockBServerPort_Validating);
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            this.toolTip1.SetToolTip(this.label21, resources.GetString("label21.ToolTip"));
            // 
            // txtSockBServerIp
            // 
            resources.ApplyResources(this.txtSockBServerIp, "txtSockBServerIp");
            this.txtSockBServerIp.Name = "txtSockBServerIp";
            this.toolTip1.SetToolTip(this.txtSockBServerIp, resources.GetString("txtSockBServerIp.ToolTip"));
            this.txtSockBServerIp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtSockBServerIp.Validating += new System.ComponentModel.CancelEventHandler(this.txtSockBServerIp_Validating);
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            this.toolTip1.SetToolTip(this.label22, resources.GetString("label22.ToolTip"));
            // 
            // cmbSockBLocalPort
            // 
            resources.ApplyResources(this.cmbSockBLocalPort, "cmbSockBLocalPort");
            this.cmbSockBLocalPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSockBLocalPort.FormattingEnabled = true;
            this.cmbSockBLocalPort.Items.AddRange(new object[] {
            resources.GetString("cmbSockBLocalPort.Items"),
            resources.GetString("cmbSockBLocalPort.Items1")});
            this.cmbSockBLocalPort.Name = "cmbSockBLocalPort";
            this.toolTip1.SetToolTip(this.cmbSockBLocalPort, resources.GetString("cmbSockBLocalPort.ToolTip"));
            this.cmbSockBLocalPort.SelectedIndexChanged += new System.EventHandler(this.cmbSockBLocalPort_SelectedIndexChanged);
            this.cmbSockBLocalPort.Validating += new System.ComponentModel.CancelEventHandler(this.cmbSockBLocalPort_Validating);
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            this.toolTip1.SetToolTip(this.label23, resources.GetString("label23.ToolTip"));
            // 
            // chbSockbHeartPacket
            // 
            resources.ApplyResources(this.chbSockbHeartPacket, "chbSockbHeartPacket");
            this.chbSockbHeartPacket.Name = "chbSockbHeartPacket";
            this.toolTip1.SetToolTip(this.chbSockbHeartPacket, resources.GetString("chbSockbHeartPacket.ToolTip"));
            this.chbSockbHeartPacket.UseVisualStyleBackColor = true;
            // 
            // chbSockbRegPacket
            // 
            resources.ApplyResources(this.chbSockbRegPacket, "chbSockbRegPacket");
            this.chbSockbRegPacket.Name = "chbSockbRegPacket";
            this.toolTip1.SetToolTip(this.chbSockbRegPacket, resources.GetString("chbSockbRegPacket.ToolTip"));
            this.chbSockbRegPacket.UseVisualStyleBackColor = true;
            // 
            // chbSockBEnable
            // 
            resources.ApplyResources(this.chbSockBEnable, "chbSockBEnable");
            this.chbSockBEnable.Name = "chbSockBEnable";
            this.toolTip1.SetToolTip(this.chbSockBEnable, resources.GetString("chbSockBEnable.ToolTip"));
            this.chbSockBEnable.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label17.Name = "label17";
            this.toolTip1.SetToolTip(this.label17, resources.GetString("label17.ToolTip"));
            // 
            // txtNoDataReConnectTimeout
            // 
            resources.ApplyResources(this.txtNoDataReConnectTimeout, "txtNoDataReConnectTimeout");
            this.txtNoDataReConnectTimeout.Name = "txtNoDataReConnectTimeout";
            this.txtNoDataReConnectTimeout.ShortcutsEnabled = false;
            this.toolTip1.SetToolTip(this.txtNoDataReConnectTimeout, resources.GetString("txtNoDataReConnectTimeout.ToolTip"));
            this.txtNoDataReConnectTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWakeup_KeyPress);
            this.txtNoDataReConnectTimeout.Validating += new System.ComponentModel.CancelEventHandler(this.txtNoDataReConnectTimeout_Validating);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            this.toolTip1.SetToolTip(this.label12, resources.GetString("label12.ToolTip"));
            // 
            // txtRegInfo
            // 
            resources.ApplyResources(this.txtRegInfo, "txtRegInfo");
            this.txtRegInfo.Name = "txtRegInfo";
            this.toolTip1.SetToolTip(this.txtRegInfo, resources.GetString("txtRegInfo.ToolTip"));
            this.txtRegInfo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRegInfo_KeyDown);
            this.txtRegInfo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRegInfo_KeyPress);
            this.txtRegInfo.Validating += new System.ComponentModel.CancelEventHandler(this.txtRegInfo_Validating);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.toolTip1.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
            // 
            // txtHeartInfo
            // 
            resources.ApplyResources(this.txtHeartInfo, "txtHeartInfo");
            this.txtHeartInfo.Name = "txtHeartInfo";
            this.toolTip1.SetToolTip(this.txtHeartInfo, resources.GetString("txtHeartInfo.ToolTip"));
            this.txtHeartInfo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRegInfo_KeyDown);
            this.txtHeartInfo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRegInfo_KeyPress);
            this.txtHeartInfo.Validating += new System.ComponentModel.CancelEventHandler(this.txtHeartInfo_Validating);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            this.toolTip1.SetToolTip(this.label9, resources.GetString("label9.ToolTip"));
            // 
            // cmbSSL
            // 
            resources.ApplyResources(this.cmbSSL, "cmbSSL");
            this.cmbSSL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSSL.FormattingEnabled = true;
            this.cmbSSL.Items.AddRange(new object[] {
            resources.GetString("cmbSSL.Items"),
            resources.GetString("cmbSSL.Items1"),
            resources.GetString("cmbSSL.Items2")});
            this.cmbSSL.Name = "cmbSSL";
            this.toolTip1.SetToolTip(this.cmbSSL, resources.GetString("cmbSSL.ToolTip"));
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            this.toolTip1.SetToolTip(this.label10, resources.GetString("label10.ToolTip"));
            // 
            // txtServerPort
            // 
            resources.ApplyResources(this.txtServerPort, "txtServerPort");
            this.txtServerPort.Name = "txtServerPort";
            this.txtServerPort.ShortcutsEnabled = false;
            this.toolTip1.SetToolTip(this.txtServerPort, resources.GetString("txtServerPort.ToolTip"));
            this.txtServerPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWakeup_KeyPress);
            this.txtServerPort.Validating += new System.ComponentModel.CancelEventHandler(this.txtServerPort_Validating);
            // 
            // lblServerPort
            // 
            resources.ApplyResources(this.lblServerPort, "lblServerPort");
            this.lblServerPort.Name = "lblServerPort";
            this.toolTip1.SetToolTip(this.lblServerPort, resources.GetString("lblServerPort.ToolTip"));
            // 
            // txtServerIp
            // 
            resources.ApplyResources(this.txtServerIp, "txtServerIp");
            this.txtServerIp.Name = "txtServerIp";
            this.toolTip1.SetToolTip(this.txtServerIp, resources.GetString("txtServerIp.ToolTip"));
            this.txtServerIp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtServerIp.Validating += new System.ComponentModel.CancelEventHandler(this.txtServerIp_Validating);
            // 
            // lblServerIp
            // 
            resources.ApplyResources(this.lblServerIp, "lblServerIp");
            this.lblServerIp.Name = "lblServerIp";
            this.toolTip1.SetToolTip(this.lblServerIp, resources.GetString("lblServerIp.ToolTip"));
            // 
            // cmbLocalPort
            // 
            resources.ApplyResources(this.cmbLocalPort, "cmbLocalPort");
            this.cmbLocalPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLocalPort.FormattingEnabled = true;
            this.cmbLocalPort.Items.AddRange(new object[] {
            resources.GetString("cmbLocalPort.Items"),
            resources.GetString("cmbLocalPort.Items1")});
            this.cmbLocalPort.Name = "cmbLocalPort";
            this.toolTip1.SetToolTip(this.cmbLocalPort, resources.GetString("cmbLocalPort.ToolTip"));
            this.cmbLocalPort.SelectedIndexChanged += new System.EventHandler(this.cmbLocalPort_SelectedIndexChanged);
            this.cmbLocalPort.Leave += new System.EventHandler(this.cmbLocalPort_Leave);
            // 
            // lblLocalPort
            // 
            resources.ApplyResources(this.lblLocalPort, "lblLocalPort");
            this.lblLocalPort.Name = "lblLocalPort";
            this.toolTip1.SetToolTip(this.lblLocalPort, resources.GetString("lblLocalPort.ToolTip"));
            // 
            // chbHeartPack
            // 
            resources.ApplyResources(this.chbHeartPack, "chbHeartPack");
            this.chbHeartPack.Name = "chbHeartPack";
            this.toolTip1.SetToolTip(this.chbHeartPack, resources.GetString("chbHeartPack.ToolTip"));
            this.chbHeartPack.UseVisualStyleBackColor = true;
            // 
            // chbRegPack
            // 
            resources.ApplyResources(this.chbRegPack, "chbRegPack");
            this.chbRegPack.Name = "chbRegPack";
            this.toolTip1.SetToolTip(this.chbRegPack, resources.GetString("chbRegPack.ToolTip"));
            this.chbRegPack.UseVisualStyleBackColor = true;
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
            // chbSocketAEnable
            // 
            resources.ApplyResources(this.chbSocketAEnable, "chbSocketAEnable");
            this.chbSocketAEnable.Name = "chbSocketAEnable";
            this.toolTip1.SetToolTip(this.chbSocketAEnable, resources.GetString("chbSocketAEnable.ToolTip"));
            this.chbSocketAEnable.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.toolTip1.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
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
            // CAN316Panel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.tabConn);
            this.Name = "CAN316Panel";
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
            this.tb_InterfaceSet.ResumeLayout(false);
            this.fl_InterfaceSet.ResumeLayout(false);
            this.gbCANParams.ResumeLayout(false);
            this.gbCANParams.PerformLayout();
            this.pnlCANFD.ResumeLayout(false);
            this.pnlCANFD.PerformLayout();
            this.pnlCANFDRandomBaud.ResumeLayout(false);
            this.pnlCANFDRandomBaud.PerformLayout();
            this.pnlDataBaud.ResumeLayout(false);
            this.pnlDataBaud.PerformLayout();
            this.pnlZHBaud.ResumeLayout(false);
            this.pnlZHBaud.PerformLayout();
            this.pnlCANBAUD.ResumeLayout(false);
            this.pnlCANBAUD.PerformLayout();
            this.pnlCAN.ResumeLayout(false);
            this.pnlCAN.PerformLayout();
            this.gbSerial.ResumeLayout(false);
            this.gbSerial.PerformLayout();
            this.gbNet.ResumeLayout(false);
            this.gbNet.PerformLayout();
            this.tb_TransforSet.ResumeLayout(false);
            this.fl_SystemSet.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlADDLIST.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvADDLIST)).EndInit();
            this.tb_ServerSet.ResumeLayout(false);
            this.fl_ServerSet.ResumeLayout(false);
            this.gbSocketParams.ResumeLayout(false);
            this.gbSocketParams.PerformLayout();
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
            this.ResumeLayout(false);

        }
    }
}
