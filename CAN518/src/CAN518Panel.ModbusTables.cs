/*
 * Drives the CAN518 panel's CAN bit-timing fields and its send and receive message tables. The
 * timing handlers read BS1, BS2 and BRP text, derive a baud figure and a sample point with one
 * formula, and write both into result boxes, while the calculator dialog fills those timing boxes
 * from its static result. Each delete method removes a message or data row on the device first:
 * over UDP it sends a command and waits for the reply, and over serial it queues the command with
 * oc.AddSave and runs the send timer handler at once. After that it removes the row from the local
 * DataTable. The RowChanged handlers check edited rows and do two more things: they carry a master
 * ReportId rename down to the detail rows, and they reset bad fields to a default or clear them.
 * Selecting a send master row filters the send detail binding source, so detail row indexes refer
 * to that filtered view.
 */
using ContentCore.Abstracts;
using ContentCore.Enums;
using ContentCore;
using ContentCore.Ioc;
using Localization;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using UserControls;
using ContentCore.Models;
using ContentCore.Events;
using ContentCore.Util;
using static System.Net.Mime.MediaTypeNames;
using System.Timers;

namespace CAN518
{
    public partial class CAN518Panel : BaseContent
    {
        /// <summary>
        /// This recomputes the data-phase figures only when all three timing fields are filled in.
        /// Empty input leaves the previous result in place. The baud result goes to txtRandomData
        /// and the sample point to txtSMPD, as in the CAN FD branch below.
        /// </summary>
        private void txtBS1D_Validated(object sender, EventArgs e)
        {
            double Bs1, Bs2, Brp;
            if (double.TryParse(txtBS1D.Text, out Bs1) && double.TryParse(txtBS2D.Text, out Bs2) && double.TryParse(txtBRPD.Text, out Brp))
            {
                //计算波特率
                double calcbaud;//1分钟的/求得波特率
                // Baud rate is 60000 / ((Bs1 + 2 + Bs2 + 1) * (Brp + 1)), floored. For example,
                // Bs1=13, Bs2=2, Brp=3 gives 60000 / (18 * 4) = 833.33, shown as 833. Text that
                // is not a number leaves the previous result in place, as empty text does.
                calcbaud = 60000 / ((Bs1 + 2 + Bs2 + 1) * (Brp + 1)); //取整
                Math.Floor(calcbaud);
                txtRandomData.Text = Math.Floor(calcbaud).ToString();

                //计算采样点
                double result;
                // The sample point is (Bs1 + 2) over the full bit length (Bs1 + 2 + Bs2 + 1), as a
                // percentage rounded to two decimals; Bs1=13, Bs2=2 gives 15 / 18 = 83.33%.
                result = ((Bs1 + 2) / (Bs1 + 2 + (Bs2 + 1))) * 100;
                Math.Round(result, 2);//保留两位小数
                txtSMPD.Text = Math.Round(result, 2) + "%";
            }
        }

        /// <summary>
        /// Switches between preset and custom CAN FD rates. Preset checks ckbDataBaud and ckbZHBaud
        /// and unchecks both custom boxes; custom does the reverse, so the two pairs never stay
        /// checked together. Both this handler and rbCANFDRandomBaud_CheckedChanged set the
        /// visibility of pnlCANFDRandomBaud, and the one that runs last decides it.
        /// </summary>
        private void rbCANFDBaud_CheckedChanged(object sender, EventArgs e)
        {
            if (rbCANFDBaud.Checked)
            {
                ckbDataBaud.Checked = true;
                ckbZHBaud.Checked = true;
                ckbRandomZH.Checked = false;
                ckbRandomData.Checked = false;
                pnlCANFDRandomBaud.Visible = false;
            }
            else
            {
                ckbRandomData.Checked = true;
                ckbRandomZH.Checked = true;
                ckbDataBaud.Checked = false;
                ckbZHBaud.Checked = false;
                pnlCANFDRandomBaud.Visible = true;
            }
        }

        /// <summary>
        /// Shows the custom-rate panel only while the custom option is checked, then recomputes the
        /// figures for that mode. The arbitration fields (the Z boxes) go to txtRadomBaud and
        /// txtSMPZ, and the data fields (the D boxes) go to txtRandomData and txtSMPD. Each is
        /// gated by its own checkbox, which rbCANFDBaud_CheckedChanged sets.
        /// </summary>
        private void rbCANFDRandomBaud_CheckedChanged(object sender, EventArgs e)
        {
            if (rbCANFDRandomBaud.Checked)
            {
                pnlCANFDRandomBaud.Visible = true;
            }
            else
            {
                pnlCANFDRandomBaud.Visible = false;
            }

            //波特率相关计算
            if (rbCANFDRandomBaud.Checked)
            {
                // Arbitration phase: if any of the three Z boxes fails to parse, both of its
                // result boxes keep their old text.
                if (ckbRandomZH.Checked)
                {
                    double Bs1, Bs2, Brp;
                    if (double.TryParse(txtBS1Z.Text, out Bs1) && double.TryParse(txtBS2Z.Text, out Bs2) && double.TryParse(txtBRPZ.Text, out Brp))
                    {

                        //计算波特率
                        double calcbaud;//1分钟的/求得波特率
                        // Same formula as the data phase. For example, Bs1=5, Bs2=1, Brp=0 gives
                        // 60000 / (9 * 1) = 6666.67, shown as 6666.
                        calcbaud = 60000 / ((Bs1 + 2 + Bs2 + 1) * (Brp + 1)); //取整
                        Math.Floor(calcbaud);
                        txtRadomBaud.Text = Math.Floor(calcbaud).ToString();

                        //计算采样点
                        double result;
                        // With the same Bs1=5, Bs2=1, the sample point is 7 / 9 * 100 = 77.78%.
                        result = ((Bs1 + 2) / (Bs1 + 2 + (Bs2 + 1))) * 100;
                        Math.Round(result, 2);//保留两位小数
                        txtSMPZ.Text = Math.Round(result, 2) + "%";
                    }
                }

                if (ckbRandomData.Checked)
                {
                    double Bs1, Bs2, Brp;
                    // Data phase: the same computation as txtBS1D_Validated, writing to the same
                    // two result boxes.
                    if (double.TryParse(txtBS1D.Text, out Bs1) && double.TryParse(txtBS2D.Text, out Bs2) && double.TryParse(txtBRPD.Text, out Brp))
                    {

                        //计算波特率
                        double calcbaud;//1分钟的/求得波特率
                        calcbaud = 60000 / ((Bs1 + 2 + Bs2 + 1) * (Brp + 1)); //取整
                        Math.Floor(calcbaud);
                        txtRandomData.Text = Math.Floor(calcbaud).ToString();

                        //计算采样点
                        double result;
                        result = ((Bs1 + 2) / (Bs1 + 2 + (Bs2 + 1))) * 100;
                        Math.Round(result, 2);//保留两位小数
                        txtSMPD.Text = Math.Round(result, 2) + "%";
                    }
                }
            }
        }
        /// <summary>
        /// Opens the calculator, telling it whether CAN FD is selected, and on OK copies its static
        /// canBaud result into the text boxes. Because canBaud is static, the values come from the
        /// most recent dialog that set them.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            FrmCanCalculator frm = new FrmCanCalculator(rdbtnCANFD.Checked, logger);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (rdbtnCANFD.Checked)
                {
                    // Data-phase timing is copied only in CAN FD mode; in classic mode the D boxes
                    // keep their text.
                    txtBS1D.Text = FrmCanCalculator.canBaud.BS1D;
                    txtBS2D.Text = FrmCanCalculator.canBaud.BS2D;
                    txtBRPD.Text = FrmCanCalculator.canBaud.BRPD;
                    txtSJWD.Text = FrmCanCalculator.canBaud.SJWD;
                }

                // The arbitration values fill both the classic timing boxes and the FD arbitration
                // boxes, so both sets show the same figures whatever mode is selected.
                txtBS1.Text = FrmCanCalculator.canBaud.BS1Z;
                txtBS2.Text = FrmCanCalculator.canBaud.BS2Z;
                txtBRP.Text = FrmCanCalculator.canBaud.BRPZ;
                txtSJW.Text = FrmCanCalculator.canBaud.SJWZ;

                txtBS1Z.Text = FrmCanCalculator.canBaud.BS1Z;
                txtBS2Z.Text = FrmCanCalculator.canBaud.BS2Z;
                txtBRPZ.Text = FrmCanCalculator.canBaud.BRPZ;
                txtSJWZ.Text = FrmCanCalculator.canBaud.SJWZ;
            }
        }

        /// <summary>
        /// Accepts only whole numbers from 2 to 255. Anything out of range, non-numeric, empty or
        /// too large for int logs a localized warning and puts back 10. An SEHException is ignored
        /// and the text stays as typed. e.Cancel is never set, so focus can always leave the box.
        /// </summary>
        private void txtTCshtimeB_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int time = int.Parse(txtTCshtimeB.Text);
                // Writing the parsed value back normalizes the text, for example " 007" becomes
                // "7".
                txtTCshtimeB.Text = time.ToString();
                if (time > 255 || time < 2)
                {
                    // The format arguments are the allowed range, the localized field name and the
                    // default value that is put back.
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "2~255", LanguageManager.Instance.getLocaltionStr("SERVER_SET_TCshtime"), "10"), TraceType.Warn);
                    txtTCshtimeB.Text = 10.ToString();
                }
            }
            catch (SEHException)
            { }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "2~255", LanguageManager.Instance.getLocaltionStr("SERVER_SET_TCshtime"), "10"), TraceType.Warn);
                txtTCshtimeB.Text = 10.ToString();
            }
        }

        /// <summary>
        /// Same pattern for the remote port: 1 to 65535, with 1883 put back. For example, "70000"
        /// or "-1" parses but fails the range check, and "abc" fails to parse; both end up as 1883.
        /// </summary>
        private void txtRemotPortB_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int port = int.Parse(txtRemotPortB.Text);
                txtRemotPortB.Text = port.ToString();
                if (port > 65535 || port <= 0)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~65535", LanguageManager.Instance.getLocaltionStr("SERVER_SET_Remoteport"), "1883"), TraceType.Warn);
                    txtRemotPortB.Text = 1883.ToString();
                }
            }
            catch (SEHException)
            { }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~65535", LanguageManager.Instance.getLocaltionStr("SERVER_SET_Remoteport"), "1883"), TraceType.Warn);
                txtRemotPortB.Text = 1883.ToString();
            }

        }

        /// <summary>
        /// Rebuilds the Modbus mode list from the transport radio buttons: serial offers RTU master
        /// and slave, TCP client only the TCP master entry, and TCP server only the TCP slave
        /// entry. Clearing first drops any old selection, and if no button is checked the list
        /// stays empty.
        /// </summary>
        private void ModbusModChange() {
            cmbMDBSMOD.Items.Clear();
            if (rbSerial.Checked) {
                cmbMDBSMOD.Items.Add(LanguageManager.Instance.getLocaltionStr("MODBUS_RTU_MASTER"));
                cmbMDBSMOD.Items.Add(LanguageManager.Instance.getLocaltionStr("MODBUS_RTU_SLAVE"));
            } else if (rdbtnTcpclient.Checked)
            {
                cmbMDBSMOD.Items.Add(LanguageManager.Instance.getLocaltionStr("MODBUS_TCP_MASTER"));
            }
            else if (rdbtnTcpServer.Checked)
            {
                cmbMDBSMOD.Items.Add(LanguageManager.Instance.getLocaltionStr("MODBUS_TCP_SLAVE"));
            }
        }

        private void tabConn_SelectedIndexChanged(object sender, EventArgs e)
        {
           
        }




        //主数据表

        private async void DeleteSendMasterRow(int rowIndex)
        {
            // A row index inside the table deletes that one message and its detail rows. A
            // negative index deletes everything, sending the id "0" to the device. An index at or
            // past the row count touches nothing but still reaches the AcceptChanges calls at the
            // end.
            if (rowIndex >= 0 && rowIndex < SendmasterTable.Rows.Count)
            {
                //获取报文ID
                string reportId = SendmasterTable.Rows[rowIndex]["ReportId"].ToString();
                // UDP path: the connector is set up again on every call from the current device's
                // local IP, LocalPort, device IP and DevPort, then the command is sent with a
                // 6-second wait and the count 3 passed to SendWaitRecv.
                if (ConnectConfig.Instance.Type == ConnectType.UDP)
                {
                    // With no current device the method returns before any local row is changed.
                    if (CheckDevNotNull() == false) return;
                    udpSocketDeviceManager.InitConnector(System.Net.IPAddress.Parse(CurrentDev.LocalIP), LocalPort, System.Net.IPAddress.Parse(CurrentDev.IP), CurrentDev.DevPort);
                    byte[] result = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.ReportDelete, reportId), TimeSpan.FromSeconds(6), 3);
                    NetRcv netRcv = oc.ParseSetRcvData(result);
                    if (netRcv.orderStatus == orderStatus.Complete)
                    {
                        // On success the deleted id is stored as the param of the ReportDelete
                        // entry in publicFun.lisqueryParams, if such an entry exists.
                        var query = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.ReportDelete);
                        if (query != null)
                        {
                            query.param = reportId;
                        }
                    }
                    else if (netRcv.orderStatus == orderStatus.TimeOut)
                    {
                        // A timeout returns here, so the local row stays. Any status other than
                        // Complete or TimeOut falls through, and the row is deleted locally.
                        TimeoutHint();
                        return;
                    }
                }
                else if (ConnectConfig.Instance.Type == ConnectType.Serial)
                {
                    // Serial path: the command is queued and the send timer handler is called
                    // directly instead of waiting for its next tick; no reply is awaited before
                    // the rows are deleted.
                    oc.AddSave(Cmd.ReportDelete, reportId);
                    tmrSendTimer_Tick(null, null);
                }
                //设置行为已删除状态
                SendmasterTable.Rows[rowIndex].Delete();
                //删行关联行，
                DataRow[] rows = SenddetailTable.Select("ReportId = '" + reportId.Replace("'", "''") + "'");

                // Select returns an array, so marking rows deleted inside this loop does not
                // disturb the enumeration. The apostrophe doubling keeps an id such as O'1 literal
                // in the filter expression.
                foreach (DataRow detailRow in rows)
                {
                    detailRow.Delete();
                }
            }
            else if (rowIndex < 0)
            {
                // Delete-all path: the same UDP and serial handling as above, with "0" in place of
                // a ReportId.
                if (ConnectConfig.Instance.Type == ConnectType.UDP)
                {
                    if (CheckDevNotNull() == false) return;
                    udpSocketDeviceManager.InitConnector(System.Net.IPAddress.Parse(CurrentDev.LocalIP), LocalPort, System.Net.IPAddress.Parse(CurrentDev.IP), CurrentDev.DevPort);
                    byte[] result = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.ReportDelete, "0"), TimeSpan.FromSeconds(6), 3);
                    NetRcv netRcv = oc.ParseSetRcvData(result);
                    if (netRcv.orderStatus == orderStatus.Complete)
                    {

                    }
                    else if (netRcv.orderStatus == orderStatus.TimeOut)
                    {
                        TimeoutHint();
                        return;
                    }
                }
                else if (ConnectConfig.Instance.Type == ConnectType.Serial)
                {
                    oc.AddSave(Cmd.ReportDelete, "0");
                    tmrSendTimer_Tick(null, null);
                }
                // Rows.Clear removes rows outright instead of marking them Deleted, so both tables
                // end up empty with no pending changes.
                SendmasterTable.Rows.Clear();
                SenddetailTable.Rows.Clear();
            }
            // Rows marked Deleted above are removed from the table for good here; until then they
            // still count in Rows.Count and keep their index.
            SendmasterTable.AcceptChanges();//提交行状态
            SenddetailTable.AcceptChanges();
        }
        /// <summary>
        /// The receive-table counterpart of DeleteSendMasterRow, using ReportRcvDelete and the
        /// RcvmasterTable and RcvdetailTable tables, with the same rules for the index, timeout and
        /// transport.
        /// </summary>
        private async void DeleteRcvMasterRow(int rowIndex)
        {
            if (rowIndex >= 0 && rowIndex < RcvmasterTable.Rows.Count)
            {
                //获取报文ID
                string reportId = RcvmasterTable.Rows[rowIndex]["ReportId"].ToString();
                if (ConnectConfig.Instance.Type == ConnectType.UDP)
                {
                    if (CheckDevNotNull() == false) return;
                    udpSocketDeviceManager.InitConnector(System.Net.IPAddress.Parse(CurrentDev.LocalIP), LocalPort, System.Net.IPAddress.Parse(CurrentDev.IP), CurrentDev.DevPort);
                    byte[] result = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.ReportRcvDelete, reportId), TimeSpan.FromSeconds(6), 3);
                    NetRcv netRcv = oc.ParseSetRcvData(result);
                    if (netRcv.orderStatus == orderStatus.Complete)
                    {
                        // On success the id is stored in the ReportRcvDelete query entry, if it
                        // exists.
                        var query = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.ReportRcvDelete);
                        if (query != null)
                        {
                            query.param = reportId;
                        }
                    }
                    else if (netRcv.orderStatus == orderStatus.TimeOut)
                    {
                        TimeoutHint();
                        return;
                    }
                }
                else if (ConnectConfig.Instance.Type == ConnectType.Serial)
                {
                    // Serial: queue the receive delete and run the send timer handler right away.
                    oc.AddSave(Cmd.ReportRcvDelete, reportId);
                    tmrSendTimer_Tick(null, null);
                }
                //设置行为已删除状态
                RcvmasterTable.Rows[rowIndex].Delete();
                //删行关联行，
                DataRow[] rows = RcvdetailTable.Select("ReportId = '" + reportId.Replace("'", "''") + "'");

                foreach (DataRow detailRow in rows)
                {
                    detailRow.Delete();
                }
            }
            else if (rowIndex < 0)
            {
                // Delete-all for receive messages, sending "0" as the id.
                if (ConnectConfig.Instance.Type == ConnectType.UDP)
                {
                    if (CheckDevNotNull() == false) return;
                    udpSocketDeviceManager.InitConnector(System.Net.IPAddress.Parse(CurrentDev.LocalIP), LocalPort, System.Net.IPAddress.Parse(CurrentDev.IP), CurrentDev.DevPort);
                    byte[] result = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.ReportRcvDelete, "0"), TimeSpan.FromSeconds(6), 3);
                    NetRcv netRcv = oc.ParseSetRcvData(result);
                    if (netRcv.orderStatus == orderStatus.Complete)
                    {

                    }
                    else if (netRcv.orderStatus == orderStatus.TimeOut)
                    {
                        TimeoutHint();
                        return;
                    }
                }
                else if (ConnectConfig.Instance.Type == ConnectType.Serial)
                {
                    oc.AddSave(Cmd.ReportRcvDelete, "0");
                    tmrSendTimer_Tick(null, null);
                }
                // Both receive tables are emptied unless the UDP reply timed out or there is no
                // device.
                RcvmasterTable.Rows.Clear();
                RcvdetailTable.Rows.Clear();
            }
            // Commits the Deleted marks from the single-row path, so the removed rows leave the
            // receive tables.
            RcvmasterTable.AcceptChanges();//提交行状态
            RcvdetailTable.AcceptChanges();
        }

        /// <summary>
        /// Only clicks on the DetailDeleteButton column of a data row count; the header row has
        /// index -1 and is skipped. A Yes in the confirmation box passes the grid row index on.
        /// </summary>
        private void SenddetailDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == SenddetailDataGridView.Columns["DetailDeleteButton"].Index && e.RowIndex >= 0)
            {
                // 确认删除操作
                DialogResult result = MessageBox.Show("确定要删除这条记录吗？", "确认删除", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    // 删除行
                    DeleteSendDetailRow(e.RowIndex);
                }
            }
        }

        /// <summary>
        /// The index is taken into SenddetailBindingSource, which is filtered to the selected
        /// master's ReportId, so it refers to the filtered view and not to SenddetailTable.
        /// </summary>
        private async void DeleteSendDetailRow(int rowIndex)
        {
            if (rowIndex >= 0 && rowIndex < this.SenddetailBindingSource.Count)
            {

                // The binding source holds DataRowView items; the DataRow under each one is the
                // row that gets deleted.
                DataRowView rowView = (DataRowView)SenddetailBindingSource[rowIndex];
                DataRow rowIndexrow = rowView.Row;


                //获取设置值
                string ReportId = rowIndexrow["ReportId"].ToString();
                string dataId = rowIndexrow["VarId"].ToString();
                // The device command carries "ReportId,VarId", for example "12,3" for variable 3
                // of message 12.
                string setValue = $"{ReportId},{dataId}";

                if (ConnectConfig.Instance.Type == ConnectType.UDP)
                {
                    if (CheckDevNotNull() == false) return;
                    udpSocketDeviceManager.InitConnector(System.Net.IPAddress.Parse(CurrentDev.LocalIP), LocalPort, System.Net.IPAddress.Parse(CurrentDev.IP), CurrentDev.DevPort);
                    //数据设置发送并读取结果
                    byte[] result = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.DataDelete, setValue), TimeSpan.FromSeconds(6), 3);
                    NetRcv netRcv = oc.ParseSetRcvData(result);
                    if (netRcv.orderStatus == orderStatus.Complete)
                    {
                        // On success the value updates the ReportDataQry entry, not a delete
                        // entry, in publicFun.lisqueryParams, if that entry exists.
                        var query = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.ReportDataQry);
                        if (query != null)
                        {
                            query.param = setValue;
                        }
                    }
                    else if (netRcv.orderStatus == orderStatus.TimeOut)
                    {
                        // On a timeout the detail row is kept and no changes are accepted.
                        TimeoutHint();
                        return;
                    }
                }
                else if (ConnectConfig.Instance.Type == ConnectType.Serial)
                {
                    // Serial: queue the data delete and run the send timer handler immediately.
                    oc.AddSave(Cmd.DataDelete, setValue);
                    tmrSendTimer_Tick(null, null);
                }

                // Delete followed by AcceptChanges removes the row at once, and the filtered
                // binding source drops it from the grid.
                rowIndexrow.Delete();
                SenddetailTable.AcceptChanges();
            }
        }
        /// <summary>
        /// The receive counterpart of DeleteSendDetailRow, using ReportRcvDataDelete and updating
        /// the ReportRcvDatQry entry on success.
        /// </summary>
        private async void DeleteRcvDetailRow(int rowIndex)
        {
            if (rowIndex >= 0 && rowIndex < this.RcvdetailBindingSource.Count)
            {

                // Index into the filtered receive detail view, unwrapped to its DataRow.
                DataRowView rowView = (DataRowView)RcvdetailBindingSource[rowIndex];
                DataRow rowIndexrow = rowView.Row;


                //获取设置值
                string ReportId = rowIndexrow["ReportId"].ToString();
                string dataId = rowIndexrow["VarId"].ToString();
                // Same "ReportId,VarId" payload format as the send side.
                string setValue = $"{ReportId},{dataId}";

                if (ConnectConfig.Instance.Type == ConnectType.UDP)
                {
                    if (CheckDevNotNull() == false) return;
                    udpSocketDeviceManager.InitConnector(System.Net.IPAddress.Parse(CurrentDev.LocalIP), LocalPort, System.Net.IPAddress.Parse(CurrentDev.IP), CurrentDev.DevPort);
                    //数据设置发送并读取结果
                    byte[] result = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.ReportRcvDataDelete, setValue), TimeSpan.FromSeconds(6), 3);
                    NetRcv netRcv = oc.ParseSetRcvData(result);
                    // On success the pair is stored as the param of the ReportRcvDatQry entry, if
                    // present.
                    if (netRcv.orderStatus == orderStatus.Complete)
                    {
                        var query = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.ReportRcvDatQry);
                        if (query != null)
                        {
                            query.param = setValue;
                        }
                    }
                    else if (netRcv.orderStatus == orderStatus.TimeOut)
                    {
                        // A timeout leaves the receive detail row in place.
                        TimeoutHint();
                        return;
                    }
                }
                else if (ConnectConfig.Instance.Type == ConnectType.Serial)
                {
                    // Serial: queue the receive data delete and call the timer handler now.
                    oc.AddSave(Cmd.ReportRcvDataDelete, setValue);
                    tmrSendTimer_Tick(null, null);
                }

                // Removes the row from RcvdetailTable for good once the device step is done or
                // queued.
                rowIndexrow.Delete();
                RcvdetailTable.AcceptChanges();
            }
        }

        /// <summary>
        /// Each selection change filters the detail grid to the current master's ReportId. A null
        /// cell gives the filter "ReportId= ''", which shows only detail rows whose ReportId is
        /// empty. Quotes are doubled so an id like A'B stays literal.
        /// </summary>
        private void SendmasterDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            if (SendmasterDataGridView.CurrentRow != null)
            {
                string reportId = SendmasterDataGridView.CurrentRow.Cells["ReportId"].Value?.ToString();
                // 设置过滤条件
                SenddetailBindingSource.Filter = "ReportId= '" + reportId?.Replace("'", "''") + "'";
            }
        }

        /// <summary>
        /// New send messages start as a standard, non-remote, periodically sent frame, with a
        /// standard trigger frame. These Chinese labels are among the values that the RowChanged
        /// checks compare against.
        /// </summary>
        private void SendMasterTable_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            //当添加一行报文时，设置初始标准帧 与 非远程帧
            e.Row["FrameType"] = "标准帧";
            e.Row["IsRemoteFrame"] = "否";
            e.Row["SendRule"] = "周期发送";
            e.Row["TriggerFrameType"] = "标准帧";
        }

        /// <summary>
        /// Runs only for edits (DataRowAction.Change), not for added rows. Reading the Original
        /// ReportId throws for a row that has never been accepted; the empty catch then ends the
        /// handler, and no check below runs. Each reset below writes to the row, which raises this
        /// event again and re-checks the new value.
        /// </summary>
        private void SendMasterTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            try
            {
                if (e.Action == DataRowAction.Change)
                {
                    // 当ReportId修改后，更新关联表中的对应值
                    string oldValue = e.Row["ReportId", DataRowVersion.Original]?.ToString();
                    string newValue = e.Row["ReportId"]?.ToString();
                  
                    // A rename goes to every detail row whose ReportId text equals the old value;
                    // for example, renaming "5" to "7" moves all of message 5's data rows to
                    // message 7.
                    if (oldValue != newValue)
                    {
                        foreach (DataRow detailRow in SenddetailTable.Rows)
                        {
                            if (detailRow["ReportId"].ToString() == oldValue)
                            {
                                detailRow["ReportId"] = newValue;
                            }
                        }
                        // The new ReportId becomes the Original one, so a second rename before a
                        // write finds the detail rows that this one moved.
                        e.Row.AcceptChanges();
                    }

                    // 添加从机地址更新限制
                    string slaveAddr = e.Row["SlaveAddr"]?.ToString();
                    // The slave address must be an integer from 1 to 255. For example, "300" or
                    // "x" is replaced by 1, and an empty value is left alone.
                    if (!string.IsNullOrEmpty(slaveAddr))
                    {
                        if (!int.TryParse(slaveAddr, out int addr) || addr < 1 || addr > 255)
                        {
                            logger.Trace("从机地址必须在 1-255 之间", TraceType.Warn);
                            e.Row["SlaveAddr"] = 1; // 恢复默认值
                        }
                    }

                    // 添加报文名限制
                    string reportName = e.Row["ReportName"]?.ToString();
                    if (!string.IsNullOrEmpty(reportName))
                    {
                        // Only ASCII letters and digits pass, so "Msg1" stays and "Msg_1" is
                        // cleared; an empty name is not checked.
                        if (!Regex.IsMatch(reportName, "^[a-zA-Z0-9]*$"))
                        {
                            logger.Trace("报文名只能包含数字和英文字母", TraceType.Warn);
                            e.Row["ReportName"] = ""; // 清空错误值
                        }
                    }

                    // 添加帧ID限制
                    string frameType = e.Row["FrameType"]?.ToString();
                    string frameId = e.Row["FrameId"]?.ToString();

                    // Only the Chinese or English label for a standard or extended frame is
                    // checked; any other FrameType leaves FrameId as is.
                    if (!string.IsNullOrEmpty(frameType))
                    {
                        if (frameType == "标准帧" || frameType == "Standard Frame")
                        {
                            if (!string.IsNullOrEmpty(frameId))
                            {
                                // The length check allows up to 4 hex digits, but 4 digits can
                                // exceed 11 bits. For example, "800" passes the length and hex
                                // checks and is then cleared by the range check below.
                                if (frameId.Length < 1 || frameId.Length > 4) // 2个字节 = 4个十六进制字符
                                {
                                    logger.Trace("标准帧的帧ID长度必须在1-2个字节之间", TraceType.Warn);
                                    e.Row["FrameId"] = "";
                                }
                                else if (!Regex.IsMatch(frameId, @"\A\b[0-9a-fA-F]+\b\Z"))
                                {
                                    logger.Trace("帧ID必须是有效的十六进制数", TraceType.Warn);
                                    e.Row["FrameId"] = "";
                                }
                                else
                                {
                                    // 将十六进制转换为整数进行范围检查
                                    int frameIdValue = Convert.ToInt32(frameId, 16);
                                    // With at most four hex digits the value is never negative, so
                                    // only the 0x7FF limit can reject it.
                                    if (frameIdValue < 0 || frameIdValue > 0x7FF) // 标准帧最大11位
                                    {
                                        logger.Trace("标准帧的帧ID值必须在0-0x7FF之间", TraceType.Warn);
                                        e.Row["FrameId"] = "";
                                    }
                                }
                            }
                        }
                        else if (frameType == "扩展帧" || frameType == "Extended Frame")
                        {
                            if (!string.IsNullOrEmpty(frameId))
                            {
                                // Extended IDs allow up to 8 hex digits, which is up to 32 bits,
                                // so the 29-bit range check below is still needed.
                                if (frameId.Length < 1 || frameId.Length > 8) // 4个字节 = 8个十六进制字符
                                {
                                    logger.Trace("扩展帧的帧ID长度必须在1-4个字节之间", TraceType.Warn);
                                    e.Row["FrameId"] = "";
                                }
                                else if (!Regex.IsMatch(frameId, @"\A\b[0-9a-fA-F]+\b\Z"))
                                {
                                    logger.Trace("帧ID必须是有效的十六进制数", TraceType.Warn);
                                    e.Row["FrameId"] = "";
                                }
                                else
                                {
                                    // 将十六进制转换为整数进行范围检查
                                    int frameIdValue = Convert.ToInt32(frameId, 16);
                                    // Eight-digit values of 80000000 or more convert to a negative
                                    // int, for example "FFFFFFFF" becomes -1, and the < 0 test
                                    // clears them. "20000000" is 0x20000000, which exceeds
                                    // 0x1FFFFFFF and is cleared too.
                                    if (frameIdValue < 0 || frameIdValue > 0x1FFFFFFF) // 扩展帧最大29位
                                    {
                                        logger.Trace("扩展帧的帧ID值必须在0-0x1FFFFFFF之间", TraceType.Warn);
                                        e.Row["FrameId"] = "";
                                    }
                                }
                            }
                        }
                    }

                    // 添加周期时间验证
                    string timeValue = e.Row["Time"]?.ToString();
                    // The period must be an integer from 0 to 65535; a value outside that range or
                    // non-numeric is replaced by 1000, and an empty value is left alone.
                    if (!string.IsNullOrEmpty(timeValue))
                    {
                        if (!int.TryParse(timeValue, out int time) || time < 0 || time > 65535)
                        {
                            logger.Trace("周期时间必须在 0-65535 之间", TraceType.Warn);
                            e.Row["Time"] = 1000; // 恢复默认值
                        }
                    }

                    string triggerFrameType = e.Row["TriggerFrameType"]?.ToString();
                    string triggerFrameId = e.Row["TriggerFrameId"]?.ToString();

                    // Unlike FrameType, any trigger type other than the standard label, including
                    // empty or null, is checked by the extended rules.
                    if (triggerFrameType == "标准帧" || triggerFrameType == "Standard Frame")
                    {
                        if (!string.IsNullOrEmpty(triggerFrameId))
                        {
                            if (triggerFrameId.Length < 1 || triggerFrameId.Length > 4)
                            {
                                logger.Trace("标准帧的触发帧ID长度必须在1-2个字节之间", TraceType.Warn);
                                e.Row["TriggerFrameId"] = "";
                            }
                            else if (!Regex.IsMatch(triggerFrameId, @"\A\b[0-9a-fA-F]+\b\Z"))
                            {
                                logger.Trace("触发帧ID必须是有效的十六进制数", TraceType.Warn);
                                e.Row["TriggerFrameId"] = "";
                            }
                            else
                            {
                                int triggerFrameIdValue = Convert.ToInt32(triggerFrameId, 16);
                                if (triggerFrameIdValue < 0 || triggerFrameIdValue > 0x7FF)
                                {
                                    logger.Trace("标准帧的触发帧ID值必须在0-0x7FF之间", TraceType.Warn);
                                    e.Row["TriggerFrameId"] = "";
                                }
                            }
                        }
                    }
                    else
                    {
                        // Extended rules: 1 to 8 hex digits and a value from 0 to 0x1FFFFFFF, with
                        // negative conversions such as "FFFFFFFF" also cleared.
                        if (!string.IsNullOrEmpty(triggerFrameId))
                        {
                            if (triggerFrameId.Length < 1 || triggerFrameId.Length > 8)
                            {
                                logger.Trace("扩展帧的触发帧ID长度必须在1-4个字节之间", TraceType.Warn);
                                e.Row["TriggerFrameId"] = "";
                            }
                            else if (!Regex.IsMatch(triggerFrameId, @"\A\b[0-9a-fA-F]+\b\Z"))
                            {
                                logger.Trace("触发帧ID必须是有效的十六进制数", TraceType.Warn);
                                e.Row["TriggerFrameId"] = "";
                            }
                            else
                            {
                                int triggerFrameIdValue = Convert.ToInt32(triggerFrameId, 16);
                                if (triggerFrameIdValue < 0 || triggerFrameIdValue > 0x1FFFFFFF)
                                {
                                    logger.Trace("扩展帧的触发帧ID值必须在0-0x1FFFFFFF之间", TraceType.Warn);
                                    e.Row["TriggerFrameId"] = "";
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The register address must be a decimal integer from 0 to 65534; "0x10" or "65535" fails.
        /// The value itself is kept, and only a column error is set, or cleared with an empty
        /// string, for the grid to show. DBNull or empty values are skipped.
        /// </summary>
        private void SendDetailTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            try
            {
                // 在行修改时进行验证
                if (e.Action == DataRowAction.Change && e.Row["RegisterAddr"] != DBNull.Value)
                {
                    string value = e.Row["RegisterAddr"].ToString();
                    if (!string.IsNullOrEmpty(value))
                    {
                       
                        if (!int.TryParse(value, out int result) || result < 0 || result > 0xFFFE)
                        {
                            e.Row.SetColumnError("RegisterAddr", "寄存器地址必须是0到65534之间的数字");
                        }
                        else
                        {
                            e.Row.SetColumnError("RegisterAddr", "");
                        }
                    }
                }
            }
            catch
            {
               
            }
        }



        /// <summary>
        /// Receive-side counterpart of SendMasterTable_RowChanged: the same ReportId rename
        /// cascade, slave address, name and frame ID checks, but no period or trigger frame checks.
        /// The same throw and empty catch apply to rows that have never been accepted.
        /// </summary>
        private void RcvMasterTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            try
            {
                if (e.Action == DataRowAction.Change)
                {
                    // 当ReportId修改后，更新关联表中的对应值
                    string oldValue = e.Row["ReportId", DataRowVersion.Original]?.ToString();
                    string newValue = e.Row["ReportId"]?.ToString();

                    // Moves every receive detail row from the old ReportId to the new one when the
                    // master's id changes.
                    if (oldValue != newValue)
                    {
                        foreach (DataRow detailRow in RcvdetailTable.Rows)
                        {
                            if (detailRow["ReportId"].ToString() == oldValue)
                            {
                                detailRow["ReportId"] = newValue;
                            }
                        }
                        // The new ReportId becomes the Original one, so a second rename before a
                        // write finds the detail rows that this one moved.
                        e.Row.AcceptChanges();
                    }

                    // 添加从机地址更新限制
                    string slaveAddr = e.Row["SlaveAddr"]?.ToString();
                    // A slave address outside 1 to 255, or one that is not a number, becomes 1.
                    if (!string.IsNullOrEmpty(slaveAddr))
                    {
                        if (!int.TryParse(slaveAddr, out int addr) || addr < 1 || addr > 255)
                        {
                            logger.Trace("从机地址必须在 1-255 之间", TraceType.Warn);
                            e.Row["SlaveAddr"] = 1; // 恢复默认值
                        }
                    }

                    // 添加报文名限制
                    string reportName = e.Row["ReportName"]?.ToString();
                    if (!string.IsNullOrEmpty(reportName))
                    {
                        // A receive message name containing anything other than ASCII letters and
                        // digits is cleared.
                        if (!Regex.IsMatch(reportName, "^[a-zA-Z0-9]*$"))
                        {
                            logger.Trace("报文名只能包含数字和英文字母", TraceType.Warn);
                            e.Row["ReportName"] = ""; // 清空错误值
                        }
                    }

                    // 添加帧ID限制
                    string frameType = e.Row["FrameType"]?.ToString();
                    string frameId = e.Row["FrameId"]?.ToString();

                    // A frame type with neither label leaves the receive FrameId unchecked.
                    if (!string.IsNullOrEmpty(frameType))
                    {
                        if (frameType == "标准帧" || frameType == "Standard Frame")
                        {
                            if (!string.IsNullOrEmpty(frameId))
                            {
                                if (frameId.Length < 1 || frameId.Length > 4) // 2个字节 = 4个十六进制字符
                                {
                                    logger.Trace("标准帧的帧ID长度必须在1-2个字节之间", TraceType.Warn);
                                    e.Row["FrameId"] = "";
                                }
                                else if (!Regex.IsMatch(frameId, @"\A\b[0-9a-fA-F]+\b\Z"))
                                {
                                    logger.Trace("帧ID必须是有效的十六进制数", TraceType.Warn);
                                    e.Row["FrameId"] = "";
                                }
                                else
                                {
                                    // 将十六进制转换为整数进行范围检查
                                    int frameIdValue = Convert.ToInt32(frameId, 16);
                                    // Same 11-bit limit as the send side; for example, "7FF"
                                    // passes and "800" is cleared.
                                    if (frameIdValue < 0 || frameIdValue > 0x7FF) // 标准帧最大11位
                                    {
                                        logger.Trace("标准帧的帧ID值必须在0-0x7FF之间", TraceType.Warn);
                                        e.Row["FrameId"] = "";
                                    }
                                }
                            }
                        }
                        else if (frameType == "扩展帧" || frameType == "Extended Frame")
                        {
                            if (!string.IsNullOrEmpty(frameId))
                            {
                                if (frameId.Length < 1 || frameId.Length > 8) // 4个字节 = 8个十六进制字符
                                {
                                    logger.Trace("扩展帧的帧ID长度必须在1-4个字节之间", TraceType.Warn);
                                    e.Row["FrameId"] = "";
                                }
                                else if (!Regex.IsMatch(frameId, @"\A\b[0-9a-fA-F]+\b\Z"))
                                {
                                    logger.Trace("帧ID必须是有效的十六进制数", TraceType.Warn);
                                    e.Row["FrameId"] = "";
                                }
                                else
                                {
                                    // 将十六进制转换为整数进行范围检查
                                    int frameIdValue = Convert.ToInt32(frameId, 16);
                                    if (frameIdValue < 0 || frameIdValue > 0x1FFFFFFF) // 扩展帧最大29位
                                    {
                                        logger.Trace("扩展帧的帧ID值必须在0-0x1FFFFFFF之间", TraceType.Warn);
                                        e.Row["FrameId"] = "";
                                    }
                                }
                            }
                        }
                    }

                  
                }
            }
            catch (Exception)
            {
               
            }
        }

        /// <summary>
        /// Same register address rule as SendDetailTable_RowChanged, applied to receive detail
        /// rows: 0 to 65534, reported as a column error without changing the value.
        /// </summary>
        private void RcvDetailTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            try
            {
                // 在行修改时进行验证
                if (e.Action == DataRowAction.Change && e.Row["RegisterAddr"] != DBNull.Value)
                {
                    string value = e.Row["RegisterAddr"].ToString();
                    if (!string.IsNullOrEmpty(value))
                    {
                      
                        if (!int.TryParse(value, out int result) || result < 0 || result > 0xFFFE)
                        {
                            e.Row.SetColumnError("RegisterAddr", "寄存器地址必须是0到65534之间的数字");
                        }
                        else
                        {
                            e.Row.SetColumnError("RegisterAddr", "");
                        }
                    }
                }
            }
            catch
            {
                
            }
        }
    }
}
