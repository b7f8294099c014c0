/*
 * Drives the CAN316 panel through MainForm against a GatewaySim Gateway that answers both over one
 * end of a pty pair and over UDP on loopback. The constructor resets several statics that outlive
 * a test: the value cache, the serial order queue OrderCmd.lisSendOrders, the panel's queryFlag
 * and setFlag, and NetConnectForm.currentDev. Open builds the window in serial or network mode.
 * Connected adds the search and pick through the modal NetConnectForm, which Answering handles
 * from a timer running inside that window's message loop. SeedMaps fills the gateway's Modbus send
 * and receive maps before the app reads them.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CAN316;
using ConfigTool;
using ContentCore;
using ContentCore.Communication;
using ContentCore.Models;
using ContentCore.Util;
using GatewaySim;
using Xunit;

namespace Tests
{
    /// <summary>CAN316's jobs, driven through the main window against the gateway stand-in over a pty pair and on loopback.</summary>
    public class Can316Tests : IDisposable
    {
        /// <summary>
        /// The gateway gets pair.Device and the app opens pair.Port, so both talk over the two ends
        /// of this pair.
        /// </summary>
        private readonly SerialPair pair = new SerialPair();
        internal Gateway gateway;

        public Can316Tests()
        {
            Start(null);
            publicFun.lisqueryParams.Clear();
            // A queued order or a set queryFlag or setFlag from an earlier test would otherwise
            // carry into this one. currentDev would still point at a device of a disposed gateway.
            OrderCmd.lisSendOrders.Clear();
            CAN316Panel.queryFlag = CAN316Panel.setFlag = false;
            NetConnectForm.currentDev = null;
        }

        private void Start(string table)
        {
            if (gateway != null)
                gateway.Dispose();
            gateway = new Gateway(new Options
            {
                Model = "CAN316",
                TablePath = table,
                UdpPort = IPAndPortHelper.GetFirstAvailablePort(21000),
                SearchPort = Ui.SearchPort,
                Keyword = OperateIniFile.ReadInIPara("Search", "Keyword"),
                SerialPath = pair.Device
            });
            gateway.Start();
        }

        public void Dispose()
        {
            // NoReply sets this field to null after disposing the gateway itself, hence the check.
            if (gateway != null)
                gateway.Dispose();
            pair.Dispose();
        }

        /// <summary>The main window with the CAN316 panel in the chosen connection; over serial its port is open.</summary>
        internal MainForm Open(bool serial)
        {
            MainForm form = new MainForm();
            // Connection type and model are chosen before Show, so the window opens straight onto
            // the CAN316 panel in that mode.
            form.rbSerial.Checked = serial;
            form.cmbModel.SelectedItem = "CAN316";
            form.Show();
            Ui.WaitFor(() => form.Panel.IsHandleCreated, what: "panel shown");
            if (serial)
            {
                // The app opens the port end of the pair. The assert stops a failed open here, not
                // as a timeout in a later step.
                form.txtPortName.Text = pair.Port;
                form.btnOpenPort.PerformClick();
                Assert.True(CommandSender.Instance.IsOpen);
            }
            return form;
        }

        /// <summary>Over the network: the stand-in searched and picked in NetConnectForm, then connected.</summary>
        private MainForm Connected()
        {
            MainForm form = Open(false);
            // The search button opens NetConnectForm modally, so the pick has to come from
            // Answering's timer. The gateway's row is matched by its UDP port, not taken as the
            // first row. The pick waits until that row is listed, the search button is enabled
            // again and the window is visible; then it selects the row and clicks OK.
            Answering("NetConnectForm", dialog =>
            {
                NetConnectForm search = (NetConnectForm)dialog;
                DataGridViewRow row = search.dgvDevices.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => ((DiscoveredDevice)r.Tag).DevPort == gateway.UdpPort);
                // Returning false keeps the timer polling on later ticks.
                if (row == null || !search.btnSearch.Enabled || !search.Visible)
                    return false;
                search.dgvDevices.CurrentCell = row.Cells[0];
                search.btnOk.PerformClick();
                return true;
            }, form.btnSearch.PerformClick);
            form.btnConnect.PerformClick();
            return form;
        }

        /// <summary>
        /// Runs trigger, which opens a modal window of the type named; act answers it from a timer that
        /// runs inside the window's message loop, and says when it did.
        /// </summary>
        private static void Answering(string type, Func<Form, bool> act, Action trigger)
        {
            bool done = false;
            // A WinForms Timer ticks on the UI thread's message loop, and the modal window runs
            // that loop while trigger blocks, so ticks keep coming.
            using (Timer timer = new Timer { Interval = 20 })
            {
                timer.Tick += (s, e) =>
                {
                    // The window is found by type name among the open forms. Once done is true,
                    // later ticks do nothing, so act runs until it succeeds and then never again.
                    Form form = done ? null : Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == type);
                    if (form != null)
                        done = act(form);
                };
                timer.Start();
                // A modal window makes trigger return only after it closes, so done is already
                // settled when the assert runs.
                trigger();
            }
            // Fails when the window never appeared or act never reported success.
            Assert.True(done, type + " answered");
        }

        /// <summary>
        /// What a delete button of the Modbus maps runs once its question is answered Yes. Ui closes
        /// every message box unanswered (and a timer of the test cannot reliably come first), so the
        /// test takes that step itself.
        /// </summary>
        private static void Delete(MainForm form, string method, int row)
        {
            // The row index goes straight to the panel's method; the delete-all test passes -1,
            // which clears every report. Ui.Pump(600) then lets the serial writes run before the
            // test checks the gateway.
            Ui.Call(form.Panel, method, row);
            Ui.Pump(600);
        }

        /// <summary>Clicks a CSV button and gives its file dialog the path.</summary>
        private static void CsvFile(MainForm form, string button, string path)
        {
            // The dialog is found by its type name DialogForm and waited for until it is visible.
            // Its owner member holds the file-name box and the open/save button, which are filled
            // and clicked as a user would.
            Answering("DialogForm", dialog =>
            {
                if (!dialog.Visible)
                    return false;
                object owner = Ui.Get<object>(dialog, "owner");
                Ui.Get<ComboBox>(owner, "fileNameComboBox").Text = path;
                Ui.Get<Button>(owner, "openSaveButton").PerformClick();
                return true;
            }, Ui.Control<Button>(form, button).PerformClick);
        }

        /// <summary>
        /// Sets two send reports (1 and 2), three send variables (two under report 1, one under
        /// report 2), and one receive report, R03, with its variable v31.
        /// </summary>
        private void SeedMaps()
        {
            gateway.Handle("AT+CmdCan0TxLstInfSet=1,5,R01,NDTF,101,0,8,0,1,NDTF,1000");
            gateway.Handle("AT+CmdCan0TxLstInfSet=2,6,R02,EDTF,1ABCDE,0,8,1,1,NDTF,500");
            gateway.Handle("AT+CmdCan0TxLstVarInfSet=1,1,v11,1,0,3,10,1");
            gateway.Handle("AT+CmdCan0TxLstVarInfSet=1,2,v12,2,1,4,11,0");
            gateway.Handle("AT+CmdCan0TxLstVarInfSet=2,1,v21,4,0,3,20,1");
            gateway.Handle("AT+CmdCan0RxLstInfSet=1,R03,201,NDTF,7");
            gateway.Handle("AT+CmdCan0RxLstVarInfSet=1,1,v31,1,0,3,30");
        }

        [Fact]
        public void Opens_InSerialAndInNetworkConnection_WithItsTabs()
        {
            Ui.Run(() =>
            {
                foreach (bool serial in new[] { true, false })
                {
                    MainForm form = Open(serial);
                    Assert.IsType<CAN316Panel>(form.Panel);
                    Assert.Equal(new[] { "tbInfoAll", "tb_InterfaceSet", "tb_TransforSet", "tb_modbus" },
                        Ui.Control<TabControl>(form, "tabConn").TabPages.Cast<TabPage>().Select(p => p.Name));
                    Assert.Equal("CANFD转RS232/RS485", Ui.Control<TextBox>(form, "txtProductType").Text);
                    // Disposing the window lets the second pass build a fresh one in network mode.
                    form.Dispose();
                }
            });
        }

        [Fact]
        public void NetConnectForm_ListsTheGatewayAndSetsCurrentDevOnAPick()
        {
            Ui.Run(() =>
            {
                Connected();
                // MAC and port come from the gateway's answer to the search.
                Assert.Equal("02:00:00:00:03:16", NetConnectForm.currentDev.MAC);
                Assert.Equal(gateway.UdpPort, NetConnectForm.currentDev.DevPort);
                Assert.Equal(ConnectType.Net, ConnectConfig.Instance.Type);
            });
        }

        [Fact]
        public void SerialPort_OpensAndCloses()
        {
            Ui.Run(() =>
            {
                MainForm form = Open(true);
                // ConnectType.Serial and None are aliases of COM and NULL, so these checks match
                // whichever name the app uses.
                Assert.Equal(ConnectType.Serial, ConnectConfig.Instance.Type);
                form.btnClosePort.PerformClick();
                Assert.False(CommandSender.Instance.IsOpen);
                Assert.Equal(ConnectType.None, ConnectConfig.Instance.Type);
            });
        }

        [Fact]
        public void ReadAll_OverSerial_FillsEveryTab()
        {
            SeedMaps();
            Ui.Run(() =>
            {
                MainForm form = Open(true);
                Ui.ReadAll(form);
                Assert.Equal("CAN\u00A0FD\u00A0TO\u00A0RS232/RS485", Ui.Control<TextBox>(form, "txtProductVer").Text);
                Assert.Equal("0316000001", Ui.Control<TextBox>(form, "txtSN").Text);
                Assert.Equal("500K", Ui.Control<ComboBox>(form, "cmbCANBaud").Text);
                // BS1Z is the arbitration-phase value and BS1D the data-phase value of the CAN
                // timing.
                Assert.Equal("14", Ui.Control<TextBox>(form, "txtBS1Z").Text);
                Assert.Equal("10", Ui.Control<TextBox>(form, "txtBS1D").Text);
                Assert.Equal("RS485", Ui.Control<ComboBox>(form, "cmbUARTRS").Text);
                Assert.Equal("512", Ui.Control<TextBox>(form, "txtPACKLEN").Text);
                Assert.Equal(0, Ui.Control<ComboBox>(form, "cmbMDBSMOD").SelectedIndex);
                // These counts match SeedMaps: two send reports, three send variables, and R03
                // with v31 on the receive side.
                Assert.Equal(2, Ui.Control<DataTable>(form, "SendmasterTable").Rows.Count);
                Assert.Equal(3, Ui.Control<DataTable>(form, "SenddetailTable").Rows.Count);
                Assert.Equal("R03", Ui.Control<DataTable>(form, "RcvmasterTable").Rows[0]["ReportName"]);
                Assert.Equal("v31", Ui.Control<DataTable>(form, "RcvdetailTable").Rows[0]["VarName"]);
            });
        }

        [Fact]
        public void WriteAll_StoresTheChangedValuesAndReadsThemBack()
        {
            Ui.Run(() =>
            {
                MainForm form = Open(true);
                Ui.ReadAll(form);
                Ui.Control<ComboBox>(form, "cmbCANBaud").Text = "250K";
                Ui.Control<ComboBox>(form, "cmbFrameType").SelectedIndex = 1;
                Ui.Control<TextBox>(form, "txtCANID").Text = "1AB";
                Ui.Control<ComboBox>(form, "cmbBaudRate").Text = "9600";
                Ui.Control<ComboBox>(form, "cmbTRDIR").SelectedIndex = 1;
                Ui.Control<CheckBox>(form, "cbMSGID").Checked = true;
                Ui.Control<TextBox>(form, "txtPACKLEN").Text = "768";
                Ui.Control<ComboBox>(form, "cmbMDBSMOD").SelectedIndex = 1;
                Ui.WriteAll(form);
                Assert.Contains("参数设置成功", form.txtLog.Text);
                // CANBAUD holds baud, CAN ID and frame type: 250K, 1AB and index 1 become
                // 250,1AB,EDTF.
                Assert.Equal("250,1AB,EDTF", gateway["CANBAUD"]);
                Assert.Equal("0,0,2000", gateway["MUTMOD"]);
                // Only the baud rate changed. The other UART fields and RS485 keep the values that
                // were read.
                Assert.Equal("9600,8,1,NONE,RS485", gateway["UARTPARAM"]);
                // cmbTRDIR index 1 is stored as CAN-UART.
                Assert.Equal("CAN-UART", gateway["TRDIR"]);
                // Checking cbMSGID sets the first field of MSGFROMCAN to 1.
                Assert.Equal("1,0", gateway["MSGFROMCAN"]);
                Assert.Equal("768", gateway["PACKLEN"]);
                // cmbMDBSMOD index 1 is stored as RTUS.
                Assert.Equal("RTUS", gateway["MDBSMOD"]);

                // These boxes are changed before the second read, so the checks prove the values
                // came back from the gateway.
                Ui.Control<ComboBox>(form, "cmbCANBaud").Text = "1000K";
                Ui.Control<TextBox>(form, "txtPACKLEN").Text = "";
                Ui.ReadAll(form);
                Assert.Equal("250K", Ui.Control<ComboBox>(form, "cmbCANBaud").Text);
                Assert.Equal("1AB", Ui.Control<TextBox>(form, "txtCANID").Text);
                Assert.Equal("9600", Ui.Control<ComboBox>(form, "cmbBaudRate").Text);
                Assert.Equal(1, Ui.Control<ComboBox>(form, "cmbTRDIR").SelectedIndex);
                Assert.Equal("768", Ui.Control<TextBox>(form, "txtPACKLEN").Text);
                Assert.Equal(1, Ui.Control<ComboBox>(form, "cmbMDBSMOD").SelectedIndex);
            });
        }

        [Fact]
        public void FilterList_QueryAddWriteDeleteClear()
        {
            // CAN316 sets its list with CANLT and CANLTADD, and the gateway keeps the rows under
            // AFRAMES.
            gateway.Handle("AT+CANLT=USER");
            gateway.Handle("AT+CANLTADD=EDTF,1ABC");
            Ui.Run(() =>
            {
                MainForm form = Open(true);
                Ui.ReadAll(form);
                DataGridView grid = Ui.Control<DataGridView>(form, "dgvADDLIST");
                Assert.Equal(1, grid.Rows.Count);

                Ui.Click(form, "btnAdd");
                grid.Rows[1].Cells[0].Value = "标准帧";
                grid.Rows[1].Cells[1].Value = "123";
                Ui.Click(form, "btnSet");
                Assert.Equal(new[] { "EDTF,1ABC", "NDTF,123" }, gateway.Rows("AFRAMES"));

                gateway.Handle("AT+CANLTADD=NDTF,7FF");
                Ui.Click(form, "btnQuery");
                Assert.Equal(3, grid.Rows.Count);
                // The row added on the gateway is appended last, at index 2.
                Assert.Equal("7FF", grid.Rows[2].Cells[1].Value);

                grid.CurrentCell = grid.Rows[1].Cells[1];
                Ui.Click(form, "btnDelete");
                Assert.Equal(new[] { "EDTF,1ABC", "NDTF,7FF" }, gateway.Rows("AFRAMES"));
                Assert.Equal(2, grid.Rows.Count);

                Ui.Click(form, "btnClear");
                Assert.Empty(gateway.Rows("AFRAMES"));
                Assert.Equal(0, grid.Rows.Count);
            });
        }

        [Fact]
        public void ModbusMaps_AddEditWriteAndQuery()
        {
            Ui.Run(() =>
            {
                MainForm form = Open(true);
                Ui.Click(form, "btnAddReport", 0);
                DataGridView reports = Ui.Control<DataGridView>(form, "SendmasterDataGridView");
                // A report row is made current before the variable is added.
                reports.CurrentCell = reports.Rows[0].Cells["SlaveAddr"];
                Ui.Click(form, "btnAddVar", 0);
                // A report renamed twice before a write keeps its variables.
                Ui.Control<DataTable>(form, "SendmasterTable").Rows[0]["ReportId"] = "5";
                // A ReportId change in the report table reaches the variable rows at once, first
                // to 5 and then back to 1, so the variable stays with its report.
                Assert.Equal("5", Ui.Control<DataTable>(form, "SenddetailTable").Rows[0]["ReportId"].ToString());
                Ui.Control<DataTable>(form, "SendmasterTable").Rows[0]["ReportId"] = "1";
                Assert.Equal("1", Ui.Control<DataTable>(form, "SenddetailTable").Rows[0]["ReportId"].ToString());
                // 300 is outside 1 to 255, so the cell goes back to 1 and the log names the range.
                Ui.Control<DataTable>(form, "SendmasterTable").Rows[0]["SlaveAddr"] = "300";
                Assert.Equal("1", Ui.Control<DataTable>(form, "SendmasterTable").Rows[0]["SlaveAddr"]);
                Assert.Contains("从机地址必须在 1-255 之间", form.txtLog.Text);

                Ui.Click(form, "btnModbusSet");
                // The write sends the new report and its variable with the values they were added
                // with.
                Assert.Equal(new[] { "1,1,R01,NDTF,1,0,8,0,1,NDTF,1000" }, gateway.Rows("RSENDCNT"));
                Assert.Equal(new[] { "1,1,var01,1,0,3,0,1" }, gateway.Rows("SVARCNT"));

                // A report added directly on the gateway appears in the grid only after the Modbus
                // query.
                gateway.Handle("AT+CmdCan0TxLstInfSet=2,6,R02,EDTF,1ABCDE,0,8,1,1,NDTF,500");
                Ui.Click(form, "btnModbusQuery", 2000);
                Assert.Equal(2, reports.Rows.Count);
                Assert.Equal("R02", reports.Rows[1].Cells["ReportName"].Value);
                Assert.Equal(1, Ui.Control<DataGridView>(form, "SenddetailDataGridView").Rows.Count);
            });
        }

        [Fact]
        public void ModbusMaps_DeleteAVariableAReportAndAll()
        {
            SeedMaps();
            Ui.Run(() =>
            {
                MainForm form = Open(true);
                Ui.ReadAll(form);
                Ui.Control<TabControl>(form, "tabConn").SelectedTab = Ui.Control<TabPage>(form, "tb_modbus");
                DataGridView reports = Ui.Control<DataGridView>(form, "SendmasterDataGridView");
                // Row 1 is report 2 (R02), whose only variable v21 is row 0 of the variable grid.
                // Deleting it leaves report 1's two variables.
                reports.CurrentCell = reports.Rows[1].Cells["SlaveAddr"];
                Delete(form, "DeleteSendDetailRow", 0);
                Assert.Equal(new[] { "1,1,v11,1,0,3,10,1", "1,2,v12,2,1,4,11,0" }, gateway.Rows("SVARCNT"));

                // Row 0 is report 1. Deleting it also removes v11 and v12, so no variables remain.
                Delete(form, "DeleteSendMasterRow", 0);
                Assert.Equal(new[] { "2,6,R02,EDTF,1ABCDE,0,8,1,1,NDTF,500" }, gateway.Rows("RSENDCNT"));
                Assert.Empty(gateway.Rows("SVARCNT"));

                // btnDeleteAll only asks. Ui closes the box unanswered, so one report remains; the
                // test then runs the delete with -1 itself, which empties the list.
                Ui.Control<Button>(form, "btnDeleteAll").PerformClick();
                Assert.Contains(Ui.Messages, m => m.Contains("确定要删除这条记录吗"));
                Assert.Single(gateway.Rows("RSENDCNT"));
                Delete(form, "DeleteSendMasterRow", -1);
                Assert.Empty(gateway.Rows("RSENDCNT"));
                Assert.Equal(0, reports.Rows.Count);
            });
        }

        [Fact]
        public void ModbusMaps_ExportToCsvAndImportBack()
        {
            SeedMaps();
            string path = Path.Combine(Path.GetTempPath(), "can316map" + Guid.NewGuid().ToString("N") + ".csv");
            try
            {
                Ui.Run(() =>
                {
                    MainForm form = Open(true);
                    Ui.ReadAll(form);
                    Ui.Control<TabControl>(form, "tabConn").SelectedTab = Ui.Control<TabPage>(form, "tb_modbus");
                    DataTable reports = Ui.Control<DataTable>(form, "SendmasterTable");
                    // The IsRemoteFrame values are kept so the import can be checked to bring them
                    // back unchanged.
                    string[] remote = reports.Rows.Cast<DataRow>().Select(r => (string)r["IsRemoteFrame"]).ToArray();
                    CsvFile(form, "btnModbusExport", path);
                    // An exported line joins a report's fields with one of its variables. v21's
                    // type 4 is written as DWORD and its last field 1 as B.
                    Assert.Contains("2,6,R02,EDTF,1ABCDE,0,8,1,1,NDTF,500,1,v21,DWORD,0,3,20,B", File.ReadAllLines(path));

                    DataTable variables = Ui.Control<DataTable>(form, "SenddetailTable");
                    // The variables are cleared, so the import has to restore all three in order.
                    variables.Rows.Clear();
                    CsvFile(form, "btnModbusImport", path);
                    Assert.Equal(remote, reports.Rows.Cast<DataRow>().Select(r => (string)r["IsRemoteFrame"]));
                    Assert.Equal(new[] { "v11", "v12", "v21" }, variables.Rows.Cast<DataRow>().Select(r => (string)r["VarName"]));
                    Assert.Contains(Ui.Messages, m => m.Contains("数据导入成功"));
                });
            }
            finally
            {
                // The file goes away even when an assert in the run fails.
                File.Delete(path);
            }
        }

        [Fact]
        public void NetworkRead_FillsTheTabs()
        {
            SeedMaps();
            Ui.Run(() =>
            {
                MainForm form = Connected();
                Ui.ReadAll(form);
                // Over the network the version is checked in txtFwVer.
                Assert.Equal("V2.1.0", Ui.Control<TextBox>(form, "txtFwVer").Text);
                Assert.Equal("500K", Ui.Control<ComboBox>(form, "cmbCANBaud").Text);
                Assert.Equal("512", Ui.Control<TextBox>(form, "txtPACKLEN").Text);
                Assert.Equal(2, Ui.Control<DataTable>(form, "SendmasterTable").Rows.Count);
            });
        }

        [Fact]
        public void TypedCommand_OverTheNetwork_LogsTheReply()
        {
            Ui.Run(() =>
            {
                MainForm form = Connected();
                form.txtCommand.Text = "AT+ACCODE?";
                form.btnSend.PerformClick();
                Ui.WaitFor(() => form.txtLog.Text.Contains("+ACCODE:0316000001"), what: "reply");
            });
        }

        [Fact]
        public void TypedCommand_OverSerial_AsTextAndAsHex_LogsTheReply()
        {
            Ui.Run(() =>
            {
                MainForm form = Open(true);
                form.txtCommand.Text = "AT+DEVINFO?";
                form.btnSend.PerformClick();
                Ui.WaitFor(() => form.txtLog.Text.Contains("+DEVINFO:V2.1.0"), what: "text reply");
                form.txtCommand.Text = "41542B4143434F44453F";
                form.chkHex.Checked = true;
                form.btnSend.PerformClick();
                Ui.WaitFor(() => form.txtLog.Text.Contains("+ACCODE:0316000001"), what: "hex reply");
            });
        }

        [Fact]
        public void Calculator_FillsTheTimingBoxes()
        {
            Ui.Run(() =>
            {
                MainForm form = Open(true);
                Ui.Control<TabControl>(form, "tabConn").SelectedTab = Ui.Control<TabPage>(form, "tb_InterfaceSet");
                Answering("FrmCanCalculator", calculator =>
                {
                    // The confirm button is pressed with the calculator's inputs untouched. The
                    // returned DialogResult tells Answering whether the window closed with OK.
                    calculator.Controls.OfType<Button>().First(b => b.Text == "确定").PerformClick();
                    return calculator.DialogResult == DialogResult.OK;
                }, Ui.Control<Button>(form, "button1").PerformClick);
                // The calculator's results fill BS1, BS2, BRP and SJW, and the BS1 value also
                // reaches txtBS1Z.
                Assert.Equal(new[] { "30", "7", "2", "3" }, new[] { "txtBS1", "txtBS2", "txtBRP", "txtSJW" }.Select(n => Ui.Control<TextBox>(form, n).Text));
                Assert.Equal("30", Ui.Control<TextBox>(form, "txtBS1Z").Text);
            });
        }

        [Fact]
        public void InputCheck_ResetsAnOutOfRangeValueAndLogsWhy()
        {
            Ui.Run(() =>
            {
                MainForm form = Open(true);
                TextBox packing = Ui.Control<TextBox>(form, "txtPACKLEN");
                // 100 is below 256, so PACKLEN goes back to 1024. A CAN ID that does not parse
                // goes back to 0.
                packing.Text = "100";
                Ui.Call(form.Panel, "txtPACKLEN_Validating", packing, new System.ComponentModel.CancelEventArgs());
                Assert.Equal("1024", packing.Text);
                Assert.Contains("输入范围为256~1024，已恢复为1024", form.txtLog.Text);
                TextBox id = Ui.Control<TextBox>(form, "txtCANID");
                id.Text = "XYZ";
                Ui.Call(form.Panel, "txtCANID_Validating", id, new System.ComponentModel.CancelEventArgs());
                Assert.Equal("0", id.Text);
            });
        }

        [Fact]
        public void NoReply_ShowsTheTimeoutHintAndClearsBothFlags()
        {
            Ui.Run(() =>
            {
                MainForm form = Connected();
                gateway.Dispose();
                // Nulled so the fixture's Dispose skips the gateway that is already disposed.
                gateway = null;
                Ui.ReadAll(form);
                // The read without a reply shows the hint once and leaves setFlag false. The typed
                // command then times out on its own, making two hints.
                Assert.Contains(Ui.Messages, m => m.Contains("设备响应超时"));
                Assert.False(CAN316Panel.setFlag);
                form.txtCommand.Text = "AT+ACCODE?";
                form.btnSend.PerformClick();
                Ui.WaitFor(() => Ui.Messages.Count(m => m.Contains("设备响应超时")) == 2, what: "typed command timeout");
            });
        }

        [Fact]
        public void ReadGoesOnPastAnErrAndATwoFieldMode_AndAnErrFailsTheWrite()
        {
            string table = Path.GetTempFileName();
            // The table drops PACKLEN, so the gateway answers ERR to it, and the padded MUTMOD
            // line becomes the two-field value 1,0.
            File.WriteAllLines(table, File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tables", "CAN316.txt"))
                .Where(line => !line.StartsWith("param PACKLEN")).Select(line => line.StartsWith("padded MUTMOD") ? "param MUTMOD = 1,0" : line));
            Start(table);
            Ui.Run(() =>
            {
                MainForm form = Open(true);
                Ui.ReadAll(form);
                // The read logs the ERR but goes on, so MUTMOD 1,0 still checks rdbtnCANFD and the
                // Modbus mode is still read.
                Assert.Contains("[错误]", form.txtLog.Text);
                Assert.True(Ui.Control<RadioButton>(form, "rdbtnCANFD").Checked);
                Assert.Equal(0, Ui.Control<ComboBox>(form, "cmbMDBSMOD").SelectedIndex);
                // PACKLEN has no entry in this table, so setting it gets ERR. The write reports
                // failure and never success.
                Ui.Control<TextBox>(form, "txtPACKLEN").Text = "768";
                Ui.WriteAll(form);
                Assert.Contains("参数设置失败", form.txtLog.Text);
                Assert.DoesNotContain("参数设置成功", form.txtLog.Text);
            });
            File.Delete(table);
        }

        [Fact]
        public void EmptyRequiredField_StopsTheWriteAndFreesThePanel()
        {
            Ui.Run(() =>
            {
                MainForm form = Open(true);
                Ui.ReadAll(form);
                // Custom timing with an empty BS1 stops the write. setFlag is cleared, and CANBAUD
                // keeps the value that was read.
                Ui.Control<RadioButton>(form, "rbCANBaudcustomize").Checked = true;
                Ui.Control<TextBox>(form, "txtBS1").Text = "";
                form.btnWrite.PerformClick();
                Assert.Contains("位时间参数(BS1/BS2/BRP/SJW)不能为空", form.txtLog.Text);
                Assert.False(CAN316Panel.setFlag);
                // Nothing stays queued for the running timer to send later.
                Assert.Empty(OrderCmd.lisSendOrders);
                Assert.Equal("500,0,NDTF", gateway["CANBAUD"]);
            });
        }
    }
}
