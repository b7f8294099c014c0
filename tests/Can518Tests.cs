/*
 * Drives the CAN518 panel of the main window through its controls against a simulated gateway, and
 * checks both what the form shows and what the gateway stores. Helpers build state in a fixed
 * order. Start creates the gateway. Open shows the form, picks the model and the connection type,
 * and waits for the panel. Connected then searches, picks the CAN518 row and connects, while
 * PortOpen opens the serial port instead. ChangeValues, AssertChangedValuesHeld and
 * AssertChangedValuesReadBack are used together by the network and serial write tests, and Dispose
 * releases whatever Start created.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CAN518;
using ConfigTool;
using ContentCore.Models;
using ContentCore.Util;
using GatewaySim;
using Xunit;

namespace Tests
{
    /// <summary>CAN518's jobs, driven through the main window against the gateway stand-in (UDP on loopback, serial over a pty pair).</summary>
    public class Can518Tests : IDisposable
    {
        /// <summary>
        /// Null until Start runs, so tests that only call Open have no gateway; each test reads
        /// stored values through its indexer and Rows.
        /// </summary>
        internal Gateway gateway;
        /// <summary>
        /// Created only for serial tests; the gateway gets its Device end and the form gets its
        /// Port name.
        /// </summary>
        private SerialPair pair;

        /// <summary>
        /// xUnit builds a new instance per test, but these statics outlive any one form, so queued
        /// query results, send orders, busy flags and the picked device are reset to keep one test
        /// from seeing another's leftovers.
        /// </summary>
        public Can518Tests()
        {
            publicFun.lisqueryParams.Clear();
            OrderCmd.lisSendOrders.Clear();
            CAN518Panel.queryFlag = CAN518Panel.setFlag = false;
            CAN518Panel.CurrentDev = null;
        }

        private void Start(bool serial = false, string table = null)
        {
            // The pair must exist before the options are built, because SerialPath reads
            // pair.Device.
            if (serial)
                pair = new SerialPair();
            // The UDP port is the first free one from 21000 up. SearchPort matches what the form
            // searches on, and the keyword comes from the same ini entry the form reads, so the
            // search finds this gateway and the read-back keyword check can compare with the ini
            // value.
            gateway = new Gateway(new Options
            {
                Model = "CAN518",
                TablePath = table,
                UdpPort = IPAndPortHelper.GetFirstAvailablePort(21000),
                SearchPort = Ui.SearchPort,
                Keyword = OperateIniFile.ReadInIPara("Search", "Keyword"),
                SerialPath = serial ? pair.Device : null
            });
            gateway.Start();
        }

        /// <summary>
        /// Either field may be null, for example when a test only opened the form or never used
        /// serial.
        /// </summary>
        public void Dispose()
        {
            if (gateway != null)
                gateway.Dispose();
            if (pair != null)
                pair.Dispose();
        }

        /// <summary>
        /// Selecting the model and setting the serial radio button decide which panel and which
        /// tabs appear.
        /// </summary>
        private static MainForm Open(bool serial)
        {
            MainForm form = new MainForm();
            form.Show();
            form.cmbModel.SelectedItem = "CAN518";
            form.rbSerial.Checked = serial;
            // Later steps look up controls inside the panel, so this waits until the panel is a
            // CAN518Panel whose handle exists.
            Ui.WaitFor(() => form.Panel is CAN518Panel && form.Panel.IsHandleCreated, what: "panel shown");
            return form;
        }

        /// <summary>The main window with the CAN518 panel, its gateway searched and picked.</summary>
        internal MainForm Connected(string table = null)
        {
            // Network connection only; serial tests go through PortOpen instead.
            Start(false, table);
            MainForm form = Open(false);
            form.btnSearch.PerformClick();
            DataGridView devices = Ui.Control<DataGridView>(form, "dgv_devices");
            // The search fills rows as replies arrive, so this waits for the CAN518 row first and
            // then for the panel's private isSearch flag to fall back to false.
            Ui.WaitFor(() => devices.Rows.Cast<DataGridViewRow>().Any(r => "CAN518".Equals(r.Cells["DeviceName"].Value)), what: "device found");
            Ui.WaitFor(() => !Ui.Get<bool>(form.Panel, "isSearch"), what: "search end");
            Pick(form);
            // Connecting needs a picked device, which Pick asserts is set.
            form.btnConnect.PerformClick();
            return form;
        }

        /// <summary>
        /// Also called again after a write in the network tests, because a write clears CurrentDev
        /// and the next read or write needs it set again.
        /// </summary>
        private static void Pick(MainForm form)
        {
            DataGridView devices = Ui.Control<DataGridView>(form, "dgv_devices");
            // Another model's stand-in may answer the same search.
            devices.CurrentCell = devices.Rows.Cast<DataGridViewRow>().First(r => "CAN518".Equals(r.Cells["DeviceName"].Value)).Cells[0];
            // The mouse-up handler is invoked by name with null event args after the current cell
            // is set; the assertion below is what proves the device was picked.
            Ui.Call(form.Panel, "dgv_devices_CellMouseUp", devices, null);
            Assert.NotNull(CAN518Panel.CurrentDev);
        }

        /// <summary>The main window with the CAN518 panel in serial connection, its port open.</summary>
        private MainForm PortOpen()
        {
            Start(true);
            MainForm form = Open(true);
            // The form opens the pty end named by Port, while the gateway listens on Device.
            form.txtPortName.Text = pair.Port;
            form.btnOpenPort.PerformClick();
            // An open port switches the shared connection type to COM; closing it sets it back to
            // NULL.
            Assert.Equal(ConnectType.COM, ConnectConfig.Instance.Type);
            return form;
        }

        /// <summary>Changes values on several tabs (interface, conversion, server, Modbus).</summary>
        private static void ChangeValues(MainForm form)
        {
            // Each change maps to one gateway key in AssertChangedValuesHeld. For example, "250K"
            // with frame type index 1 is expected to be stored as VALUE3 "250,0,EDTF".
            Ui.Control<ComboBox>(form, "cmbCANBaud").Text = "250K";
            Ui.Control<ComboBox>(form, "cmbFrameType").SelectedIndex = 1;
            // Only the IP part is changed; the held VALUE15 keeps the mask and gateway address
            // that were already there.
            Ui.Control<Control>(form, "txtStaticIP").Text = "192.0.2.9";
            Ui.Control<ComboBox>(form, "cmbTRDIR").SelectedIndex = 1;
            Ui.Control<TextBox>(form, "txtServerIp").Text = "192.0.2.55";
            // Heartbeat index 2 is expected to be stored as HEART "UART".
            Ui.Control<ComboBox>(form, "cmbHeartbeatEn").SelectedIndex = 2;
            Ui.Control<TextBox>(form, "txtRSTIM").Text = "7200";
            Ui.Control<RadioButton>(form, "rbMDBSENOFF").Checked = true;
        }

        /// <summary>
        /// SOCKETATYPE keeps port 8234 alongside the new server IP, which shows the write merges
        /// the edited field into the existing value instead of sending it alone.
        /// </summary>
        private void AssertChangedValuesHeld()
        {
            Assert.Equal("250,0,EDTF", gateway["VALUE3"]);
            Assert.Equal("STATIC,192.0.2.9,255.255.255.0,192.0.2.1", gateway["VALUE15"]);
            Assert.Equal("CAN-NET", gateway["VALUE17"]);
            Assert.Equal("TCPC,192.0.2.55,8234", gateway["SOCKETATYPE"]);
            Assert.Equal("UART", gateway["HEART"]);
            Assert.Equal("7200", gateway["RETRANSMISITIM"]);
            Assert.Equal("OFF", gateway["MDBSENABLED"]);
        }

        /// <summary>Scrambles the changed fields, reads, and checks the values read back.</summary>
        private static void AssertChangedValuesReadBack(MainForm form)
        {
            // Only four fields are scrambled. The others still hold the written values, so their
            // checks below only show that the read did not overwrite them with something else.
            Ui.Control<ComboBox>(form, "cmbCANBaud").Text = "1000K";
            Ui.Control<TextBox>(form, "txtServerIp").Text = "";
            Ui.Control<TextBox>(form, "txtRSTIM").Text = "";
            Ui.Control<RadioButton>(form, "rbMDBSENON").Checked = true;
            // The read must restore the gateway's values into every scrambled box.
            Ui.ReadAll(form);
            Assert.Equal("250K", Ui.Control<ComboBox>(form, "cmbCANBaud").Text);
            Assert.Equal(1, Ui.Control<ComboBox>(form, "cmbFrameType").SelectedIndex);
            Assert.Equal("192.0.2.9", Ui.Control<Control>(form, "txtStaticIP").Text);
            Assert.Equal(1, Ui.Control<ComboBox>(form, "cmbTRDIR").SelectedIndex);
            Assert.Equal("192.0.2.55", Ui.Control<TextBox>(form, "txtServerIp").Text);
            Assert.Equal(2, Ui.Control<ComboBox>(form, "cmbHeartbeatEn").SelectedIndex);
            Assert.Equal("7200", Ui.Control<TextBox>(form, "txtRSTIM").Text);
            // The read restores MDBSENABLED OFF, so the ON radio button ends up unchecked.
            Assert.False(Ui.Control<RadioButton>(form, "rbMDBSENON").Checked);
        }

        [Fact]
        public void SearchPickAndRead_FillsEveryTab()
        {
            Ui.Run(() =>
            {
                MainForm form = Connected();
                // A send-report row is injected before the read, so the Modbus table has a first
                // row named Rep1 to check.
                gateway.Handle("AT+SendReportCfg=1,1,Rep1,NDTF,123,0,8,0,0,NDTF,1000");
                Ui.ReadAll(form);
                // These are the gateway's default values: a 500K baud, BS1 7, a static IP, the
                // message-ID option on, a server IP and heartbeat text.
                Assert.Contains("CAN FD ETH RS232/RS485 Converter", Ui.Control<TextBox>(form, "txtProductVer").Text);
                Assert.Equal("500K", Ui.Control<ComboBox>(form, "cmbCANBaud").Text);
                Assert.Equal("7", Ui.Control<TextBox>(form, "txtBS1").Text);
                Assert.Equal("192.0.2.8", Ui.Control<Control>(form, "txtStaticIP").Text);
                Assert.True(Ui.Control<CheckBox>(form, "cbMSGID").Checked);
                Assert.Equal("192.0.2.100", Ui.Control<TextBox>(form, "txtServerIp").Text);
                Assert.Equal("heartbeat", Ui.Control<TextBox>(form, "txtHeartbeatData").Text);
                Assert.Equal(OperateIniFile.ReadInIPara("Search", "Keyword"), Ui.Control<TextBox>(form, "txtKeyWord").Text);
                Assert.Equal("Rep1", Ui.Control<System.Data.DataTable>(form, "SendmasterTable").Rows[0]["ReportName"]);
            });
        }

        [Fact]
        public void WriteAll_StoresTheChangedValuesAndReadsThemBack()
        {
            Ui.Run(() =>
            {
                // The read first fills the snapshot that the write compares with.
                MainForm form = Connected();
                Ui.ReadAll(form);
                ChangeValues(form);
                Ui.WriteAll(form);
                AssertChangedValuesHeld();
                // A write forgets the picked device.
                Pick(form);
                AssertChangedValuesReadBack(form);
            });
        }

        /// <summary>
        /// A write sends only the fields that differ from the last read, not what the gateway
        /// currently holds.
        /// </summary>
        [Fact]
        public void WriteAll_SendsOnlyWhatDiffersFromTheValuesRead()
        {
            Ui.Run(() =>
            {
                MainForm form = Connected();
                Ui.ReadAll(form);
                // The gateway's reconnect time is changed after the read, so the form's value
                // still equals the read snapshot.
                gateway.Handle("AT+RESPONSETMIE=99");
                Ui.Control<TextBox>(form, "txtRSTIM").Text = "7200";
                Ui.WriteAll(form);
                Assert.Equal("7200", gateway["RETRANSMISITIM"]);
                // The reconnect time on the form equals the one read, so it is not sent again.
                Assert.Equal("99", gateway["RESPONSETMIE"]);

                // After a second read the write compares with that read: the first read's value is sent.
                Pick(form);
                // This read loads 99 into txtRCTIM, and the new snapshot now holds 99. Setting 30
                // therefore differs and is sent.
                Ui.ReadAll(form);
                Ui.Control<TextBox>(form, "txtRCTIM").Text = "30";
                Ui.WriteAll(form);
                Assert.Equal("30", gateway["RESPONSETMIE"]);
            });
        }

        [Fact]
        public void Serial_OpenReadWriteReadBackClose()
        {
            Ui.Run(() =>
            {
                // The serial path needs no Pick, since these commands go to the open port rather
                // than to a picked device.
                MainForm form = PortOpen();
                Ui.ReadAll(form);
                Assert.Contains("CAN FD ETH RS232/RS485 Converter", Ui.Control<TextBox>(form, "txtProductVer").Text);
                // cmbUARTRS is expected to read RS232 over the serial connection.
                Assert.Equal("RS232", Ui.Control<ComboBox>(form, "cmbUARTRS").Text);
                ChangeValues(form);
                Ui.WriteAll(form);
                // The serial write logs a success line, which the network tests do not check.
                Assert.Contains("参数设置成功", form.txtLog.Text);
                AssertChangedValuesHeld();
                AssertChangedValuesReadBack(form);
                // Closing the port must both close the shared sender and reset the connection
                // type.
                form.btnClosePort.PerformClick();
                Assert.False(ContentCore.Communication.CommandSender.Instance.IsOpen);
                Assert.Equal(ConnectType.NULL, ConnectConfig.Instance.Type);
            });
        }

        [Fact]
        public void Panel_OpensInNetworkAndInSerialConnection()
        {
            Ui.Run(() =>
            {
                MainForm form = Open(false);
                // The five tab pages are checked by name and in order in network mode.
                Assert.Equal(new[] { "tbInfoAll", "tb_InterfaceSet", "tb_TransforSet", "tb_ServerSet", "tb_modbus" },
                    Ui.Control<TabControl>(form, "tabConn").TabPages.Cast<TabPage>().Select(p => p.Name));
                Assert.True(Ui.Control<DataGridView>(form, "dgv_devices").Visible);
                // Switching to serial keeps all five tabs but hides the device grid, which only
                // the network search uses.
                form.rbSerial.Checked = true;
                Assert.Equal(5, Ui.Control<TabControl>(form, "tabConn").TabCount);
                Assert.False(Ui.Control<DataGridView>(form, "dgv_devices").Visible);
                // A WinForms control reports Visible as false while its tab page is not shown, so
                // the page holding groupBox9 is selected first.
                Ui.Control<TabControl>(form, "tabConn").SelectedTab = Ui.Page(Ui.Control<GroupBox>(form, "groupBox9"));
                Assert.True(Ui.Control<GroupBox>(form, "groupBox9").Visible);
            });
        }

        [Fact]
        public void FilterList_QueryAddWriteDeleteClear()
        {
            Ui.Run(() =>
            {
                MainForm form = Connected();
                // The USER filter mode is what enables the filter-list panel. The CUSTOMFILT row
                // gives the read one entry to load.
                gateway.Handle("AT+VALUE22=USER");
                gateway.Handle("AT+CUSTOMFILT=EDTF,1ABC");
                Ui.ReadAll(form);
                DataGridView grid = Ui.Control<DataGridView>(form, "dgvADDLIST");
                Assert.True(Ui.Control<Panel>(form, "pnlADDLIST").Enabled);
                Assert.Equal(1, grid.Rows.Count);
                // The read keeps the filter mode and the list once each, for the write to compare with.
                Assert.Equal("USER", publicFun.lisqueryParams.Single(p => p.cmd == Cmd.VALUE22).param);
                Assert.Single(publicFun.lisqueryParams, p => p.cmd == Cmd.CUSTOMFILT);

                Ui.Click(form, "btnAdd");
                // The first cell takes a display label rather than the code; the expected gateway
                // rows show that this label is sent as NDTF.
                grid.Rows[1].Cells[0].Value = "标准帧";
                grid.Rows[1].Cells[1].Value = "123";
                // Set is expected to append the new row after the existing one, in grid order.
                Ui.Click(form, "btnSet");
                Assert.Equal(new[] { "EDTF,1ABC", "NDTF,123" }, gateway.Rows("CUSTOMFILT"));

                gateway.Handle("AT+CUSTOMFILT=NDTF,7FF");
                // A query reloads the whole list from the gateway, so the row added there directly
                // shows up as a third row. The first row's code EDTF is shown as its display
                // label.
                Ui.Click(form, "btnQuery");
                Assert.Equal(3, grid.Rows.Count);
                Assert.Equal("扩展帧", grid.Rows[0].Cells[0].Value);

                // Deleting row 1 removes NDTF,123 on the gateway and leaves the other two in
                // order.
                grid.CurrentCell = grid.Rows[1].Cells[1];
                Ui.Click(form, "btnDelete");
                Assert.Equal(new[] { "EDTF,1ABC", "NDTF,7FF" }, gateway.Rows("CUSTOMFILT"));
                Assert.Equal(2, grid.Rows.Count);

                // Clear empties both the gateway list and the grid.
                Ui.Click(form, "btnClear");
                Assert.Empty(gateway.Rows("CUSTOMFILT"));
                Assert.Equal(0, grid.Rows.Count);
            });
        }

        [Fact]
        public void ModbusTables_AddEditWriteQueryDeleteRowDeleteAll()
        {
            Ui.Run(() =>
            {
                MainForm form = Connected();
                var reports = Ui.Control<System.Data.DataTable>(form, "SendmasterTable");
                var variables = Ui.Control<System.Data.DataTable>(form, "SenddetailTable");
                Ui.Control<TabControl>(form, "tabReport").SelectedTab = Ui.Control<TabPage>(form, "tabSend");
                Ui.Click(form, "btnAddReport", 0);
                DataGridView masterGrid = Ui.Control<DataGridView>(form, "SendmasterDataGridView");
                // A variable is added under the current report row, so that row is selected first.
                masterGrid.CurrentCell = masterGrid.Rows[0].Cells[1];
                Ui.Click(form, "btnAddVar", 0);
                Assert.Equal(1, variables.Rows.Count);

                // A report renamed twice before a write keeps its variables.
                reports.Rows[0]["ReportId"] = "5";
                reports.Rows[0]["ReportId"] = "1";
                Assert.Equal("1", variables.Rows[0]["ReportId"].ToString());

                // An invalid slave address is reset to 1 and the reason logged.
                reports.Rows[0]["SlaveAddr"] = "300";
                reports.Rows[0]["ReportName"] = "Rep1";
                variables.Rows[0]["RegisterAddr"] = "5";
                Assert.Equal("1", reports.Rows[0]["SlaveAddr"].ToString());
                Assert.Contains("从机地址必须在 1-255 之间", form.txtLog.Text);

                Ui.Click(form, "btnModbusSet");
                // The sent rows combine the table values with defaults for the fields that were
                // not edited.
                Assert.Equal(new[] { "1,1,Rep1,NDTF,1,0,8,0,1,NDTF,1000" }, gateway.Rows("SendReportCfg"));
                Assert.Equal(new[] { "1,1,var01,1,0,3,5,1" }, gateway.Rows("SendVarCfg"));

                // Receive-side rows are placed only on the gateway, so the query is the only way
                // they reach the form.
                gateway.Handle("AT+RcvReportCfg=2,Rx2,100,EDTF,3");
                gateway.Handle("AT+RcvVarCfg=2,1,v1,2,0,3,7");
                // A second click while the first query runs adds no rows twice.
                Ui.Click(form, "btnModbusQuery", 0);
                Ui.Click(form, "btnModbusQuery");
                Assert.Equal(1, reports.Rows.Count);
                Assert.Equal("Rep1", reports.Rows[0]["ReportName"]);
                Assert.Equal(1, variables.Rows.Count);
                var rcvReports = Ui.Control<System.Data.DataTable>(form, "RcvmasterTable");
                var rcvVariables = Ui.Control<System.Data.DataTable>(form, "RcvdetailTable");
                Assert.Equal("Rx2", rcvReports.Rows[0]["ReportName"]);
                // The variable's data size is shown as the text WORD.
                Assert.Equal("WORD", rcvVariables.Rows[0]["DataSize"]);
                // Renaming a receive report carries over to its variables in the same way as on
                // the send side.
                rcvReports.Rows[0]["ReportId"] = "6";
                rcvReports.Rows[0]["ReportId"] = "2";
                Assert.Equal("2", rcvVariables.Rows[0]["ReportId"].ToString());

                // The handlers behind the grid's delete button and the delete-all button once confirmed.
                Ui.Call(form.Panel, "DeleteSendDetailRow", 0);
                Ui.Pump(300);
                Assert.Empty(gateway.Rows("SendVarCfg"));
                Assert.Equal(0, variables.Rows.Count);
                Ui.Call(form.Panel, "DeleteRcvMasterRow", -1);
                Ui.Pump(300);
                Assert.Empty(gateway.Rows("RcvReportCfg"));
                Assert.Empty(gateway.Rows("RcvVarCfg"));
                Assert.Equal(0, Ui.Control<System.Data.DataTable>(form, "RcvmasterTable").Rows.Count);
            });
        }

        [Fact]
        public void TypedCommand_OverUdp_AsTextAndAsHex_LogsTheReply()
        {
            Ui.Run(() =>
            {
                MainForm form = Connected();
                // The text command is sent as typed; the reply is written to the log.
                form.txtCommand.Text = "AT+SN?";
                form.btnSend.PerformClick();
                Ui.WaitFor(() => form.txtLog.Text.Contains("+SN:0518000001"), what: "text reply");
                form.txtCommand.Text = "41542B4641573F";
                // With chkHex on, the text box is sent as hex bytes, and the wait expects an error
                // reply to that command.
                form.chkHex.Checked = true;
                form.btnSend.PerformClick();
                Ui.WaitFor(() => form.txtLog.Text.Contains("+ERR:1"), what: "ERR reply to AT+FAW?");
            });
        }

        [Fact]
        public void TypedCommand_OverUdpWithoutAPickedDevice_AsksForOne()
        {
            Ui.Run(() =>
            {
                MainForm form = Open(false);
                form.txtCommand.Text = "AT+SN?";
                form.btnSend.PerformClick();
                // Over UDP with no picked device, sending shows a hint message instead of a
                // command.
                Ui.WaitFor(() => Ui.Messages.Any(m => m.Contains("请先选择设备")), what: "hint");
            });
        }

        [Fact]
        public void TypedCommand_OverSerial_AsTextAndAsHex_LogsTheReply()
        {
            Ui.Run(() =>
            {
                MainForm form = PortOpen();
                form.txtCommand.Text = "AT+VER?";
                form.btnSend.PerformClick();
                Ui.WaitFor(() => form.txtLog.Text.Contains("+VER:V2.1.0"), what: "text reply");
                // Over serial the hex form is also accepted, and its reply is logged like a text
                // reply.
                form.txtCommand.Text = "41542B534E3F0D0A";
                form.chkHex.Checked = true;
                form.btnSend.PerformClick();
                Ui.WaitFor(() => form.txtLog.Text.Contains("+SN:0518000001"), what: "hex reply");
                form.btnClosePort.PerformClick();
            });
        }

        [Fact]
        public void Calculator_FillsTheTimingBoxes()
        {
            Ui.Run(() =>
            {
                MainForm form = Open(false);
                // CAN FD mode makes the calculator fill both the nominal and the data-phase boxes.
                Ui.Control<RadioButton>(form, "rdbtnCANFD").Checked = true;
                using (var ok = new Timer { Interval = 50 })
                {
                    // The click on button1 opens the calculator dialog. This timer keeps looking
                    // for it and presses its confirm button, so the click can return.
                    ok.Tick += (s, e) =>
                    {
                        Form calculator = Application.OpenForms.OfType<ContentCore.FrmCanCalculator>().FirstOrDefault();
                        if (calculator != null)
                            calculator.Controls.OfType<Button>().First(b => b.Text == "确定").PerformClick();
                    };
                    ok.Start();
                    Ui.Click(form, "button1", 0);
                }
                // The nominal boxes must hold Calculate(500) in the order BS1, BS2, BRP, SJW. The
                // data-phase BS1 comes from Calculate(2000). txtBS1 is a copy of the nominal BS1.
                Assert.Equal(ContentCore.FrmCanCalculator.Calculate(500).Select(v => v.ToString()),
                    new[] { "txtBS1Z", "txtBS2Z", "txtBRPZ", "txtSJWZ" }.Select(n => Ui.Control<TextBox>(form, n).Text));
                Assert.Equal(ContentCore.FrmCanCalculator.Calculate(2000)[0].ToString(), Ui.Control<TextBox>(form, "txtBS1D").Text);
                Assert.Equal(Ui.Control<TextBox>(form, "txtBS1Z").Text, Ui.Control<TextBox>(form, "txtBS1").Text);

                // Timing text that is no number leaves the rate as it was.
                TextBox bs1d = Ui.Control<TextBox>(form, "txtBS1D");
                string rate = Ui.Control<TextBox>(form, "txtRandomData").Text;
                // Non-numeric timing text is validated, and then the random-baud path is
                // triggered; the test expects the rate text to stay as it was.
                bs1d.Text = "abc";
                Ui.Call(form.Panel, "txtBS1D_Validated", bs1d, EventArgs.Empty);
                Ui.Control<RadioButton>(form, "rbCANFDRandomBaud").Checked = true;
                Ui.Control<CheckBox>(form, "ckbRandomData").Checked = true;
                Ui.Call(form.Panel, "rbCANFDRandomBaud_CheckedChanged", null, EventArgs.Empty);
                Assert.Equal(rate, Ui.Control<TextBox>(form, "txtRandomData").Text);
            });
        }

        [Fact]
        public void RangeCheck_ResetsAnOutOfRangeValueAndLogsWhy()
        {
            Ui.Run(() =>
            {
                MainForm form = Open(false);
                TextBox time = Ui.Control<TextBox>(form, "txtTCshtime");
                time.Text = "300";
                // 300 lies outside the range the log message gives, so validation puts back the
                // value it names, 10.
                Ui.Call(form.Panel, "txtTCshtime_Validating", time, new System.ComponentModel.CancelEventArgs());
                Assert.Equal("10", time.Text);
                Assert.Contains("短连接时间输入范围为2~255，已恢复为10", form.txtLog.Text);
            });
        }

        [Fact]
        public void ModeSwitch_EnablesTheFieldsOfTheChosenMode()
        {
            Ui.Run(() =>
            {
                MainForm form = Open(false);
                // TCP server mode enables the connection count and disables the server IP; UDP
                // client mode reverses the count and enables cmbUDP.
                Ui.Control<RadioButton>(form, "rdbtnTcpServer").Checked = true;
                Assert.True(Ui.Control<TextBox>(form, "txtTCnumber").Enabled);
                Assert.False(Ui.Control<TextBox>(form, "txtServerIp").Enabled);
                Ui.Control<RadioButton>(form, "rdbtnUdpClient").Checked = true;
                Assert.True(Ui.Control<ComboBox>(form, "cmbUDP").Enabled);
                Assert.False(Ui.Control<TextBox>(form, "txtTCnumber").Enabled);
                // Filter mode index 3 enables the filter-list panel, as the USER mode did in the
                // filter test.
                Ui.Control<ComboBox>(form, "cmbCANLT").SelectedIndex = 3;
                Assert.True(Ui.Control<Panel>(form, "pnlADDLIST").Enabled);
            });
        }

        [Fact]
        public void NoReply_ShowsTheTimeoutHintAndClearsBothFlags()
        {
            Ui.Run(() =>
            {
                MainForm form = Connected();
                // With the gateway gone, neither the read nor the write gets a reply.
                gateway.Dispose();
                Ui.ReadAll(form);
                Assert.Contains(Ui.Messages, m => m.Contains("设备响应超时"));
                Ui.WriteAll(form);
                // Each operation shows its own timeout message, so there are two in all. Both busy
                // flags must then be false, or the panel would stay locked.
                Assert.Equal(2, Ui.Messages.Count(m => m.Contains("设备响应超时")));
                Assert.False(CAN518Panel.queryFlag || CAN518Panel.setFlag);
            });
        }

        [Fact]
        public void ErrReply_StopsTheReadSilentlyAndFreesThePanel()
        {
            // A copy of the default table without the GetUDPSERACHTIME entry; the test expects the
            // gateway to answer that query with an error reply.
            string table = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllLines(table, System.IO.File.ReadAllLines(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tables", "CAN518.txt"))
                .Where(line => !line.StartsWith("param GetUDPSERACHTIME")));
            Ui.Run(() =>
            {
                MainForm form = Connected(table);
                Ui.ReadAll(form);
                // The read stops at the error, leaving the keyword box empty and showing no
                // timeout message.
                Assert.Equal("", Ui.Control<TextBox>(form, "txtKeyWord").Text);
                Assert.DoesNotContain(Ui.Messages, m => m.Contains("设备响应超时"));
                Ui.Control<TextBox>(form, "txtSN").Text = "";
                // A second read succeeds and fills the serial number again, which shows the panel
                // was freed.
                Ui.ReadAll(form);
                Assert.Equal("0518000001", Ui.Control<TextBox>(form, "txtSN").Text);
            });
        }

        [Fact]
        public void EmptyRequiredField_StopsTheWriteAndFreesThePanel()
        {
            Ui.Run(() =>
            {
                MainForm form = Connected();
                Ui.ReadAll(form);
                // In custom-baud mode the timing fields are required, so an empty BS1 stops the
                // write and logs the reason.
                Ui.Control<RadioButton>(form, "rbCANBaudcustomize").Checked = true;
                Ui.Control<TextBox>(form, "txtBS1").Text = "";
                Ui.Control<TextBox>(form, "txtRSTIM").Text = "7200";
                Ui.WriteAll(form);
                Assert.Contains("位时间参数(BS1/BS2/BRP/SJW)不能为空", form.txtLog.Text);
                // The write stopped before sending anything, so the retransmit time stays at the
                // gateway's 3600 and a read shows 3600 again.
                Assert.Equal("3600", gateway["RETRANSMISITIM"]);
                Ui.ReadAll(form);
                Assert.Equal("3600", Ui.Control<TextBox>(form, "txtRSTIM").Text);
            });
        }

        [Fact]
        public void PortNotOpen_TypedCommandLogsItAndWriteAsksForARead()
        {
            Ui.Run(() =>
            {
                // Serial mode with the port never opened.
                MainForm form = Open(true);
                form.txtCommand.Text = "AT+VER?";
                form.btnSend.PerformClick();
                Assert.Contains("串口未打开", form.txtLog.Text);
                // No read has filled the snapshot yet, so the write asks for a read first.
                Ui.WriteAll(form);
                Assert.Contains(Ui.Messages, m => m.Contains("请先读取参数"));
            });
        }
    }
}
