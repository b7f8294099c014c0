using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using ContentCore;
using ContentCore.Events;
using ContentCore.Models;
using ContentCore.Util;
using Localization;

namespace CAN518
{
    /// <summary>
    /// The USER CAN filter list (dgvADDLIST over dtFrameListInfo, entries "NDTF,&lt;id&gt;" or
    /// "EDTF,&lt;id&gt;"). Over the network each entry is sent and awaited; over serial the
    /// commands are queued and the send timer is kicked.
    /// Read: GetCANCLOSEPACK (network) / PLIDCFG (serial, the name PerformParseOrder parses);
    /// add: CUSTOMFILT; delete: ClearRcvFrame.
    /// </summary>
    public partial class CAN518Panel : BaseContent
    {
        /// <summary>Most entries the list takes.</summary>
        private const int FilterListMax = 14;

        /// <summary>Reads the list from the device.</summary>
        private async void btnQuery_Click(object sender, EventArgs e)
        {
            if (ConnectConfig.Instance.Type == ConnectType.UDP)
            {
                if (!CheckDevNotNull())
                    return;
                SetErrParamNum = 0;
                udpSocketDeviceManager.InitConnector(IPAddress.Parse(CurrentDev.LocalIP), LocalPort, IPAddress.Parse(CurrentDev.IP), CurrentDev.DevPort);
                byte[] revBuf = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GetCANCLOSEPACK), TimeSpan.FromSeconds(6), 3);
                NetRcv data = oc.ParseQueryRcvData(revBuf, Cmd.GetCANCLOSEPACK);
                if (data.orderStatus == orderStatus.CommonRcv)
                {
                    dtFrameListInfo.Rows.Clear();
                    // "NULL" is the empty list.
                    if (!data.paramData.Contains("NULL"))
                    {
                        // Lines "NDTF,123" / "EDTF,1FFFFFFF": LF removed, split on CR.
                        string[] lines = data.paramData.Replace("\n", "").Split('\r');
                        foreach (string line in lines)
                        {
                            if (string.IsNullOrEmpty(line))
                                continue;
                            string[] fields = line.Split(COMMA);
                            if (fields.Length < 2)
                                continue;
                            string type = fields[0] == "NDTF"
                                ? LanguageManager.Instance.getLocaltionStr("CONVERSION_SET_STANDARD_FRAMES")
                                : LanguageManager.Instance.getLocaltionStr("CONVERSION_SET_EXTENDED_FRAMES");
                            dtFrameListInfo.Rows.Add(type, fields[1]);
                        }
                    }
                    RefreshDataTable();
                }
                else if (data.orderStatus == orderStatus.Error)
                {
                    TimeoutHint();
                }
            }
            else if (ConnectConfig.Instance.Type == ConnectType.Serial)
            {
                // The reply is shown by PerformParseOrder (case PLIDCFG).
                if (queryFlag || setFlag)
                    return;
                SetErrParamNum = 0;
                if (OrderCmd.lisSendOrders.Count > 0)
                    OrderCmd.lisSendOrders.Clear();
                queryFlag = true;
                oc.AddQuery(Cmd.PLIDCFG);
                tmrSendTimer_Tick(null, null);
            }
        }

        /// <summary>Adds an empty row for the user to fill in (at most FilterListMax).</summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (dtFrameListInfo != null && dtFrameListInfo.Rows.Count >= FilterListMax)
            {
                return;
            }
            dtFrameListInfo.Rows.Add(new object[] { "" });
            RefreshDataTable();
        }

        /// <summary>Sends every complete, distinct row as a CUSTOMFILT entry.</summary>
        private async void btnSet_Click(object sender, EventArgs e)
        {
            bool isNet = ConnectConfig.Instance.Type == ConnectType.UDP;
            if (!isNet && ConnectConfig.Instance.Type != ConnectType.Serial)
                return;
            if (isNet && !CheckDevNotNull())
                return;
            // Duplicate (Type, ID) rows are sent once; the table object is replaced.
            DataView dataView = new DataView(dtFrameListInfo);
            dtFrameListInfo = dataView.ToTable(true, "Type", "ID");
            RefreshDataTable();
            if (isNet)
                udpSocketDeviceManager.InitConnector(IPAddress.Parse(CurrentDev.LocalIP), LocalPort, IPAddress.Parse(CurrentDev.IP), CurrentDev.DevPort);
            for (int i = 0; i < dtFrameListInfo.Rows.Count; i++)
            {
                string strSetValue = FilterEntry(dtFrameListInfo.Rows[i]["Type"].ToString(), dtFrameListInfo.Rows[i]["ID"].ToString());
                if (strSetValue == null)
                    continue;
                if (isNet)
                {
                    // The first timeout stops the loop; rows sent before it stay on the device.
                    byte[] revBuf = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.CUSTOMFILT, strSetValue), TimeSpan.FromSeconds(6), 3);
                    NetRcv data = oc.ParseSetRcvData(revBuf);
                    if (data.orderStatus == orderStatus.SENDSUCCESS)
                    {
                        var item = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.CUSTOMFILT);
                        if (item != null)
                            item.param = strSetValue;
                    }
                    else if (data.orderStatus == orderStatus.RCVTIMEOUT)
                    {
                        TimeoutHint();
                        return;
                    }
                }
                else
                {
                    oc.AddSave(Cmd.CUSTOMFILT, strSetValue);
                }
            }
            if (!isNet && OrderCmd.lisSendOrders.Count > 0)
                tmrSendTimer_Tick(null, null);
        }

        /// <summary>Deletes the selected rows on the device and from the list.</summary>
        private async void btnDelete_Click(object sender, EventArgs e)
        {
            bool isNet = ConnectConfig.Instance.Type == ConnectType.UDP;
            if (!isNet && ConnectConfig.Instance.Type != ConnectType.Serial)
                return;
            if (isNet && !CheckDevNotNull())
                return;
            if (dgvADDLIST.SelectedRows.Count == 0)
                return;
            List<int> selectedRowIndices = new List<int>();
            foreach (DataGridViewRow selectedRow in dgvADDLIST.SelectedRows)
            {
                selectedRowIndices.Add(selectedRow.Index);
            }
            selectedRowIndices.Sort((x, y) => y.CompareTo(x));
            if (isNet)
                udpSocketDeviceManager.InitConnector(IPAddress.Parse(CurrentDev.LocalIP), LocalPort, IPAddress.Parse(CurrentDev.IP), CurrentDev.DevPort);
            // Type and ID are taken before anything is removed.
            List<string[]> selected = new List<string[]>();
            foreach (int index in selectedRowIndices)
            {
                selected.Add(new[] { Convert.ToString(dgvADDLIST.Rows[index].Cells[0].Value), Convert.ToString(dgvADDLIST.Rows[index].Cells[1].Value) });
            }
            foreach (string[] row in selected)
            {
                // A row without type or ID is neither sent nor removed.
                string strSetValue = FilterEntry(row[0], row[1]);
                if (strSetValue == null)
                    continue;
                if (isNet)
                {
                    if (!await NetDeleteFilter(strSetValue))
                        break;
                }
                else
                {
                    oc.AddSave(Cmd.ClearRcvFrame, strSetValue);
                }
                // Removed by value: the grid may still show a table that a set replaced.
                DataRow match = dtFrameListInfo.Rows.Cast<DataRow>().FirstOrDefault(r => r["Type"].ToString() == row[0] && r["ID"].ToString() == row[1]);
                if (match != null)
                    dtFrameListInfo.Rows.Remove(match);
            }
            RefreshDataTable();
            if (!isNet && OrderCmd.lisSendOrders.Count > 0)
                tmrSendTimer_Tick(null, null);
        }

        /// <summary>Deletes every row on the device and empties the list (empty rows are just dropped).</summary>
        private async void btnClear_Click(object sender, EventArgs e)
        {
            bool isNet = ConnectConfig.Instance.Type == ConnectType.UDP;
            if (!isNet && ConnectConfig.Instance.Type != ConnectType.Serial)
                return;
            if (isNet && !CheckDevNotNull())
                return;
            DataView dataView = new DataView(dtFrameListInfo);
            dtFrameListInfo = dataView.ToTable(true, "Type", "ID");
            if (isNet)
                udpSocketDeviceManager.InitConnector(IPAddress.Parse(CurrentDev.LocalIP), LocalPort, IPAddress.Parse(CurrentDev.IP), CurrentDev.DevPort);
            for (int i = dtFrameListInfo.Rows.Count - 1; i >= 0; i--)
            {
                string strSetValue = FilterEntry(dtFrameListInfo.Rows[i]["Type"].ToString(), dtFrameListInfo.Rows[i]["ID"].ToString());
                if (strSetValue != null)
                {
                    if (isNet)
                    {
                        // A timeout stops here: rows already deleted are gone, the rest stay.
                        if (!await NetDeleteFilter(strSetValue))
                            break;
                    }
                    else
                    {
                        oc.AddSave(Cmd.ClearRcvFrame, strSetValue);
                    }
                }
                dtFrameListInfo.Rows.RemoveAt(i);
            }
            RefreshDataTable();
            if (!isNet && OrderCmd.lisSendOrders.Count > 0)
                tmrSendTimer_Tick(null, null);
        }

        /// <summary>
        /// Sends one ClearRcvFrame over the network; false (after TimeoutHint) when the device did
        /// not answer.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> NetDeleteFilter(string strSetValue)
        {
            byte[] revBuf = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.ClearRcvFrame, strSetValue), TimeSpan.FromSeconds(6), 3);
            NetRcv data = oc.ParseSetRcvData(revBuf);
            if (data.orderStatus == orderStatus.SENDSUCCESS)
            {
                var item = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.ClearRcvFrame);
                if (item != null)
                    item.param = strSetValue;
            }
            else if (data.orderStatus == orderStatus.RCVTIMEOUT)
            {
                TimeoutHint();
                return false;
            }
            return true;
        }

        /// <summary>
        /// "NDTF,&lt;id&gt;" for a standard-frame row, "EDTF,&lt;id&gt;" for an extended one (type
        /// text in Chinese or English), null for an incomplete or unknown row.
        /// </summary>
        private static string FilterEntry(string type, string id)
        {
            if (string.IsNullOrEmpty(type) || string.IsNullOrEmpty(id))
                return null;
            if (type.Contains("标准") || type.Contains("Standard"))
                return "NDTF" + COMMA + id;
            if (type.Contains("扩展") || type.Contains("Extend"))
                return "EDTF" + COMMA + id;
            return null;
        }

        /// <summary>
        /// Checks the typed ID (hex): at most 7FF for a standard frame, 1FFFFFFF for an extended
        /// one; out of range or not hex resets it to "1" once the grid has committed it.
        /// </summary>
        private void dgvADDLIST_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex != 1 || e.RowIndex < 0 || e.RowIndex >= dtFrameListInfo.Rows.Count)
                return;
            string type = dtFrameListInfo.Rows[e.RowIndex]["Type"].ToString();
            string id = Convert.ToString(e.FormattedValue);
            if (string.IsNullOrEmpty(id))
                return;
            int num;
            try
            {
                num = Convert.ToInt32(id, 16);
            }
            catch
            {
                num = -1;
            }
            if (type.Contains("标准") || type.Contains("Standard"))
            {
                if (num > 2047 || num < 0)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0-7FF", LanguageManager.Instance.getLocaltionStr("CONVERSION_SET_RECEIVE_ID"), 1), TraceType.Warn);
                    BeginInvoke(new Action(() => dtFrameListInfo.Rows[e.RowIndex]["ID"] = "1"));
                }
            }
            else if ((type.Contains("扩展") || type.Contains("Extend")) && (num > 536870911 || num < 0))
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0-1FFFFFFF", LanguageManager.Instance.getLocaltionStr("CONVERSION_SET_RECEIVE_ID"), 1), TraceType.Warn);
                BeginInvoke(new Action(() => dtFrameListInfo.Rows[e.RowIndex]["ID"] = "1"));
            }
        }
    }
}
