/*
 * Reads and writes the settings of a CAN/CAN FD to serial converter, and builds the grids that
 * edit its ModBus receive tables. UIinit sets the default control values and binds the frame
 * filter grid. QueryParam queues query commands and SetParam queues save commands, both in the
 * shared OrderCmd.lisSendOrders list that the send timer drains. SetParam compares each edited
 * value with the answer stored in publicFun.lisqueryParams by the last read, so a read must come
 * first. The queryFlag and setFlag fields block a new read or write while one is running;
 * TimeoutHint and ClosePort clear them.
 */
using ContentCore;
using ContentCore.Communication;
using ContentCore.Device;
using ContentCore.Events;
using ContentCore.Models;
using ContentCore.Util;
using Localization;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace CAN316
{
    public partial class CAN316Panel : ContentCore.BaseContent
    {
        /// <summary>
        /// Builds the columns of the receive master and detail grids by hand; each column's
        /// DataPropertyName must match a property name of RcvMasterRow or RcvDetailRow, which
        /// nameof keeps in step when a property is renamed.
        /// </summary>
        private void RcvSetupDataGridViews()
        {
            // Turned off before DataSource is set, so that binding does not add a second,
            // generated column for every row property.
            RcvmasterDataGridView.AutoGenerateColumns = false;
            RcvmasterDataGridView.DataSource = RcvmasterBindingSource;
            // ReportId stays bound, so each row keeps its key, but the column is hidden from the
            // user.
            RcvmasterDataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = nameof(Model.RcvMasterRow.ReportId),
                HeaderText = LanguageManager.Instance.getLocaltionStr("REPORT_NO"),
                DataPropertyName = nameof(Model.RcvMasterRow.ReportId),
                Visible = false
            });
            // MaxInputLength limits only what is typed into the cell, here to 8 characters; values
            // set in code are not cut.
            RcvmasterDataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = nameof(Model.RcvMasterRow.ReportName),
                HeaderText = LanguageManager.Instance.getLocaltionStr("REPORT_NAME"),
                DataPropertyName = nameof(Model.RcvMasterRow.ReportName),
                MaxInputLength = 8
            });
            RcvmasterDataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = nameof(Model.RcvMasterRow.FrameId),
                HeaderText = LanguageManager.Instance.getLocaltionStr("FRAME_ID"),
                DataPropertyName = nameof(Model.RcvMasterRow.FrameId)
            });
            // A combo box cell whose bound value is not one of its Items raises the grid's
            // DataError event, so the stored FrameType must equal one of these two localized
            // strings.
            var colFrameType = new DataGridViewComboBoxColumn
            {
                Name = nameof(Model.RcvMasterRow.FrameType),
                HeaderText = LanguageManager.Instance.getLocaltionStr("FRAME_TYPE"),
                DataPropertyName = nameof(Model.RcvMasterRow.FrameType),
                Items = { LanguageManager.Instance.getLocaltionStr("StandardFrame"), LanguageManager.Instance.getLocaltionStr("ExtendedFrame") }
            };
            RcvmasterDataGridView.Columns.Add(colFrameType);
            RcvmasterDataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = nameof(Model.RcvMasterRow.SlaveAddr),
                HeaderText = LanguageManager.Instance.getLocaltionStr("SLAVE_ADDRESS"),
                DataPropertyName = nameof(Model.RcvMasterRow.SlaveAddr)
            });
            // UseColumnTextForButtonValue shows the same localized Delete text on every row
            // instead of a bound value.
            var colMasterDelButton = new DataGridViewButtonColumn
            {
                Name = "MasterDeleteButton",
                HeaderText = LanguageManager.Instance.getLocaltionStr("OPERATION"),
                Text = LanguageManager.Instance.getLocaltionStr("DELETE"),
                UseColumnTextForButtonValue = true
            };
            RcvmasterDataGridView.Columns.Add(colMasterDelButton);
            RcvmasterDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            RcvdetailDataGridView.AutoGenerateColumns = false;
            RcvdetailDataGridView.DataSource = RcvdetailBindingSource;
            RcvdetailDataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = nameof(Model.RcvDetailRow.ReportId),
                HeaderText = LanguageManager.Instance.getLocaltionStr("REPORT_NO"),
                DataPropertyName = nameof(Model.RcvDetailRow.ReportId),
                Visible = false
            });
            RcvdetailDataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = nameof(Model.RcvDetailRow.VarName),
                HeaderText = LanguageManager.Instance.getLocaltionStr("VARIABLE_NAME"),
                DataPropertyName = nameof(Model.RcvDetailRow.VarName),
                MaxInputLength = 8
            });
            // The bound DataSize value must be one of these five literal strings, or the cell
            // raises DataError.
            var colDataSize = new DataGridViewComboBoxColumn
            {
                Name = nameof(Model.RcvDetailRow.DataSize),
                HeaderText = LanguageManager.Instance.getLocaltionStr("DATA_SIZE"),
                DataPropertyName = nameof(Model.RcvDetailRow.DataSize),
                Items = { "ALL", "BYTE", "WORD", "DWORD", "QWORD" }
            };
            RcvdetailDataGridView.Columns.Add(colDataSize);
            RcvdetailDataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = nameof(Model.RcvDetailRow.Offset),
                HeaderText = LanguageManager.Instance.getLocaltionStr("OFFSET"),
                DataPropertyName = nameof(Model.RcvDetailRow.Offset)
            });
            // The only choice offered here is the localized holding register label.
            var colRegisterType = new DataGridViewComboBoxColumn
            {
                Name = nameof(Model.RcvDetailRow.RegisterType),
                HeaderText = LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE"),
                DataPropertyName = nameof(Model.RcvDetailRow.RegisterType),
                Items = { LanguageManager.Instance.getLocaltionStr("HOLDING_REGISTER") }
            };
            RcvdetailDataGridView.Columns.Add(colRegisterType);
            var colReAdr = new DataGridViewTextBoxColumn
            {
                Name = nameof(Model.RcvDetailRow.RegisterAddr),
                HeaderText = LanguageManager.Instance.getLocaltionStr("REGISTER_ADDRESS"),
                DataPropertyName = nameof(Model.RcvDetailRow.RegisterAddr)
            };
            RcvdetailDataGridView.Columns.Add(colReAdr);
            var colDetailDelButton = new DataGridViewButtonColumn
            {
                Name = "DetailDeleteButton",
                HeaderText = LanguageManager.Instance.getLocaltionStr("OPERATION"),
                Text = LanguageManager.Instance.getLocaltionStr("DELETE"),
                UseColumnTextForButtonValue = true
            };
            RcvdetailDataGridView.Columns.Add(colDetailDelButton);
            RcvdetailDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>
        /// Each call adds another subscription, so calling this twice makes every row change run
        /// the handlers twice.
        /// </summary>
        private void SendSetupEventHandlers()
        {
            // RowChanged fires after a row is added, changed or committed in the table, not while
            // a cell is still being edited in the grid.
            SendmasterTable.RowChanged += new DataRowChangeEventHandler(SendMasterTable_RowChanged);
            SenddetailTable.RowChanged += new DataRowChangeEventHandler(SendDetailTable_RowChanged);
        }

        /// <summary>
        /// Same rule as SendSetupEventHandlers: call it once, or the handlers run more than once
        /// per change.
        /// </summary>
        private void RcvSetupEventHandlers()
        {
            RcvmasterTable.RowChanged += new DataRowChangeEventHandler(RcvMasterTable_RowChanged);
            RcvdetailTable.RowChanged += new DataRowChangeEventHandler(RcvDetailTable_RowChanged);
        }

        //超时提示
        public void TimeoutHint()
        {
            // Both flags are cleared after the message box closes, so the guards in QueryParam and
            // SetParam let the next read or write start.
            MessageBox.Show(LanguageManager.Instance.getLocaltionStr("Timeout_INFO"));
            queryFlag = false;
            setFlag = false;
        }

        /// <summary>
        /// 初始化UI
        /// </summary>
        public void UIinit()
        {
            // The server settings tab, the MAC address field and the network option are removed or
            // hidden, so UIinit leaves only the serial connection choice on screen.
            tabConn.TabPages.Remove(tb_ServerSet);
            lblMacAddr.Visible = false;
            txtMacAddr.Visible = false;
            txtProductType.Text = LanguageManager.Instance.getLocaltionStr("txtProductTypeCan316");
            rbSerial.Checked = true;
            rbNet.Visible = false;
            rdbtnCAN.Checked = true;
            // Each SelectedIndex picks an entry from item lists filled elsewhere; an index past
            // the end of a list throws ArgumentOutOfRangeException.
            cmbFrameType.SelectedIndex = 0;
            cmbCANBaud.SelectedIndex = 4;
            txtCANID.Text = "0";
            // Both baud radio buttons are set, so the preset CAN baud and the preset CAN FD data
            // baud are chosen at start.
            rbCANBaud.Checked = true;
            rbCANFDBaud.Checked = true;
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
            cmbCANLT.SelectedIndex = 0;

            // Adding a column name that already exists throws DuplicateNameException, so UIinit
            // may run only once for this table.
            dtFrameListInfo.Columns.Add("Type", typeof(string));
            dtFrameListInfo.Columns.Add("ID", typeof(string));

            // The grid cell stores the localized label; SetParam later reads these labels and
            // picks NDTF or EDTF by searching them for the standard or extended wording.
            DataGridViewComboBoxColumn cCbo = new DataGridViewComboBoxColumn();
            cCbo.Items.Add(LanguageManager.Instance.getLocaltionStr("CONVERSION_SET_STANDARD_FRAMES"));
            cCbo.Items.Add(LanguageManager.Instance.getLocaltionStr("CONVERSION_SET_EXTENDED_FRAMES"));
            cCbo.HeaderText = LanguageManager.Instance.getLocaltionStr("CONVERSION_SET_Type");
            cCbo.DataPropertyName = "Type";
            cCbo.Name = "cType";
            dgvADDLIST.Columns.Add(cCbo);
            DataGridViewTextBoxColumn cId = new DataGridViewTextBoxColumn();
            cId.HeaderText = "ID";
            cId.DataPropertyName = "ID";
            cId.Name = "cId";
            cId.MaxInputLength = 8;
            dgvADDLIST.Columns.Add(cId);
            // Set before DataSource so only the two columns built here are shown for the table's
            // Type and ID.
            dgvADDLIST.AutoGenerateColumns = false;
            dgvADDLIST.DataSource = dtFrameListInfo;
            // All five containers share one click handler.
            gbCANParams.MouseClick += new MouseEventHandler(gp_MouseClick);
            gbSerial.MouseClick += new MouseEventHandler(gp_MouseClick);
            gbNet.MouseClick += new MouseEventHandler(gp_MouseClick);
            fl_InterfaceSet.MouseClick += new MouseEventHandler(gp_MouseClick);
            gbSocketParams.MouseClick += new MouseEventHandler(gp_MouseClick);
            // Item 0 is the master and item 1 the slave; SetParam relies on this order when it
            // turns the index into RTUM or RTUS.
            cmbMDBSMOD.Items.Clear();
            cmbMDBSMOD.Items.Add(LanguageManager.Instance.getLocaltionStr("MODBUS_RTU_MASTER"));
            cmbMDBSMOD.Items.Add(LanguageManager.Instance.getLocaltionStr("MODBUS_RTU_SLAVE"));
        }

        /// <summary>
        /// 读取参数
        /// </summary>
        public override void QueryParam()
        {
            // A read or write still in progress makes this call do nothing; the flag is cleared by
            // TimeoutHint, ClosePort or code that runs when the queue has been sent.
            if (queryFlag || setFlag)
            {
                return;
            }
            // The error count starts again from zero for each read.
            SetErrParamNum = 0;
            // Commands still left from an earlier read or write are dropped, and the stored
            // answers are cleared, so SetParam sees only values from this read until it finishes.
            if (OrderCmd.lisSendOrders.Count > 0)
            {
                OrderCmd.lisSendOrders.Clear();
            }
            if (publicFun.lisqueryParams.Count > 0)
            {
                publicFun.lisqueryParams.Clear();
            }
            queryFlag = true;
            // The filter list is emptied here so the CANLT answers of this read refill it without
            // rows from a previous read.
            dtFrameListInfo.Rows.Clear();
            // Only a serial or network connection runs the read; with no connection the flag set
            // above is cleared at once.
            if (ConnectConfig.Instance.Type == ConnectType.Serial || ConnectConfig.Instance.Type == ConnectType.NetWork)
            {
                // Commands are queued in this order and are sent in the same order, so each answer
                // arrives after the ones queued before it.
                this.oc.AddQuery(Cmd.CTR);//设备控制
                this.oc.AddQuery(Cmd.DEVINFO);//设备信息
                this.oc.AddQuery(Cmd.ACCODE);//验收码
                this.oc.AddQuery(Cmd.CANBAUD);//CAN波特率设置
                this.oc.AddQuery(Cmd.MUTMOD);//CAN工作模式
                this.oc.AddQuery(Cmd.CANFDBAUD);//CAN FD仲裁域波特率设置
                this.oc.AddQuery(Cmd.CANFDDATABAUD);//CAN FD数据域波特率设置
                this.oc.AddQuery(Cmd.UARTPARAM);//串口参数
                this.oc.AddQuery(Cmd.TRDIR);//转换方向
                this.oc.AddQuery(Cmd.TMODE);//转换模式
                this.oc.AddQuery(Cmd.MSGFROMCAN);//转发CAN帧信息设置
                this.oc.AddQuery(Cmd.MARK);//透传标志设置
                this.oc.AddQuery(Cmd.UDMHT);//用户数据模式帧头设置
                this.oc.AddQuery(Cmd.CANLT);//CAN帧列表设置
                this.oc.AddQuery(Cmd.PACKLEN);//打包长度设置
                this.oc.AddQuery(Cmd.MDBSENON);//ModBus启用
                this.oc.AddQuery(Cmd.MDBSMOD);//MODBUS模式
                //ModBus-RTU
                SendmasterTable.Rows.Clear();//清空数量，避免ModBus开启：从机配置映射第二次查询打开默认列表。
                // The other three ModBus tables are cleared for the same reason as the send master
                // table, before their counts and first entries are queried below.
                SenddetailTable.Rows.Clear();
                RcvmasterTable.Rows.Clear();
                RcvdetailTable.Rows.Clear();
                this.oc.AddQuery(Cmd.RSENDCNT);//从机配置映射表读取
                this.oc.AddQuery(Cmd.SVARCNT);//从机配置映射表第一条
                this.oc.AddQuery(Cmd.RRCVCNT);//主机配置映射表读取
                this.oc.AddQuery(Cmd.RVARCNT);//主机配置映射表第一条

                // A network connection sends the queue through NetQuery; a serial one calls the
                // timer handler directly, so the first command goes out now instead of at the next
                // tick.
                if (ConnectConfig.Instance.Type == ConnectType.NetWork)
                {
                    NetQuery();
                }
                else
                {
                    tmrSendTimer_Tick(null, null);
                }
            }
            else
            {
                queryFlag = false;
            }
        }

        /// <summary>
        /// 设置参数
        /// </summary>
        public override async void SetParam()
        {
            // A device chosen in the network connection form takes the place of CurrentDev before
            // the write starts.
            if (NetConnectForm.currentDev != null)
            {
                CurrentDev = NetConnectForm.currentDev;
            }
            SetErrParamNum = 0;
            #region 设置CAN转串口1参数
            // Nothing is written until a read has filled lisqueryParams, because every comparison
            // below needs the device's current values.
            if (publicFun.lisqueryParams.Count == 0)
            {
                MyMessageBox.Show(this, LanguageManager.Instance.getLocaltionStr("ParamsNoRead"), "CAN\u00A0FD\u00A0TO\u00A0RS232/RS485");
                return;
            }
            // A read or write still in progress blocks the save, but only after the read check
            // above has passed.
            if (queryFlag || setFlag) return;
            if (OrderCmd.lisSendOrders.Count > 0)
            {
                OrderCmd.lisSendOrders.Clear();
            }
            // editcmd is reused for each command in turn; every block below sets it before
            // queuing.
            string editcmd = "0";
            //00 CAN模式
            if (rdbtnCAN.Checked)
            {
                // In CAN mode the work mode is always queued as 0,0, without comparing it to the
                // read value and for any connection type.
                oc.AddSave(Cmd.MUTMOD, "0,0");//工作模式
                var setcbaud = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.CANBAUD);//CAN波特率
                string editBaud;
                // Example: preset 500K, CAN ID 0 and frame type index 0 give 500,0,NDTF; with the
                // custom option the baud part becomes the word custom.
                if (rbCANBaud.Checked)
                {
                    editBaud = cmbCANBaud.Text.Replace("K", "");
                }
                else//用户自定义
                {
                    editBaud = "custom";
                }
                string mode;
                string canID;
                if (cmbFrameType.SelectedIndex == 0)
                {
                    mode = "NDTF";
                    canID = txtCANID.Text;
                    editcmd = $"{editBaud},{canID},{mode}";
                }
                else if (cmbFrameType.SelectedIndex == 1)
                {
                    mode = "EDTF";
                    canID = txtCANID.Text;
                    editcmd = $"{editBaud},{canID},{mode}";
                }
                if (ConnectConfig.Instance.Type == ConnectType.Serial)
                {
                    oc.AddSave(Cmd.CANBAUD, editcmd);
                    // The last four characters of both strings are the frame type token, NDTF or
                    // EDTF; when the read CANBAUD answer ends with the same token as the new
                    // command, a MARK command 0,2 is queued after CANBAUD.
                    if (setcbaud.param.Substring(setcbaud.param.Length - 4) == editcmd.Substring(editcmd.Length - 4))
                        this.oc.AddSave(Cmd.MARK, "0,2");
                }
                // Custom CAN timing needs all four fields, BS1, BS2, BRP and SJW; it is queued as
                // CANFDBAUD only if it differs from the read value.
                if (rbCANBaudcustomize.Checked)
                {
                    var setcfdbaud = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.CANFDBAUD);//CAN波特率
                    if (String.IsNullOrEmpty(txtBS1.Text) || String.IsNullOrEmpty(txtBS2.Text) || String.IsNullOrEmpty(txtBRP.Text) || String.IsNullOrEmpty(txtSJW.Text))
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warn);
                        // MUTMOD and CANBAUD are already queued; they are dropped, or the running
                        // timer would still send them.
                        OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    // Example: BS1 13, BS2 2, BRP 5, SJW 1 give 13,2,5,1, compared as plain text
                    // with the stored answer.
                    editcmd = $"{txtBS1.Text},{txtBS2.Text},{txtBRP.Text},{txtSJW.Text}";
                    if ((setcfdbaud == null || setcfdbaud.param != editcmd) && ConnectConfig.Instance.Type == ConnectType.Serial)
                        oc.AddSave(Cmd.CANFDBAUD, editcmd);
                }
            }
            else//CAN FD模式
            {
                // The work mode sent for CAN FD starts with 1, followed by the speed switch index.
                string cantype = "1";//工作模式
                // Example: speed index 0 gives 1,0; index 1 with a preset data baud of 2000K gives
                // 1,1,2000; a custom data baud puts custom in the last place.
                if (cmbCANFDSpeed.SelectedIndex == 0)//CAN FD不切换速度。
                {
                    editcmd = $"{cantype},{cmbCANFDSpeed.SelectedIndex.ToString()}";
                }
                else
                {
                    string databaud;
                    if (rbCANFDBaud.Checked)
                    {
                        databaud = cmbDataBaud.Text.Replace("K", "");
                        editcmd = $"{cantype},{cmbCANFDSpeed.SelectedIndex.ToString()},{databaud}";
                    }
                    else//用户自定义CAN FD数据域
                    {
                        databaud = "custom";
                        editcmd = $"{cantype},{cmbCANFDSpeed.SelectedIndex.ToString()},{databaud}";
                    }
                }
                oc.AddSave(Cmd.MUTMOD, editcmd);

                // The arbitration baud comes from cmbZHBaud and is built into the CANBAUD command
                // the same way as in CAN mode.
                var setfb = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.CANBAUD);//CAN波特率
                var editBaud = cmbZHBaud.Text.Replace("K", "");
                string type;
                string canID;
                if (cmbFrameType.SelectedIndex == 0)
                {
                    type = "NDTF";
                    canID = txtCANID.Text;
                    editcmd = $"{editBaud},{canID},{type}";
                }
                else if (cmbFrameType.SelectedIndex == 1)
                {
                    type = "EDTF";
                    canID = txtCANID.Text;
                    editcmd = $"{editBaud},{canID},{type}";
                }
                if (ConnectConfig.Instance.Type == ConnectType.Serial)
                {
                    oc.AddSave(Cmd.CANBAUD, editcmd);
                    if (setfb.param.Substring(setfb.param.Length - 4) == editcmd.Substring(editcmd.Length - 4))
                        this.oc.AddSave(Cmd.MARK, "0,2");
                }
                // Custom arbitration timing uses the Z fields and is queued as CANFDBAUD when it
                // differs from the read value.
                if (ckbRandomZH.Checked)
                {
                    var Zhcfd = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.CANFDBAUD);//CAN FD仲裁波特率
                    if (String.IsNullOrEmpty(txtBS1Z.Text) || String.IsNullOrEmpty(txtBS2Z.Text) || String.IsNullOrEmpty(txtBRPZ.Text) || String.IsNullOrEmpty(txtSJWZ.Text))
                    {
                        // All commands already queued in this call are dropped, so nothing from
                        // this partial write is sent.
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warn);
                        OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    editcmd = $"{txtBS1Z.Text},{txtBS2Z.Text},{txtBRPZ.Text},{txtSJWZ.Text}";
                    if ((Zhcfd == null || Zhcfd.param != editcmd) && ConnectConfig.Instance.Type == ConnectType.Serial)
                        oc.AddSave(Cmd.CANFDBAUD, editcmd);
                }
                var shcfd = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.CANFDDATABAUD);//CAN FD数据域波特率
                // In CAN FD mode the four data-phase timing fields are always required, even when
                // a preset data baud is chosen. If any is empty, the save stops and the earlier
                // commands are dropped unsent.
                if (String.IsNullOrEmpty(txtBS1D.Text) || String.IsNullOrEmpty(txtBS2D.Text) || String.IsNullOrEmpty(txtBRPD.Text) || String.IsNullOrEmpty(txtSJWD.Text))
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warn);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                editcmd = $"{txtBS1D.Text},{txtBS2D.Text},{txtBRPD.Text},{txtSJWD.Text}";
                // Data phase timing is queued as CANFDDATABAUD only on a serial connection and
                // only when it differs from the read value.
                if ((shcfd == null || shcfd.param != editcmd) && ConnectConfig.Instance.Type == ConnectType.Serial)
                    oc.AddSave(Cmd.CANFDDATABAUD, editcmd);
            }

            //06 串口参数
            var setuart = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.UARTPARAM);//串口参数
            // The five serial settings are joined in the order baud, data bits, stop bits, parity,
            // then the RS type; the stored answer is trimmed before it is compared.
            editcmd = $"{cmbBaudRate.Text},{cmbData.Text},{cmbStop.Text},{cmbCheck.Text},{cmbUARTRS.Text}";
            if ((setuart == null || setuart.param.Trim() != editcmd) && ConnectConfig.Instance.Type == ConnectType.Serial)
                oc.AddSave(Cmd.UARTPARAM, editcmd);

            //07 转换方向
            var set_td = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.TRDIR);//转换方向
            // The direction index maps 0 to BOTHWAY, 1 to CAN-UART and 2 to UART-CAN; any other
            // index leaves editcmd as the previous block set it.
            if (cmbTRDIR.SelectedIndex == 0) editcmd = $"BOTHWAY";
            else if (cmbTRDIR.SelectedIndex == 1) editcmd = $"CAN-UART";
            else if (cmbTRDIR.SelectedIndex == 2) editcmd = $"UART-CAN";
            if ((set_td == null || set_td.param != editcmd) && ConnectConfig.Instance.Type == ConnectType.Serial)
                oc.AddSave(Cmd.TRDIR, editcmd);

            //08 转换模式
            var set_tm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.TMODE);//转换模式
            // The mode index maps 0 to 4 onto TRANS, TPRTL, PROTOL, MODBUS and USER; the blocks
            // below use the same indexes to choose which extra settings to write.
            if (cmbTMODE.SelectedIndex == 0) editcmd = $"TRANS";
            else if (cmbTMODE.SelectedIndex == 1) editcmd = $"TPRTL";
            else if (cmbTMODE.SelectedIndex == 2) editcmd = $"PROTOL";
            else if (cmbTMODE.SelectedIndex == 3) editcmd = $"MODBUS";
            else if (cmbTMODE.SelectedIndex == 4) editcmd = $"USER";
            if ((set_tm == null || set_tm.param != editcmd) && ConnectConfig.Instance.Type == ConnectType.Serial)
                oc.AddSave(Cmd.TMODE, editcmd);

            //09 转发CAN帧信息  TRANS || USER
            if (cmbTMODE.SelectedIndex == 0 || cmbTMODE.SelectedIndex == 4)
            {
                var set_cc = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.MSGFROMCAN);//CAN转串口转发帧信息
                string cbfmsgid, cbfmsg;
                if (cbMSGID.Checked) cbfmsgid = "1"; else cbfmsgid = "0";
                if (cbMSG.Checked) cbfmsg = "1"; else cbfmsg = "0";
                editcmd = $"{cbfmsgid},{cbfmsg}";
                if ((set_cc == null || set_cc.param != editcmd) && ConnectConfig.Instance.Type == ConnectType.Serial)
                    oc.AddSave(Cmd.MSGFROMCAN, editcmd);
            }
            #endregion

            #region 设置CAN转串口2参数
            //10透传标志设置  TPRTL
            if (cmbTMODE.SelectedIndex == 1)
            {
                var set_mark = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.MARK);//透传标志设置
                editcmd = $"{cmbMARKlocation.Text},{cmbMARKLength.Text}";
                if ((set_mark == null || set_mark.param != editcmd) && ConnectConfig.Instance.Type == ConnectType.Serial)
                    oc.AddSave(Cmd.MARK, editcmd);
            }

            //11 用户数据模式帧头设置  USER
            if (cmbTMODE.SelectedIndex == 4)
            {
                var set_ud = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.UDMHT);//用户数据模式帧头
                editcmd = $"{txtUDMHT1.Text},{txtUDMHT2.Text}";
                if ((set_ud == null || set_ud.param != editcmd) && ConnectConfig.Instance.Type == ConnectType.Serial)
                    oc.AddSave(Cmd.UDMHT, editcmd);
            }
            //12帧ID过滤表
            var set_ft = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.CANLT);//过滤表
            // The filter index maps 0 to the off constant, 1 to NDTF, 2 to EDTF and 3 to USER.
            if (cmbCANLT.SelectedIndex == 0) editcmd = cOFF;
            else if (cmbCANLT.SelectedIndex == 1) editcmd = "NDTF";
            else if (cmbCANLT.SelectedIndex == 2) editcmd = "EDTF";
            else if (cmbCANLT.SelectedIndex == 3) editcmd = "USER";
            if ((set_ft == null || set_ft.param != editcmd) && ConnectConfig.Instance.Type == ConnectType.Serial)
                oc.AddSave(Cmd.CANLT, editcmd);

            // Only the USER filter sends the grid entries, each as its own CANLTADD command after
            // the CANLT mode command.
            if (cmbCANLT.SelectedIndex == 3)
            {
                DataView v = new DataView(dtFrameListInfo);
                // ToTable(true, ...) keeps only distinct Type/ID pairs, so a repeated row is sent
                // once. The field now holds the new table, and the grid is bound to it again.
                this.dtFrameListInfo = v.ToTable(true, "Type", "ID");
                RefreshDataTable();
                // Rows with an empty type or ID are skipped, and so is a row whose type matches
                // neither label; for example a standard label with ID 123 queues NDTF,123.
                for (int i = 0; i < dtFrameListInfo.Rows.Count; i++)
                {
                    string Type = dtFrameListInfo.Rows[i]["Type"].ToString();
                    string ID = dtFrameListInfo.Rows[i]["ID"].ToString();
                    if (!String.IsNullOrEmpty(Type) && !String.IsNullOrEmpty(ID))
                    {
                        // The label is matched in either Chinese or English text, so both
                        // interface languages give the same command.
                        if (Type.Contains("标准") | Type.Contains("Standard"))
                        {
                            oc.AddSave(Cmd.CANLTADD, "NDTF," + ID);
                        }
                        else if (Type.Contains("扩展") | Type.Contains("Extended"))
                        {
                            oc.AddSave(Cmd.CANLTADD, "EDTF," + ID);
                        }
                    }
                }
            }

            //13打包长度
            var set_pack = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.PACKLEN);
            // The package length text is sent as typed; the stored answer is trimmed before it is
            // compared.
            editcmd = txtPACKLEN.Text;
            if ((set_pack == null || set_pack.param.Trim() != editcmd) && ConnectConfig.Instance.Type == ConnectType.Serial)
                oc.AddSave(Cmd.PACKLEN, editcmd);

            //MDBUS_RTU
            if (rbMDBSENON.Checked) editcmd = cON; else editcmd = cOFF;
            var set_cu = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.MDBSENON);//ModBus使能开关
            if ((set_cu == null || set_cu.param != editcmd) && ConnectConfig.Instance.Type == ConnectType.Serial)
                oc.AddSave(Cmd.MDBSENON, editcmd);
            // The ModBus mode is written only while ModBus is switched on; with the serial option,
            // index 0 sends RTUM and any other index sends RTUS.
            if (rbMDBSENON.Checked)
            {
                if (rbSerial.Checked)
                {
                    if (cmbMDBSMOD.SelectedIndex == 0)//原：RTUS(从机)   RTUM(主机)
                    {
                        editcmd = "RTUM";
                    }
                    else
                    {
                        editcmd = "RTUS";
                    }
                }
                var set_md = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.MDBSMOD);
                if ((set_md == null || set_md.param != editcmd) && ConnectConfig.Instance.Type == ConnectType.Serial)
                    oc.AddSave(Cmd.MDBSMOD, editcmd);
            }
            // The four ModBus tables are queued after all parameter commands, and SAVE is added
            // last, so it follows every other command in the queue.
            SendMasterTableToDevice();
            SendDetailTableToDevice(); 
            RcvMasterTableToDevice();
            RcvDetailTableToDevice();
            this.oc.AddSaveS(Cmd.SAVE);//保存
            #endregion

            #region 发送
            // Sending starts only on a serial connection; setFlag then blocks a new read or write
            // until it is cleared. With no command queued on serial, setFlag is cleared instead.
            if (OrderCmd.lisSendOrders.Count > 0 && ConnectConfig.Instance.Type == ConnectType.Serial)
            {
                setFlag = true;
                tmrSendTimer_Tick(null, null);
            }
            else if (OrderCmd.lisSendOrders.Count == 0 && ConnectConfig.Instance.Type == ConnectType.Serial)
            {
                setFlag = false;
            }
            #endregion
        }
        /// <summary>
        /// 设置端口
        /// </summary>
        public override void OpenPort()
        {
            // Opens the shared CommandSender; the connection type, the receive handler and the
            // send timer are set only when the port really opened.
            if (CommandSender.Instance == null) return;
            CommandSender.Instance.Open();
            if (CommandSender.Instance.IsOpen)
            {
                ConnectConfig.Instance.Type = ConnectType.Serial;
                // Each successful open adds the handler again, so opening twice without closing
                // delivers every answer twice.
                CommandSender.Instance.ReceiveHandel += Instance_ReceiveHandel;
                tmrSendTimer.Enabled = true;
            }
        }

        /// <summary>
        /// 关闭端口
        /// </summary>
        public override void ClosePort()
        {
            // Closing sets the connection type to None, so QueryParam stops at its connection
            // check and SetParam queues only its unconditional commands.
            if (CommandSender.Instance == null) return;
            CommandSender.Instance.Close();
            if (CommandSender.Instance != null)
            {
                ConnectConfig.Instance.Type = ConnectType.None;
                // The receive handler is removed and both flags are cleared, so a later open can
                // read and write again without waiting for a timeout.
                CommandSender.Instance.ReceiveHandel -= Instance_ReceiveHandel;
                queryFlag = false;
                setFlag = false;
            }
        }
    }
}
