/*
 * Validates edits to the send and receive report tables and their parameter tables, and deletes
 * reports or parameters both on the device and in those tables. The RowChanged handlers act only
 * on Change events. They carry a renamed ReportId over to the matching parameter rows, then reset
 * or blank any field that breaks its range and log an error. The delete methods first tell the
 * device: over a network link they await a reply and stop on timeout, and over a serial link they
 * queue a save and fire the send timer at once. Only then are local rows deleted and changes
 * accepted.
 */
using ContentCore;
using ContentCore.Events;
using ContentCore.Models;
using ContentCore.Util;
using Localization;
using System;
using System.Data;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using System.Linq.Expressions;
using UserControls;
using System.Linq;
using System.Text.RegularExpressions;
using ContentCore.Abstracts;

namespace CAN316
{
    public partial class CAN316Panel : BaseContent
    {

        //报文列表，从机地址改变
        private void SendMasterTable_RowChanged(object sender, System.Data.DataRowChangeEventArgs e)
        {
            // Runs on every row event of the send report table, but the body acts only on Change,
            // so Add, Delete and the Commit event raised by AcceptChanges are ignored. Writing a
            // corrected value back into e.Row raises this event again, and that nested pass checks
            // the corrected value. Any exception is caught and discarded, so the remaining checks
            // for that event are skipped.
            try
            {
                if (e.Action == DataRowAction.Change)
                {
                    // On a Change action the Original version holds the value from before this
                    // edit, so comparing it with the current value shows whether the ReportId
                    // itself was renamed. The add button commits a new row, so it has an Original
                    // version as well.
                    var oldReportId = e.Row.HasVersion(System.Data.DataRowVersion.Original) ? e.Row["ReportId", System.Data.DataRowVersion.Original]?.ToString() : null;
                    var newReportId = e.Row["ReportId"]?.ToString(); //新ID
                    //修改对应数据集的ReportId
                    if (oldReportId != newReportId)
                    {
                        foreach (DataRow Drow in SenddetailTable.Rows)
                        {
                            // DBNull converts to an empty string here, so parameter rows with no
                            // ReportId match only when the old ReportId was also empty.
                            if (Drow["ReportId"].ToString() == oldReportId)
                            {
                                Drow["ReportId"] = newReportId;
                            }
                        }
                        // The new ReportId becomes the Original one, so a second rename before a
                        // write finds the parameter rows that this one moved.
                        e.Row.AcceptChanges();
                    }


                    var SlaveAddr = e.Row["SlaveAddr"]?.ToString();
                    if(!string.IsNullOrEmpty(SlaveAddr))
                    {
                        // Anything that is not a whole number from 1 to 255 is reset to 1. For
                        // example "0", "256" or "abc" all become 1, while an empty cell is left as
                        // it is.
                        if (!int.TryParse(SlaveAddr, out int address) || address < 1 || address > 255)
                        {
                            logger.Trace("从机地址必须在 1-255 之间", TraceType.Error);
                            e.Row["SlaveAddr"] = 1;
                        }
                    }
                    var ReportName = e.Row["ReportName"]?.ToString();
                    if (!string.IsNullOrEmpty(ReportName))
                    {
                        // The pattern allows only ASCII letters and digits. A name such as
                        // "Motor_1", or one with a space, fails, and the whole name is cleared
                        // rather than trimmed.
                        if (!Regex.IsMatch(ReportName, @"^[a-zA-Z0-9]*$"))
                        {
                            // 如果包含其他字符，则显示提示或恢复文本为有效状态
                            logger.Trace("报文名只能包含数字和英文字母", TraceType.Error);
                            e.Row["ReportName"] = "";
                        }
                    }

                    var frameType = e.Row["FrameType"]?.ToString();
                    var frameId = e.Row["FrameId"]?.ToString();

                    // FrameId is checked only when FrameType is one of the two recognised labels,
                    // Chinese or English. With any other or an empty type it is left unchecked.
                    if (!string.IsNullOrEmpty(frameType))
                    {
                        if (frameType == "标准帧" || frameType == "Standard Frame")
                        {
                            if (!string.IsNullOrEmpty(frameId))
                            {
                                // Length counts hex characters, so the logged limit of 1-2 bytes
                                // means up to 4 characters. Four characters still allow values up
                                // to 0xFFFF, which is why the numeric range check below is also
                                // needed.
                                if (frameId.Length < 1 || frameId.Length > 4)
                                {
                                    logger.Trace("标准帧的帧ID长度必须在1-2个字节之间", TraceType.Error);
                                    e.Row["FrameId"] = "";
                                }
                                else if (!System.Text.RegularExpressions.Regex.IsMatch(frameId, @"\A\b[0-9a-fA-F]+\b\Z"))
                                {
                                    logger.Trace("帧ID必须是有效的十六进制数", TraceType.Error);
                                    e.Row["FrameId"] = "";
                                }
                                else
                                {
                                    // Example: "7FF" parses to 2047 and is kept, while "800"
                                    // parses to 2048, exceeds 0x7FF and is cleared.
                                    var idValue = Convert.ToInt32(frameId, 16);
                                    if (idValue < 0 || idValue > 0x7FF)
                                    {
                                        logger.Trace("标准帧的帧ID值必须在0-0x7FF之间", TraceType.Error);
                                        e.Row["FrameId"] = "";
                                    }
                                }
                            }
                        }
                        else if (frameType == "扩展帧" || frameType == "Extended Frame")
                        {
                            if (!string.IsNullOrEmpty(frameId))
                            {
                                // Up to 8 hex characters, which is the 1-4 bytes named in the log
                                // text.
                                if (frameId.Length < 1 || frameId.Length > 8)
                                {
                                    logger.Trace("扩展帧的帧ID长度必须在1-4个字节之间", TraceType.Error);
                                    e.Row["FrameId"] = "";
                                }
                                else if (!System.Text.RegularExpressions.Regex.IsMatch(frameId, @"\A\b[0-9a-fA-F]+\b\Z"))
                                {
                                    logger.Trace("帧ID必须是有效的十六进制数", TraceType.Error);
                                    e.Row["FrameId"] = "";
                                }
                                else
                                {
                                    // Convert.ToInt32 with base 16 reads 8 digits as two's
                                    // complement, so "80000000" to "FFFFFFFF" come out negative
                                    // and are caught by the idValue < 0 test. "1FFFFFFF" is
                                    // 536870911 and passes, while "20000000" is 536870912 and is
                                    // cleared.
                                    var idValue = Convert.ToInt32(frameId, 16);
                                    if (idValue < 0 || idValue > 0x1FFFFFFF)
                                    {
                                        logger.Trace("扩展帧的帧ID值必须在0-0x1FFFFFFF之间", TraceType.Error);
                                        e.Row["FrameId"] = "";
                                    }
                                }
                            }
                        }
                    }

                    // 周期时间的值验证
                    var time = e.Row["Time"]?.ToString();
                    if (!string.IsNullOrEmpty(time))
                    {
                        // A non-integer or a value outside 0-65535, such as "70000" or "-1",
                        // resets the cycle time to 1000. An empty cell is left unchanged.
                        if (!int.TryParse(time, out int timeValue) || timeValue < 0 || timeValue > 65535)
                        {
                            logger.Trace("周期时间必须在 0-65535 之间", TraceType.Error);
                            e.Row["Time"] = 1000;
                        }
                    }

                    var TFtype = e.Row["TriggerFrameType"]?.ToString();
                    var TFid = e.Row["TriggerFrameId"]?.ToString();
                    // The trigger frame type is not required to be set. Any value other than the
                    // two standard labels, including empty, falls through to the extended rules
                    // below.
                    if (TFtype == "标准帧" || TFtype == "Standard Frame")
                    {
                        if (!string.IsNullOrEmpty(TFid))
                        {
                            if (TFid.Length < 1 || TFid.Length > 4)
                            {
                                logger.Trace("标准帧的触发帧ID长度必须在1-2个字节之间", TraceType.Error);
                                e.Row["TriggerFrameId"] = "";
                            }
                            else if (!System.Text.RegularExpressions.Regex.IsMatch(TFid, @"\A\b[0-9a-fA-F]+\b\Z"))
                            {
                                logger.Trace("触发帧ID必须是有效的十六进制数", TraceType.Error);
                                e.Row["TriggerFrameId"] = "";
                            }
                            else
                            {
                                var idValue = Convert.ToInt32(TFid, 16);
                                if (idValue < 0 || idValue > 0x7FF)
                                {
                                    logger.Trace("标准帧的触发帧ID值必须在0-0x7FF之间", TraceType.Error);
                                    e.Row["TriggerFrameId"] = "";
                                }
                            }
                        }
                    }
                    else
                    {
                        // Same length, hex and range checks as the extended FrameId above, applied
                        // to TriggerFrameId with a limit of 0x1FFFFFFF.
                        if (!string.IsNullOrEmpty(TFid))
                        {
                            if (TFid.Length < 1 || TFid.Length > 8)
                            {
                                logger.Trace("扩展帧的触发帧ID长度必须在1-4个字节之间", TraceType.Error);
                                e.Row["TriggerFrameId"] = "";
                            }
                            else if (!System.Text.RegularExpressions.Regex.IsMatch(TFid, @"\A\b[0-9a-fA-F]+\b\Z"))
                            {
                                logger.Trace("触发帧ID必须是有效的十六进制数", TraceType.Error);
                                e.Row["TriggerFrameId"] = "";
                            }
                            else
                            {
                                var idValue = Convert.ToInt32(TFid, 16);
                                if (idValue < 0 || idValue > 0x1FFFFFFF)
                                {
                                    logger.Trace("扩展帧的触发帧ID值必须在0-0x1FFFFFFF之间", TraceType.Error);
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

        //参数列表，寄存器地址改变
        private void SendDetailTable_RowChanged(object sender, System.Data.DataRowChangeEventArgs e)
        {
            // Runs on every row event of the send parameter table and acts only on Change. A bad
            // RegisterAddr is not overwritten; the cell instead gets a column error, which a bound
            // grid can show. A valid value clears that error by setting an empty message. A DBNull
            // cell skips the check and keeps any earlier error.
            try
            {
                if (e.Action == DataRowAction.Change)
                {
                    // 数值类型的值验证：变量地址Modbus RegisterAddr
                    if (e.Row["RegisterAddr"] != DBNull.Value)
                    {
                        var startAddr = e.Row["RegisterAddr"].ToString();
                        if (!string.IsNullOrEmpty(startAddr))
                        {
                            // Only decimal text parses here. Example: "65534" is accepted, while
                            // "65535", "-1" or "0x10" are flagged.
                            if (!int.TryParse(startAddr, out int addr) || addr < 0 || addr > 0xFFFE)
                            {
                                e.Row.SetColumnError("RegisterAddr", "寄存器地址必须是0到65534之间的数字");
                            }
                            else
                            {
                                e.Row.SetColumnError("RegisterAddr", ""); // Clear any previous error
                            }
                        }
                    }

                    
                }
            }
            catch
            {
            }
        }
        //报文列表，从机地址改变
        private void RcvMasterTable_RowChanged(object sender, System.Data.DataRowChangeEventArgs e)
        {
            // Mirrors the send-report handler for the receive report table. ReportId renames are
            // carried over to RcvdetailTable, then SlaveAddr, ReportName and FrameId are checked
            // with the same limits and corrections. Exceptions are swallowed in the same way.
            try
            {
                if (e.Action == DataRowAction.Change)
                {
                    var oldReportId = e.Row.HasVersion(System.Data.DataRowVersion.Original) ? e.Row["ReportId", System.Data.DataRowVersion.Original]?.ToString() : null;
                    var newReportId = e.Row["ReportId"]?.ToString(); //新ID
                    //修改对应数据集的ReportId
                    if (oldReportId != newReportId)
                    {
                        foreach (DataRow Drow in RcvdetailTable.Rows)
                        {
                            if (Drow["ReportId"].ToString() == oldReportId)
                            {
                                Drow["ReportId"] = newReportId;
                            }
                        }
                        // The new ReportId becomes the Original one, so a second rename before a
                        // write finds the parameter rows that this one moved.
                        e.Row.AcceptChanges();
                    }

                    var SlaveAddr = e.Row["SlaveAddr"]?.ToString();
                    if (!string.IsNullOrEmpty(SlaveAddr))
                    {
                        if (!int.TryParse(SlaveAddr, out int address) || address < 1 || address > 255)
                        {
                            logger.Trace("从机地址必须在 1-255 之间", TraceType.Error);
                            e.Row["SlaveAddr"] = 1;
                        }
                    }
                    var ReportName = e.Row["ReportName"]?.ToString();
                    if (!string.IsNullOrEmpty(ReportName))
                    {
                        if (!Regex.IsMatch(ReportName, @"^[a-zA-Z0-9]*$"))
                        {
                            // 如果包含其他字符，则显示提示或恢复文本为有效状态
                            logger.Trace("报文名只能包含数字和英文字母", TraceType.Error);
                            e.Row["ReportName"] = "";
                        }
                    }

                    var frameType = e.Row["FrameType"]?.ToString();
                    var frameId = e.Row["FrameId"]?.ToString();

                    if (!string.IsNullOrEmpty(frameType))
                    {
                        if (frameType == "标准帧" || frameType == "Standard Frame")
                        {
                            if (!string.IsNullOrEmpty(frameId))
                            {
                                if (frameId.Length < 1 || frameId.Length > 4)
                                {
                                    logger.Trace("标准帧的帧ID长度必须在1-2个字节之间", TraceType.Error);
                                    e.Row["FrameId"] = "";
                                }
                                else if (!System.Text.RegularExpressions.Regex.IsMatch(frameId, @"\A\b[0-9a-fA-F]+\b\Z"))
                                {
                                    logger.Trace("帧ID必须是有效的十六进制数", TraceType.Error);
                                    e.Row["FrameId"] = "";
                                }
                                else
                                {
                                    var idValue = Convert.ToInt32(frameId, 16);
                                    if (idValue < 0 || idValue > 0x7FF)
                                    {
                                        logger.Trace("标准帧的帧ID值必须在0-0x7FF之间", TraceType.Error);
                                        e.Row["FrameId"] = "";
                                    }
                                }
                            }
                        }
                        else if (frameType == "扩展帧" || frameType == "Extended Frame")
                        {
                            if (!string.IsNullOrEmpty(frameId))
                            {
                                if (frameId.Length < 1 || frameId.Length > 8)
                                {
                                    logger.Trace("扩展帧的帧ID长度必须在1-4个字节之间", TraceType.Error);
                                    e.Row["FrameId"] = "";
                                }
                                else if (!System.Text.RegularExpressions.Regex.IsMatch(frameId, @"\A\b[0-9a-fA-F]+\b\Z"))
                                {
                                    logger.Trace("帧ID必须是有效的十六进制数", TraceType.Error);
                                    e.Row["FrameId"] = "";
                                }
                                else
                                {
                                    var idValue = Convert.ToInt32(frameId, 16);
                                    if (idValue < 0 || idValue > 0x1FFFFFFF)
                                    {
                                        logger.Trace("扩展帧的帧ID值必须在0-0x1FFFFFFF之间", TraceType.Error);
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

        //参数列表，寄存器地址改变
        private void RcvDetailTable_RowChanged(object sender, System.Data.DataRowChangeEventArgs e)
        {
            // Same RegisterAddr check as the send parameter handler, applied to the receive
            // parameter table. Invalid values are flagged with a column error, not replaced.
            try
            {
                if (e.Action == DataRowAction.Change)
                {
                    // 数值类型的值验证：变量地址Modbus RegisterAddr
                    if (e.Row["RegisterAddr"] != DBNull.Value)
                    {
                        var startAddr = e.Row["RegisterAddr"].ToString();
                        if (!string.IsNullOrEmpty(startAddr))
                        {
                            if (!int.TryParse(startAddr, out int addr) || addr < 0 || addr > 0xFFFE)
                            {
                                e.Row.SetColumnError("RegisterAddr", "寄存器地址必须是0到65534之间的数字");
                            }
                            else
                            {
                                e.Row.SetColumnError("RegisterAddr", ""); // Clear any previous error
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
        /// After a Yes in the confirmation box, deletes every report of the tab that is shown. It
        /// passes -1, which the delete methods treat as delete all.
        /// </summary>
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            // true 是在点击了 YES 之后

            if (MessageBox.Show(LanguageManager.Instance.getLocaltionStr("DELETE_RECORD"), LanguageManager.Instance.getLocaltionStr("CONFIRM_DELETE"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (tabReport.SelectedTab == tabSend)
                    DeleteSendMasterRow(-1);
                else
                    DeleteRcvMasterRow(-1);
            }
        }


        //报文列表
        private async void DeleteSendMasterRow(int rowIndex)
        {
            // rowIndex indexes SendmasterTable.Rows directly. An index at or beyond Count changes
            // nothing, while any negative index deletes every report.
            if (rowIndex >= 0 && rowIndex < SendmasterTable.Rows.Count)
            {
                string reportId = SendmasterTable.Rows[rowIndex]["ReportId"].ToString();

                // Over a network link the deletion is sent to the device and the reply is awaited
                // with a six-second timespan and a count of 3. On Ok the report ID is stored in
                // the matching QueryParam of publicFun.lisqueryParams. On Timeout the hint is
                // shown and the method returns before any local row is touched. Any other status
                // still deletes locally.
                if (ConnectConfig.Instance.Type == ConnectType.Net)
                {
                    byte[] buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.D_SEND_MASTER_ROW, reportId), TimeSpan.FromSeconds(6), 3);
                    NetRcv netRcv = oc.ParseSetRcvData(buffer);
                    if(netRcv.orderStatus == orderStatus.Ok)
                    {
                        QueryParam queryParam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.D_SEND_MASTER_ROW);
                        if (queryParam != null)
                        {
                            queryParam.param = reportId;
                        }
                    }
                    else if(netRcv.orderStatus == orderStatus.Timeout)
                    {
                        TimeoutHint();
                        return;
                    }
                }
                else if(ConnectConfig.Instance.Type == ConnectType.PYSerial)
                {
                    // Over a serial link the delete is queued with oc.AddSave, and the send timer
                    // handler is called at once rather than waiting for the next tick. Any other
                    // connection type deletes only locally.
                    oc.AddSave(Cmd.D_SEND_MASTER_ROW, reportId);
                    tmrSendTimer_Tick(null, null);
                }
                // Delete marks the row as deleted, and an added row that was never committed is
                // removed at once. The AcceptChanges calls at the end then remove the marked rows.
                SendmasterTable.Rows[rowIndex].Delete();

                // Single quotes in the ID are doubled for the DataTable filter syntax, so ID A'B
                // becomes ReportId = 'A''B'. Select returns an array, so deleting its rows in the
                // loop does not disturb the enumeration.
                DataRow[] drs = SenddetailTable.Select($"ReportId = '{reportId.Replace("'", "''")}'");
                foreach(var dr in drs)
                {
                    dr.Delete();
                }
            }
            else if (rowIndex < 0)
            {
                // Delete all sends "0" as the report ID. Here only a timeout stops the method; the
                // reply is not otherwise checked and no QueryParam is updated.
                if (ConnectConfig.Instance.Type == ConnectType.Net)
                {
                    byte[] buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.D_SEND_MASTER_ROW, "0"), TimeSpan.FromSeconds(6), 3);
                    NetRcv netRcv = oc.ParseSetRcvData(buffer);
                    if (netRcv.orderStatus == orderStatus.Timeout)
                    {
                        TimeoutHint();
                        return;
                    }
                }
                else if (ConnectConfig.Instance.Type == ConnectType.PYSerial)
                {
                    oc.AddSave(Cmd.D_SEND_MASTER_ROW, "0");
                    tmrSendTimer_Tick(null, null);
                }

                // Rows.Clear removes the rows outright rather than marking them deleted, so the
                // device is told first.
                SendmasterTable.Rows.Clear();
                SenddetailTable.Rows.Clear();
               
            }

            // 使变化生效
            SendmasterTable.AcceptChanges();
            // AcceptChanges also commits any other pending edits in both tables, not only these
            // deletions. It runs even when an out-of-range index changed nothing.
            SenddetailTable.AcceptChanges();
        }


        /// <summary>
        /// Receive-side counterpart of DeleteSendMasterRow, in the same order: device first, then
        /// local rows. It sends Cmd.D_RCV_MASTER_ROW and deletes from RcvmasterTable and
        /// RcvdetailTable. Because it is async void, callers cannot await it or catch its
        /// exceptions.
        /// </summary>
        private async void DeleteRcvMasterRow(int rowIndex)
        {
            if (rowIndex >= 0 && rowIndex < RcvmasterTable.Rows.Count)
            {
                string reportId = RcvmasterTable.Rows[rowIndex]["ReportId"].ToString();

                if(ConnectConfig.Instance.Type == ConnectType.Net)
                {
                    byte[] buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.D_RCV_MASTER_ROW, reportId), TimeSpan.FromSeconds(6), 3);
                    NetRcv netRcv = oc.ParseSetRcvData(buffer);
                    if (netRcv.orderStatus == orderStatus.Ok)
                    {
                        QueryParam queryParam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.D_RCV_MASTER_ROW);
                        if (queryParam != null)
                        {
                            queryParam.param = reportId;
                        }
                    }
                    else if (netRcv.orderStatus == orderStatus.Timeout)
                    {
                        TimeoutHint();
                        return;
                    }
                }
                else if(ConnectConfig.Instance.Type == ConnectType.PYSerial)
                {
                    oc.AddSave(Cmd.D_RCV_MASTER_ROW,reportId);
                    tmrSendTimer_Tick(null, null);
                }

                RcvmasterTable.Rows[rowIndex].Delete();

                // Same quote-doubling filter as on the send side, so every parameter row of the
                // deleted report is marked too.
                DataRow[] drs = RcvdetailTable.Select($"ReportId = '{reportId.Replace("'", "''")}'");
                foreach (var dr in drs)
                {
                    dr.Delete();
                }
            }
            else if(rowIndex <0)
            {
                // Delete all sends "0". Only a timeout stops the local clear of both receive
                // tables.
                if(ConnectConfig.Instance.Type == ConnectType.Net)
                {
                    byte[] buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.D_RCV_MASTER_ROW, "0"), TimeSpan.FromSeconds(6), 3);
                    NetRcv netRcv = oc.ParseSetRcvData(buffer);
                    if (netRcv.orderStatus == orderStatus.Timeout)
                    {
                        TimeoutHint();
                        return;
                    }
                }
                else if (ConnectConfig.Instance.Type == ConnectType.PYSerial)
                {
                    oc.AddSave(Cmd.D_RCV_MASTER_ROW, "0");
                    tmrSendTimer_Tick(null, null);
                }
                RcvmasterTable.Rows.Clear();
                RcvdetailTable.Rows.Clear();
            }

            // 使变化生效
            RcvmasterTable.AcceptChanges();
            RcvdetailTable.AcceptChanges();
        }

        /// <summary>
        /// rowIndex indexes SenddetailBindingSource, whose sort and filter can differ from
        /// SenddetailTable. The row is therefore taken through its DataRowView rather than by table
        /// index.
        /// </summary>
        private async void DeleteSendDetailRow(int rowIndex)
        {
            if (rowIndex >= 0 && rowIndex < SenddetailBindingSource.Count)
            {
                DataRowView view = (DataRowView)SenddetailBindingSource[rowIndex];
                DataRow row = view.Row;
                string reportId = row["ReportId"].ToString();
                string varId = row["VarId"].ToString();
                
                // The command parameter joins ReportId and VarId with a comma. For example, report
                // 3 with variable 5 gives "3,5".
                string setValue = $"{reportId},{varId}";

                if (ConnectConfig.Instance.Type == ConnectType.Net)
                {
                    byte[] buffer = await udpSocketDeviceManager.SendWaitRecv(
                        oc.NetSet(Cmd.D_SEND_L, setValue),
                        TimeSpan.FromSeconds(6),
                        3);
                    NetRcv netRcv = oc.ParseSetRcvData(buffer);
                    if (netRcv.orderStatus == orderStatus.Ok)
                    {
                        // On Ok the value is stored in the QueryParam registered for Cmd.D_SEND_S,
                        // which is a different command from the Cmd.D_SEND_L just sent.
                        QueryParam queryParam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.D_SEND_S);
                        if (queryParam != null)
                        {
                            queryParam.param = setValue;
                        }
                    }
                    else if (netRcv.orderStatus == orderStatus.Timeout)
                    {
                        TimeoutHint();
                        // A timeout returns before the row is removed, so the local table keeps
                        // the parameter.
                        return;
                    }
                }
                else if(ConnectConfig.Instance.Type == ConnectType.PYSerial)
                {
                    oc.AddSave(Cmd.D_SEND_L,setValue);
                    tmrSendTimer_Tick(null, null);
                }

                // Deletes the row and commits it at once. Unlike the report deletes, only the
                // parameter table is committed here.
                row.Delete();
                SenddetailTable.AcceptChanges();
            }
        }

        /// <summary>
        /// Receive-side counterpart of DeleteSendDetailRow. It reads the row through
        /// RcvdetailBindingSource, sends Cmd.D_RCV_L with "ReportId,VarId", and on Ok stores that
        /// value in the QueryParam for Cmd.D_RCV_S.
        /// </summary>
        private async void DeleteRcvDetailRow(int rowIndex)
        {
            if (rowIndex >= 0 && rowIndex < RcvdetailBindingSource.Count)
            {
                DataRowView view = (DataRowView)RcvdetailBindingSource[rowIndex];
                DataRow row = view.Row;
                string reportId = row["ReportId"].ToString();
                string varId = row["VarId"].ToString();
                string setValue = $"{reportId},{varId}";
                if (ConnectConfig.Instance.Type == ConnectType.Net)
                {
                    byte[] buffer = await udpSocketDeviceManager.SendWaitRecv(
                        oc.NetSet(Cmd.D_RCV_L, setValue),
                        TimeSpan.FromSeconds(6),
                        3);
                    NetRcv netRcv = oc.ParseSetRcvData(buffer);
                    if (netRcv.orderStatus == orderStatus.Ok)
                    {
                        QueryParam queryParam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.D_RCV_S);
                        if (queryParam != null)
                        {
                            queryParam.param = setValue;
                        }
                    }
                    else if (netRcv.orderStatus == orderStatus.Timeout)
                    {
                        TimeoutHint();
                        return;
                    }
                }
                else if (ConnectConfig.Instance.Type == ConnectType.PYSerial)
                {
                    // The serial path queues the delete and fires the timer handler directly. The
                    // local row is removed without waiting for any reply.
                    oc.AddSave(Cmd.D_RCV_L, setValue);
                    tmrSendTimer_Tick(null, null);
                }

                row.Delete();
                // Commits only RcvdetailTable, leaving any pending edits in RcvmasterTable as they
                // are.
                RcvdetailTable.AcceptChanges();
            }
            
        }

        private void btnModbusImport_Click(object sender, EventArgs e)
        {
            // The button only calls ImportDataFromCsv. No confirmation or connection check happens
            // in this handler.
            ImportDataFromCsv();
        }

        private void btnModbusExport_Click(object sender, EventArgs e)
        {
            // Likewise calls ExportDataToCsv directly, with no check of the tables first.
            ExportDataToCsv();
        }
    }
}
