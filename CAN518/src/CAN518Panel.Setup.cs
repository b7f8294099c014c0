/*
 * Builds and fills the CAN518 panel's configuration UI, hooks its data tables, and starts a device
 * parameter query. The receive master and detail grids get hand-built columns tied to binding
 * sources, and UIinit sets connection-dependent visibility and default control values. Query and
 * set operations share the static queryFlag and setFlag: QueryParam sets queryFlag and refuses to
 * start while either flag or isSearch is set, and CheckDevNotNull, TimeoutHint and the
 * unsupported-connection branch clear them again. For serial connections QueryParam queues a fixed
 * sequence of commands into oc and then runs the send timer's tick handler once; for MODBUS_UDP it
 * hands off to NetQuery.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ContentCore.Abstracts;
using ContentCore.Models;
using Localization;
using UserControls;

namespace CAN518
{
    public partial class CAN518Panel : ContentCore.BaseContent
    {
        /// <summary>
        /// Each column's Name is what code can look cells up by, and its DataPropertyName picks the
        /// bound table field, so renaming either breaks lookups or binding separately.
        /// </summary>
        private void RcvSetupDataGridViews()
        {
            // Set all generated columns to non-visible (we'll only use the ones we want):
            this.RcvmasterDataGridView.AutoGenerateColumns = false;

            // Tell the grid to use the binding source as its datasource:
            this.RcvmasterDataGridView.DataSource = this.RcvmasterBindingSource;

            // Instantiate each column and set it to the correct datasource column
            this.RcvmasterDataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "ReportId",
                HeaderText =
                    LanguageManager.Instance.getLocaltionStr(
                        "REPORT_NO"),
                DataPropertyName = "ReportId",
                Visible = false,
            });
            // MaxInputLength only limits what a user can type while editing the cell; values that
            // arrive through the binding source are not cut to 8 characters.
            this.RcvmasterDataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "ReportName",
                HeaderText =
                    LanguageManager.Instance.getLocaltionStr(
                        "REPORT_NAME"),
                DataPropertyName = "ReportName",
                MaxInputLength = 8,
            });

            // Unlike the name column, FrameId has no input length limit.
            this.RcvmasterDataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "FrameId",
                HeaderText =
                     LanguageManager.Instance.getLocaltionStr(
                           "FRAME_ID"),
                DataPropertyName = "FrameId",
            });
            // The FrameType items are localized strings, so a bound FrameType value must equal one
            // of these texts in the current language or the grid raises a DataError for that cell.
            this.RcvmasterDataGridView.Columns.Add(new DataGridViewComboBoxColumn
            {
                Name = "FrameType",
                HeaderText =
                      LanguageManager.Instance.getLocaltionStr(
                            "FRAME_TYPE"),

                DataPropertyName = "FrameType",
                Items =
                    {
                        LanguageManager.Instance.getLocaltionStr(
                            "StandardFrame"),

                        LanguageManager.Instance.getLocaltionStr(
                            "ExtendedFrame"),
                    },
            });
            this.RcvmasterDataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "SlaveAddr",
                HeaderText =
                       LanguageManager.Instance.getLocaltionStr(
                              "SLAVE_ADDRESS"),
                DataPropertyName = "SlaveAddr",
            });
            // UseColumnTextForButtonValue makes every row's button show the localized DELETE text
            // instead of a bound value; the Name "MasterDeleteButton" sets it apart from the
            // detail grid's delete column.
            var dgvButtonColumn = new DataGridViewButtonColumn
            {
                Name = "MasterDeleteButton",
                HeaderText =
                       LanguageManager.Instance.getLocaltionStr(
                              "OPERATION"),
                Text =
                       LanguageManager.Instance.getLocaltionStr(
                              "DELETE"),
                UseColumnTextForButtonValue = true,
            };
            this.RcvmasterDataGridView.Columns.Add(dgvButtonColumn);

            // Whole-row selection, so a click on any cell selects the full report row.
            this.RcvmasterDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // Set all generated columns to non-visible (we'll only use the ones we want):
            this.RcvdetailDataGridView.AutoGenerateColumns = false;

            // Tell the grid to use the binding source as its datasource:
            this.RcvdetailDataGridView.DataSource = this.RcvdetailBindingSource;

            // Instantiate each column and set it to the correct datasource column
            this.RcvdetailDataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "ReportId",
                HeaderText =
                    LanguageManager.Instance.getLocaltionStr(
                        "REPORT_NO"),
                DataPropertyName = "ReportId",
                Visible = false,
            });
            // As with the master grid, the 8-character limit applies only to typed input.
            this.RcvdetailDataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "VarName",
                HeaderText =
                    LanguageManager.Instance.getLocaltionStr(
                        "VARIABLE_NAME"),
                DataPropertyName = "VarName",
                MaxInputLength = 8,
            });

            // These items are not localized, so bound DataSize values must be exactly one of these
            // five words.
            this.RcvdetailDataGridView.Columns.Add(new DataGridViewComboBoxColumn
            {
                Name = "DataSize",
                HeaderText =
                    LanguageManager.Instance.getLocaltionStr(
                        "DATA_SIZE"),
                DataPropertyName = "DataSize",
                Items =
                    {
                        "ALL",
                        "BYTE",
                        "WORD",
                        "DWORD",
                        "QWORD",
                    },
            });
            this.RcvdetailDataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "Offset",
                HeaderText =
                       LanguageManager.Instance.getLocaltionStr(
                              "OFFSET"),
                DataPropertyName = "Offset",
            });
            // Only one register type is offered, and it is a localized string, so stored values
            // must match its text in the current language.
            this.RcvdetailDataGridView.Columns.Add(new DataGridViewComboBoxColumn
            {
                Name = "RegisterType",
                HeaderText =
                       LanguageManager.Instance.getLocaltionStr(
                              "REGISTER_TYPE"),
                DataPropertyName = "RegisterType",
                Items =
                    {
                        LanguageManager.Instance.getLocaltionStr(
                            "HOLDING_REGISTER"),
                    },
            });

            var regAddrCol = new DataGridViewTextBoxColumn
            {
                Name = "RegisterAddr",
                HeaderText =
                       LanguageManager.Instance.getLocaltionStr(
                              "REGISTER_ADDRESS"),
                DataPropertyName = "RegisterAddr",
            };
            this.RcvdetailDataGridView.Columns.Add(regAddrCol);

            // The distinct Name "DetailDeleteButton" lets a handler tell this column from the
            // master grid's delete column even though both show the same header and text.
            var dgvButtonColumn2 = new DataGridViewButtonColumn
            {
                Name = "DetailDeleteButton",
                HeaderText =
                       LanguageManager.Instance.getLocaltionStr(
                              "OPERATION"),
                Text =
                       LanguageManager.Instance.getLocaltionStr(
                              "DELETE"),
                UseColumnTextForButtonValue = true,
            };
            this.RcvdetailDataGridView.Columns.Add(dgvButtonColumn2);
            this.RcvdetailDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>
        /// Each call adds one more subscription, so calling it twice would run every handler twice
        /// per row change; it should run once per table instance.
        /// </summary>
        private void SendSetupEventHandlers()
        {
            SendmasterTable.RowChanged += new DataRowChangeEventHandler(SendMasterTable_RowChanged);
            SenddetailTable.RowChanged += new DataRowChangeEventHandler(SendDetailTable_RowChanged);
            SendmasterTable.TableNewRow += new DataTableNewRowEventHandler(SendMasterTable_TableNewRow);
        }
        /// <summary>
        /// The receive side hooks only RowChanged; unlike the send side, no TableNewRow handler is
        /// attached to its master table.
        /// </summary>
        private void RcvSetupEventHandlers()
        {

            RcvmasterTable.RowChanged += new DataRowChangeEventHandler(RcvMasterTable_RowChanged);

            RcvdetailTable.RowChanged += new DataRowChangeEventHandler(RcvDetailTable_RowChanged);

        }

        protected override CreateParams CreateParams
        {
            // Overrides the window creation parameters: takes the base class values and ORs in one
            // extended-style bit, keeping all existing style bits.
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle = cp.ExStyle | 0x02000000;
                return cp;
            }
        }
        #region Component Designer 生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The network is closed only on the managed-dispose path and only when components
            // exists; if components is null, CloseNet is skipped as well.
            if (disposing && (components != null))
            {
                if (this.udpSocketDeviceManager != null)
                {
                    // CloseNet runs before components.Dispose, while the controls and the socket
                    // manager are still usable.
                    this.CloseNet();
                }
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Precondition: each combo box must already hold enough items for the index set here, e.g.
        /// cmbBaudRate needs at least 9 items for index 8, or setting SelectedIndex throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void UIinit()
        {
            // The device grid is shown only for MODBUS_UDP connections.
            if ((ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.MODBUS_UDP))
                this.dgv_devices.Visible = true;
            else
                this.dgv_devices.Visible = false;
            // groupBox9 and the MAC address controls below are shown only for SERIAL connections.
            if ((ContentCore.Models.ConnectConfig.Instance.Type != ContentCore.Models.ConnectType.SERIAL))
                this.groupBox9.Visible = false;
            else
                this.groupBox9.Visible = true;

            if ((ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SERIAL))
            {
                lblMacAddr.Visible = true;
                txtMacAddr.Visible = true;
            }
            else
            {
                lblMacAddr.Visible = false;
                txtMacAddr.Visible = false;
            }

            txtProductType.Text = LanguageManager.Instance.getLocaltionStr ("txtProductTypeCan518");
            // rbNet is checked first so that reading rbNet.Checked on the next two lines makes
            // both conversion mode buttons visible.
            rbNet.Checked = true;
            rbSerial.Visible = true;
            this.rbUart2Net.Visible = this.rbNet.Checked;
            this.rbCan2Net.Visible = this.rbNet.Checked;
            this.rbCan2Net.Checked = true;
            rdbtnCAN.Checked = true;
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
            // DataTable column names must be unique, so a second UIinit call on the same
            // dtFrameListInfo would throw DuplicateNameException here; UIinit is meant to run
            // once.
            dtFrameListInfo.Columns.Add("Type", typeof(string));
            dtFrameListInfo.Columns.Add("ID", typeof(string));
            // Values in the Type field must match one of these two localized texts, or the combo
            // cell raises a DataError.
            DataGridViewComboBoxColumn ct = new DataGridViewComboBoxColumn();
            ct.Items.Add(LanguageManager.Instance.getLocaltionStr("CONVERSION_SET_STANDARD_FRAMES"));
            ct.Items.Add(LanguageManager.Instance.getLocaltionStr("CONVERSION_SET_EXTENDED_FRAMES"));
            ct.HeaderText = LanguageManager.Instance.getLocaltionStr("CONVERSION_SET_Type");
            ct.DataPropertyName = "Type";
            ct.Name = "cType";
            dgvADDLIST.Columns.Add(ct);
            DataGridViewTextBoxColumn id = new DataGridViewTextBoxColumn();
            id.HeaderText = "ID";
            id.DataPropertyName = "ID";
            id.Name = "cId";
            // IDs are limited to 8 typed characters, the same limit used for report and variable
            // names.
            id.MaxInputLength = 8;
            dgvADDLIST.Columns.Add(id);
            // Auto-generation is turned off before DataSource is set, so only the two columns
            // built here appear instead of extra ones generated from the table.
            dgvADDLIST.AutoGenerateColumns = false;
            dgvADDLIST.DataSource = dtFrameListInfo;
            chbSOCKA.Checked = true;
            chbSOCKB.Checked = true;
            // All five containers share one click handler.
            gbCANParams.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gp_MouseClick);
            gbSerial.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gp_MouseClick);
            gbNet.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gp_MouseClick);
            fl_InterfaceSet.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gp_MouseClick);
            gbSocketParams.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gp_MouseClick);
        }

        /// <summary>
        /// Returns false when no device is selected, after showing a hint and clearing both flags
        /// so that a later query or set is not blocked by a stale flag.
        /// </summary>
        public bool CheckDevNotNull()
        {
            if (CurrentDev == null)
            {
                MessageBox.Show(LanguageManager.Instance.getLocaltionStr("Select_Dev_INFO"));
                queryFlag = false;
                setFlag = false;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Clears both flags after the timeout message, so a new query or set can start.
        /// </summary>
        public void TimeoutHint()
        {
            MessageBox.Show(LanguageManager.Instance.getLocaltionStr("Timeout_INFO"));
            queryFlag = false;
            setFlag = false;
        }
        #endregion

        public override void QueryParam()
        {
            // The error counter is reset even when the guard below returns early.
            SetErrParamNum = 0;
            // Re-entry guard: while a query, a set or a search is running, a second query does
            // nothing, and queryFlag is left as it is.
            if (CAN518Panel.queryFlag || CAN518Panel.setFlag || isSearch)
                return;
            CAN518Panel.queryFlag = true;
            // Clears the frame list and the shared static query parameter list, so results from an
            // earlier query are not mixed with this one.
            this.dtFrameListInfo.Rows.Clear();
            ContentCore.Util.publicFun.lisqueryParams.Clear();
            if ((ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.MODBUS_UDP))
            {
                NetQuery();
            }
            else if ((ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SERIAL))
            {
                // Commands are queued in this fixed order.
                oc.AddQuery(Cmd.GMR);
                oc.AddQuery(Cmd.VER);
                oc.AddQuery(Cmd.SN);
                oc.AddQuery(Cmd.ETHPRTMD);
                oc.AddQuery(Cmd.ETHUT);
                oc.AddQuery(Cmd.CANBAU);
                oc.AddQuery(Cmd.CANFD);
                oc.AddQuery(Cmd.BAUDADVCFG);
                oc.AddQuery(Cmd.DBAUDADVCFG);
                oc.AddQuery(Cmd.UART);
                oc.AddQuery(Cmd.IPADDR);
                oc.AddQuery(Cmd.DNS);
                oc.AddQuery(Cmd.TMODE);
                oc.AddQuery(Cmd.TRDIR);
                oc.AddQuery(Cmd.MIDFTEN);
                oc.AddQuery(Cmd.MARK);
                oc.AddQuery(Cmd.MDHASH);
                oc.AddQuery(Cmd.PLIDLT);
                oc.AddQuery(Cmd.PSLEN);
                oc.AddQuery(Cmd.SOCKA);
                oc.AddQuery(Cmd.SOCKB);
                oc.AddQuery(Cmd.NETPA);
                oc.AddQuery(Cmd.NETPB);
                oc.AddQuery(Cmd.SOCKAPT);
                oc.AddQuery(Cmd.SOCKBPT);
                oc.AddQuery(Cmd.SOCKAOTEN);
                oc.AddQuery(Cmd.SOCKBOTEN);
                oc.AddQuery(Cmd.SOCKAOTTM);
                oc.AddQuery(Cmd.SOCKBOTTM);
                oc.AddQuery(Cmd.UDPIPEN);
                oc.AddQuery(Cmd.UDPIPENB);
                oc.AddQuery(Cmd.SOCKASL);
                oc.AddQuery(Cmd.SOCKASLTP);
                oc.AddQuery(Cmd.TCRCTIM);
                oc.AddQuery(Cmd.DETEN);
                oc.AddQuery(Cmd.DETIM);
                oc.AddQuery(Cmd.DETDT);
                oc.AddQuery(Cmd.DETDT1);
                oc.AddQuery(Cmd.DETCAN);
                oc.AddQuery(Cmd.REGEN);
                oc.AddQuery(Cmd.REGM);
                oc.AddQuery(Cmd.REGDT);
                oc.AddQuery(Cmd.REGDT1);
                oc.AddQuery(Cmd.CANWKMOD);
                oc.AddQuery(Cmd.CANPACLEN);
                oc.AddQuery(Cmd.CANPACPLEN);
                oc.AddQuery(Cmd.TDTIM);
                oc.AddQuery(Cmd.NOTEN);
                oc.AddQuery(Cmd.MBSEN);
                oc.AddQuery(Cmd.MBSMOD);
                // The four report tables are emptied before the report count and variable queries
                // are queued.
                this.SendmasterTable.Rows.Clear();
                this.SenddetailTable.Rows.Clear();
                this.RcvmasterTable.Rows.Clear();
                this.RcvdetailTable.Rows.Clear();
                oc.AddQuery(Cmd.MBSRPTCNT);
                oc.AddQuery(Cmd.MBSVAR);
                oc.AddQuery(Cmd.MBMRPTCNT);
                oc.AddQuery(Cmd.MBMVAR);
                // Calls the timer's tick handler directly with null sender and arguments instead
                // of waiting for a timer event, so that handler must accept nulls.
                this.tmrSendTimer_Tick(null, null);
            }
            else
                queryFlag = false;
        }
    }
}
