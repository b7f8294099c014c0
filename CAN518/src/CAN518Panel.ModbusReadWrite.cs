/*
 * Loads the device's Modbus message setup into four DataTables (send frames, send variables,
 * receive frames, receive variables) and writes edited rows back. Over the network, each of the
 * four sections asks for a row count and then fetches the rows ten at a time, with one awaited UDP
 * request per page, turning the device's numeric codes into combo-box item text. Over serial, the
 * query only queues commands on oc and fires the send timer at once. Writing reverses the code
 * mapping row by row, sending each row over UDP or queuing it as a save, and successful replies
 * update entries in publicFun.lisqueryParams. The grid handlers confirm deletions, filter each
 * detail grid by the selected master row's ReportId, and check the local port box.
 */
using ContentCore;
using ContentCore.Abstracts;
using ContentCore.Events;
using ContentCore.Models;
using ContentCore.Util;
using Localization;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using UserControls;

namespace CAN518
{
  public partial class CAN518Panel : BaseContent
  {
    /// <summary>
    /// Serial mode only queues the queries, while network mode runs the whole exchange here;
    /// queryFlag stays set until all four sections finish or one fails.
    /// </summary>
    private async void btnModbusQuery_Click(object sender, EventArgs e)
    {
      // A second click while the replies of a query are still awaited would fill the tables twice.
      if (queryFlag || setFlag || isSearch)
        return;
      // All four tables are cleared before either path runs, so rows from an earlier query never
      // mix with the new replies.
      SendmasterTable.Rows.Clear();
      SenddetailTable.Rows.Clear();
      RcvmasterTable.Rows.Clear();
      RcvdetailTable.Rows.Clear();
      if (ConnectConfig.Instance.Type == ConnectType.Serial)
      {
        // These four queries are queued in this order, and the direct timer call below starts
        // sending now instead of waiting for the next tick.
        oc.AddQuery(Cmd.MBSRPTCNT);
        oc.AddQuery(Cmd.MBSVAR);
        oc.AddQuery(Cmd.MBMRPTCNT);
        oc.AddQuery(Cmd.MBMVAR);
        tmrSendTimer_Tick(null, null);
      }
      else if(ConnectConfig.Instance.Type == ConnectType.Net)
      {
        // This returns before queryFlag is set, so a missing device leaves no lock behind.
        if (!CheckDevNotNull()) return;
        // The flag is set before the first await, so clicks made while replies are pending hit the
        // guard at the top.
        queryFlag = true;
        // The connector is rebuilt from CurrentDev on every query, so the device's current local
        // and remote addresses are used.
        udpSocketDeviceManager.InitConnector(System.Net.IPAddress.Parse(CurrentDev.LocalIP), LocalPort, System.Net.IPAddress.Parse(CurrentDev.IP), CurrentDev.DevPort);
        #region 发送组帧配置
        {
          // The first request in each section asks only for the row count; each request waits up
          // to six seconds for its reply.
          var buf = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.SendReportCount), TimeSpan.FromSeconds(6), 3);
          var netRcv = oc.ParseQueryRcvData(buf, Cmd.SendReportCount);
          var queryParam = new QueryParam { cmd = Cmd.SendReportCount };
          if (netRcv.orderStatus == orderStatus.Success)
          {
            // The reply text must be a plain integer here, because the page count is derived from
            // it.
            SendreportCount = int.Parse(netRcv.paramData);
            if (SendreportCount > 0)
            {
              // This is a ceiling division into pages of ten: 23 rows gives 2 pages plus 1 for the
              // remainder 3, so 3 pages, while 20 rows gives exactly 2.
              int page = SendreportCount / 10;
              if (SendreportCount % 10 != 0) page = page + 1;
              SendmasterTable.Rows.Clear();
              // Pages are numbered from 1, and each request carries "page,size", for example
              // "3,10" for the third page.
              for (int i = 1; i < page + 1; i++)
              {
                // The page is requested with NetSet, but its reply is parsed as query data for the
                // same command.
                var buf1 = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SendReportCount, string.Format("{0},{1}", i, 10)), TimeSpan.FromSeconds(6), 3);
                var netRcv1 = oc.ParseQueryRcvData(buf1, Cmd.SendReportCount);
                var queryParam1 = new QueryParam { cmd = Cmd.SendReportCount };
                if (netRcv1.orderStatus == orderStatus.Success)
                {
                  // A page holds one record per CRLF-separated line; lines with no comma, such as
                  // a trailing empty line, are skipped below.
                  var strRows = netRcv1.paramData.Split(new string[] { "\r\n" }, StringSplitOptions.None);

                  if (strRows.Count() > 0)
                  {
                    for (int j = 0; j < strRows.Count(); j++)
                    {
                      if (strRows[j].Contains(","))
                      {
                        // A send frame record has eleven fields in this order, the last one (index
                        // 10) being the send period.
                        string[] strArry = strRows[j].Split(',');
                        DataRow dr = SendmasterTable.NewRow();
                        dr["ReportId"] = strArry[0]; //报文ID
                        dr["SlaveAddr"] = strArry[1]; //从站地址
                        dr["ReportName"] = strArry[2]; //报文名称
                        // "NDTF" selects the first FrameType item and any other text selects the
                        // second, so the grid shows item text instead of the device code.
                        int id = int.Parse(strArry[3] == "NDTF" ? "0" : "1"); //报文帧类型
                        string str = ((DataGridViewComboBoxColumn)SendmasterDataGridView.Columns["FrameType"]).Items[id].ToString();
                        dr["FrameType"] = str;
                        dr["FrameId"] = strArry[4]; //帧ID
                        // For the remote-frame flag and the send rule, the device code is used
                        // directly as the item index, so code 0 picks the first item.
                        id = int.Parse(strArry[5]); //是否回传远程帧
                        str = ((DataGridViewComboBoxColumn)SendmasterDataGridView.Columns["IsRemoteFrame"]).Items[id].ToString();
                        dr["IsRemoteFrame"] = str;
                        dr["DataLenth"] = strArry[6]; //报文数据长度
                        id = int.Parse(strArry[7]); //报文发送规则
                        str = ((DataGridViewComboBoxColumn)SendmasterDataGridView.Columns["SendRule"]).Items[id].ToString();
                        dr["SendRule"] = str;
                        dr["TriggerFrameId"] = strArry[8]; //触发帧ID
                        id = int.Parse(strArry[9] == "NDTF" ? "0" : "1"); //触发帧类型
                        str = ((DataGridViewComboBoxColumn)SendmasterDataGridView.Columns["TriggerFrameType"]).Items[id].ToString();
                        dr["TriggerFrameType"] = str;
                        dr["Time"] = strArry[10]; //报文发送周期
                        SendmasterTable.Rows.Add(dr);
                      }
                    }
                    // AcceptChanges marks the loaded rows as unchanged, so later edits in the grid
                    // can be told apart from the device data.
                    SendmasterTable.AcceptChanges();
                    if (SendmasterTable.Rows.Count > 0)
                    {
                      // The first row is selected and the selection handler is called directly, so
                      // the detail grid's filter follows it; this runs again after each page.
                      SendmasterDataGridView.CurrentCell = SendmasterDataGridView.Rows[0].Cells[1];
                      SendmasterDataGridView_SelectionChanged(SendmasterDataGridView, EventArgs.Empty);
                    }
                  }
                  // The raw page text is kept together with its command in the shared parameter
                  // list.
                  queryParam1.param = netRcv1.paramData;
                  publicFun.lisqueryParams.Add(queryParam1);
                }
                else if (netRcv1.orderStatus == orderStatus.Timeout)
                {
                  // A timeout ends the whole query after the hint, so the remaining pages and
                  // sections are not fetched.
                  TimeoutHint();
                  return;
                }
                else
                {
                  // Any other failed status clears the flag and drops the rest of the query
                  // without a hint.
                  queryFlag = false;
                  return;
                }
              }
            }
            // The count record is added after its page records, so in the list each section's
            // pages come before its count.
            queryParam.param = netRcv.paramData;
            publicFun.lisqueryParams.Add(queryParam);
          }
          else if (netRcv.orderStatus == orderStatus.Timeout)
          {
            TimeoutHint();
            return;
          }
          else
          {
            queryFlag = false;
            return;
          }
        }
        #endregion
        #region 发送报文说明
        {
          var buf = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.SendVarCount), TimeSpan.FromSeconds(6), 3);
          var netRcv = oc.ParseQueryRcvData(buf, Cmd.SendVarCount);
          var queryParam = new QueryParam { cmd = Cmd.SendVarCount };
          if (netRcv.orderStatus == orderStatus.Success)
          {
            // The send-variable count is paged the same way as the frame count above.
            SendvarCount = int.Parse(netRcv.paramData);
            if (SendvarCount > 0)
            {
              int page = SendvarCount / 10;
              if (SendvarCount % 10 != 0) page = page + 1;
              SenddetailTable.Rows.Clear();
              for (int i = 1; i < page + 1; i++)
              {
                var buf1 = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SendVarCount, string.Format("{0},{1}", i, 10)), TimeSpan.FromSeconds(6), 3);
                var netRcv1 = oc.ParseQueryRcvData(buf1, Cmd.SendVarCount);
                var queryParam1 = new QueryParam { cmd = Cmd.SendVarCount };
                if (netRcv1.orderStatus == orderStatus.Success)
                {
                  var strRows = netRcv1.paramData.Split(new string[] { "\r\n" }, StringSplitOptions.None);

                  if (strRows.Count() > 0)
                  {
                    for (int j = 0; j < strRows.Count(); j++)
                    {
                      if (strRows[j].Contains(","))
                      {
                        // A send variable record has eight fields, ending with the byte order.
                        string[] strArry = strRows[j].Split(',');
                        DataRow dr = SenddetailTable.NewRow();
                        dr["ReportId"] = strArry[0]; //报文ID
                        dr["VarId"] = strArry[1]; //报文说明ID
                        dr["VarName"] = strArry[2]; //数据名称
                        int id = int.Parse(strArry[3]); //数据类型
                        var comboBoxColumn = ((DataGridViewComboBoxColumn)SenddetailDataGridView.Columns["DataSize"]);
                        // Data size codes 0, 1 and 2 map to items 0 to 2, code 4 maps to item 3,
                        // and every other code maps to item 4; for example, 8 gives item 4.
                        string str = id < 3 ? comboBoxColumn.Items[id].ToString() : (id == 4 ? comboBoxColumn.Items[3].ToString() : comboBoxColumn.Items[4].ToString());
                        dr["DataSize"] = str;
                        dr["Offset"] = strArry[4]; //数据偏移
                        id = int.Parse(strArry[5]); //寄存器类型
                        comboBoxColumn = ((DataGridViewComboBoxColumn)SenddetailDataGridView.Columns["RegisterType"]);
                        // Register type codes start at 3, so code 4 gives item 1 and code 3 gives
                        // item 0; codes below 3 also give item 0.
                        str = id < 3 ? comboBoxColumn.Items[0].ToString() : comboBoxColumn.Items[id - 3].ToString();
                        dr["RegisterType"] = str;
                        dr["RegisterAddr"] = strArry[6]; //寄存器起始地址
                        // The byte order code is used directly as the item index.
                        id = int.Parse(strArry[7]); //高低字节传输顺序
                        comboBoxColumn = (((DataGridViewComboBoxColumn)SenddetailDataGridView.Columns["ByteOrder"]));
                        str = comboBoxColumn.Items[id].ToString();
                        dr["ByteOrder"] = str;
                        SenddetailTable.Rows.Add(dr);
                      }
                    }
                    SenddetailTable.AcceptChanges();
                  }
                  queryParam1.param = netRcv1.paramData;
                  publicFun.lisqueryParams.Add(queryParam1);
                }
                else if (netRcv1.orderStatus == orderStatus.Timeout)
                {
                  TimeoutHint();
                  return;
                }
                else
                {
                  queryFlag = false;
                  return;
                }
              }
            }
            queryParam.param = netRcv.paramData;
            publicFun.lisqueryParams.Add(queryParam);
          }
          else if (netRcv.orderStatus == orderStatus.Timeout)
          {
            TimeoutHint();
            return;
          }
          else
          {
            queryFlag = false;
            return;
          }
        }
        #endregion
        #region 接收组帧配置
        {
          var buf = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.RcvReportCount), TimeSpan.FromSeconds(6), 3);
          var netRcv = oc.ParseQueryRcvData(buf, Cmd.RcvReportCount);
          var queryParam = new QueryParam { cmd = Cmd.RcvReportCount };
          if (netRcv.orderStatus == orderStatus.Success)
          {
            // The receive frame count is paged the same way.
            RcvreportCount = int.Parse(netRcv.paramData);
            if (RcvreportCount > 0)
            {
              int page = RcvreportCount / 10;
              if (RcvreportCount % 10 != 0) page = page + 1;
              RcvmasterTable.Rows.Clear();
              for (int i = 1; i < page + 1; i++)
              {
                var buf1 = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.RcvReportCount, string.Format("{0},{1}", i, 10)), TimeSpan.FromSeconds(6), 3);
                var netRcv1 = oc.ParseQueryRcvData(buf1, Cmd.RcvReportCount);
                var queryParam1 = new QueryParam { cmd = Cmd.RcvReportCount };
                if (netRcv1.orderStatus == orderStatus.Success)
                {
                  var strRows = netRcv1.paramData.Split(new string[] { "\r\n" }, StringSplitOptions.None);

                  if (strRows.Count() > 0)
                  {
                    for (int j = 0; j < strRows.Count(); j++)
                    {
                      if (strRows[j].Contains(","))
                      {
                        // A receive frame record has five fields in a different order: id, name,
                        // frame id, frame type, slave address.
                        string[] strArry = strRows[j].Split(',');
                        DataRow dr = RcvmasterTable.NewRow();
                        dr["ReportId"] = strArry[0]; //报文ID
                        dr["ReportName"] = strArry[1]; //报文名称
                        dr["FrameId"] = strArry[2]; //帧ID
                        int id = int.Parse(strArry[3] == "NDTF" ? "0" : "1"); //报文帧类型
                        // The frame type text comes from the send frame grid's FrameType items,
                        // using the same NDTF test as for send frames.
                        string str = ((DataGridViewComboBoxColumn)SendmasterDataGridView.Columns["FrameType"]).Items[id].ToString();
                        dr["FrameType"] = str;
                        dr["SlaveAddr"] = strArry[4]; //从站地址
                        RcvmasterTable.Rows.Add(dr);
                      }
                    }
                    RcvmasterTable.AcceptChanges();
                    if (RcvmasterTable.Rows.Count > 0)
                    {
                      RcvmasterDataGridView.CurrentCell = RcvmasterDataGridView.Rows[0].Cells[1];
                      RcvmasterDataGridView_SelectionChanged(RcvmasterDataGridView, EventArgs.Empty);
                    }
                  }
                  queryParam1.param = netRcv1.paramData;
                  publicFun.lisqueryParams.Add(queryParam1);
                }
                else if (netRcv1.orderStatus == orderStatus.Timeout)
                {
                  TimeoutHint();
                  return;
                }
                else
                {
                  queryFlag = false;
                  return;
                }
              }
            }
            queryParam.param = netRcv.paramData;
            publicFun.lisqueryParams.Add(queryParam);
          }
          else if (netRcv.orderStatus == orderStatus.Timeout)
          {
            TimeoutHint();
            return;
          }
          else
          {
            queryFlag = false;
            return;
          }
        }
        #endregion
        #region 接收报文说明
        {
          var buf = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.RcvVarCount), TimeSpan.FromSeconds(6), 3);
          var netRcv = oc.ParseQueryRcvData(buf, Cmd.RcvVarCount);
          var queryParam = new QueryParam { cmd = Cmd.RcvVarCount };
          if (netRcv.orderStatus == orderStatus.Success)
          {
            // The receive variable count is paged the same way.
            RcvvarCount = int.Parse(netRcv.paramData);
            if (RcvvarCount > 0)
            {
              int page = RcvvarCount / 10;
              if (RcvvarCount % 10 != 0) page = page + 1;
              RcvdetailTable.Rows.Clear();
              for (int i = 1; i < page + 1; i++)
              {
                var buf1 = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.RcvVarCount, string.Format("{0},{1}", i, 10)), TimeSpan.FromSeconds(6), 3);
                var netRcv1 = oc.ParseQueryRcvData(buf1, Cmd.RcvVarCount);
                var queryParam1 = new QueryParam { cmd = Cmd.RcvVarCount };
                if (netRcv1.orderStatus == orderStatus.Success)
                {
                  var strRows = netRcv1.paramData.Split(new string[] { "\r\n" }, StringSplitOptions.None);

                  if (strRows.Count() > 0)
                  {
                    for (int j = 0; j < strRows.Count(); j++)
                    {
                      if (strRows[j].Contains(","))
                      {
                        // A receive variable record has seven fields; unlike send variables there
                        // is no byte order field.
                        string[] strArry = strRows[j].Split(',');
                        DataRow dr = RcvdetailTable.NewRow();
                        dr["ReportId"] = strArry[0]; //报文ID
                        dr["VarId"] = strArry[1]; //报文说明ID
                        dr["VarName"] = strArry[2]; //数据名称
                        int id = int.Parse(strArry[3]); //数据类型
                        // Data size and register type use the same code mapping as send variables
                        // and take their item text from the send detail grid's columns.
                        var comboBoxColumn = ((DataGridViewComboBoxColumn)SenddetailDataGridView.Columns["DataSize"]);
                        string str = id < 3 ? comboBoxColumn.Items[id].ToString() : (id == 4 ? comboBoxColumn.Items[3].ToString() : comboBoxColumn.Items[4].ToString());
                        dr["DataSize"] = str;
                        dr["Offset"] = strArry[4]; //数据偏移
                        id = int.Parse(strArry[5]); //寄存器类型
                        comboBoxColumn = ((DataGridViewComboBoxColumn)SenddetailDataGridView.Columns["RegisterType"]);
                        str = id < 3 ? comboBoxColumn.Items[0].ToString() : comboBoxColumn.Items[id - 3].ToString();
                        dr["RegisterType"] = str;
                        dr["RegisterAddr"] = strArry[6]; //寄存器起始地址
                        RcvdetailTable.Rows.Add(dr);
                      }
                    }
                    RcvdetailTable.AcceptChanges();
                  }
                  queryParam1.param = netRcv1.paramData;
                  publicFun.lisqueryParams.Add(queryParam1);
                }
                else if (netRcv1.orderStatus == orderStatus.Timeout)
                {
                  TimeoutHint();
                  return;
                }
                else
                {
                  queryFlag = false;
                  return;
                }
              }
            }
            queryParam.param = netRcv.paramData;
            publicFun.lisqueryParams.Add(queryParam);
          }
          else if (netRcv.orderStatus == orderStatus.Timeout)
          {
            TimeoutHint();
            return;
          }
          else
          {
            queryFlag = false;
            return;
          }
        }
        #endregion
        // The flag is cleared here only after all four sections have succeeded.
        queryFlag = false;
      }
    }

    /// <summary>
    /// Writes every send frame row to the device in table order, one command per row; the rows are
    /// not filtered by their row state.
    /// </summary>
    private async Task SendMasterTableToDevice()
    {
      foreach (DataRow row in SendmasterTable.Rows)
      {
        string strFrameType;
        // The label is matched in either UI language; any text other than the standard label is
        // sent as EDTF.
        if (row["FrameType"].ToString().Contains("标准") || row["FrameType"].ToString().Contains("Standard"))
          strFrameType = "NDTF";
        else
          strFrameType = "EDTF";
        string strIsRemoteFrame;
        // The "yes" label in either language becomes "1", and anything else becomes "0".
        if (row["IsRemoteFrame"].ToString().Contains("是") || row["IsRemoteFrame"].ToString().Contains("Yes"))
          strIsRemoteFrame = "1";
        else
          strIsRemoteFrame = "0";
        string strTriggerFrameType;
        if (row["TriggerFrameType"].ToString().Contains("标准") || row["TriggerFrameType"].ToString().Contains("Standard"))
          strTriggerFrameType = "NDTF";
        else
          strTriggerFrameType = "EDTF";
        var dataGrid = (DataGridViewComboBoxColumn)SendmasterDataGridView.Columns["SendRule"];
        // The send rule goes back as the item's index; text that is not in the list gives IndexOf
        // -1, which is sent as "-1".
        string strSendRule = dataGrid.Items.IndexOf(row["SendRule"]).ToString();
        // The field order matches the order the query parses, so a row that is written reads back
        // in the same columns.
        string setValue = string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10}", row["ReportId"], row["SlaveAddr"], row["ReportName"],
          strFrameType, row["FrameId"], strIsRemoteFrame, row["DataLenth"], strSendRule, row["TriggerFrameId"], strTriggerFrameType, row["Time"]);

        if (ConnectConfig.Instance.Type == ConnectType.Net)
        {
          #region MyRegion
          // Each row is confirmed by its own reply before the next row is sent.
          var buf = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SendReportCfg, setValue), TimeSpan.FromSeconds(6), 3);
          var netRcv = oc.ParseSetRcvData(buf);
          if (netRcv.orderStatus == orderStatus.Success)
          {
            // On success, the first cached entry for this command, if any, takes the value just
            // written; nothing is added when there is none.
            var queryParam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.SendReportCfg);
            if (queryParam != null)
              queryParam.param = setValue;
          }
          else if (netRcv.orderStatus == orderStatus.Timeout)
          {
            // A timeout stops the remaining rows, while other failed statuses fall through to the
            // next row.
            TimeoutHint();
            return;
          }
          #endregion
        }
        else if (ConnectConfig.Instance.Type == ConnectType.Serial)
        {
          #region MyRegion
          // Serial mode only queues the save; no reply is checked here.
          oc.AddSave(Cmd.SendReportCfg, setValue);
          #endregion
        }
      }
    }

    /// <summary>
    /// Writes every send variable row the same way, using the reverse of the code mapping applied
    /// when querying.
    /// </summary>
    private async Task SendDetailTableToDevice()
    {
      foreach (DataRow row in SenddetailTable.Rows)
      {
        // The data size index is turned back into a device code: items 0 to 2 give "0" to "2",
        // item 3 gives "4", and any higher index gives "8"; a value not in the list gives "-1".
        int id = ((DataGridViewComboBoxColumn)SenddetailDataGridView.Columns["DataSize"]).Items.IndexOf(row["DataSize"]);
        string strDataSize = id < 3 ? id.ToString() : (id == 3 ? "4" : "8");
        // The register type goes back as index plus 3, so item 1 is sent as "4".
        string strRegisterType = (((DataGridViewComboBoxColumn)SenddetailDataGridView.Columns["RegisterType"]).Items.IndexOf(row["RegisterType"]) + 3).ToString();
        // The byte order goes back as its plain item index.
        string strByteOrder = ((DataGridViewComboBoxColumn)SenddetailDataGridView.Columns["ByteOrder"]).Items.IndexOf(row["ByteOrder"]).ToString();

        string setValue = string.Format("{0},{1},{2},{3},{4},{5},{6},{7}", row["ReportId"], row["VarId"], row["VarName"], strDataSize, row["Offset"], strRegisterType,
          row["RegisterAddr"], strByteOrder);
        if (ConnectConfig.Instance.Type == ConnectType.Net)
        {
          #region MyRegion
          var buf = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SendVarCfg, setValue), TimeSpan.FromSeconds(6), 3);
          var netRcv = oc.ParseSetRcvData(buf);
          if (netRcv.orderStatus == orderStatus.Success)
          {
            var queryParam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.SendVarCfg);
            if (queryParam != null)
              queryParam.param = setValue;
          }
          else if (netRcv.orderStatus == orderStatus.Timeout)
          {
            TimeoutHint();
            return;
          }
          #endregion
        }
        else if (ConnectConfig.Instance.Type == ConnectType.Serial)
        {
          #region MyRegion
          oc.AddSave(Cmd.SendVarCfg, setValue);
          #endregion
        }
      }
    }

    /// <summary>
    /// Writes only the tab that is showing, frames first and then their variables.
    /// </summary>
    private async void btnModbusSet_Click(object sender, EventArgs e)
    {
      if (ConnectConfig.Instance.Type == ConnectType.Net)
      {
        if (!CheckDevNotNull()) return;
        // As in the query, the network connector is rebuilt from CurrentDev before writing.
        udpSocketDeviceManager.InitConnector(System.Net.IPAddress.Parse(CurrentDev.LocalIP), LocalPort, System.Net.IPAddress.Parse(CurrentDev.IP), CurrentDev.DevPort);
      }
      if (tabReport.SelectedTab == tabSend)
      {
        // Each await finishes before the next starts, so requests never overlap on the UDP
        // connector.
        await SendMasterTableToDevice();
        await SendDetailTableToDevice();
      }
      else
      {
        await RcvMasterTableToDevice();
        await RcvDetailTableToDevice();
      }
    }

    /// <summary>
    /// Writes every receive frame row as a five-field record in the order the query parses.
    /// </summary>
    private async Task RcvMasterTableToDevice()
    {
      foreach (DataRow row in RcvmasterTable.Rows)
      {
        string strFrameType;
        if (row["FrameType"].ToString().Contains("标准") || row["FrameType"].ToString().Contains("Standard"))
          strFrameType = "NDTF";
        else
          strFrameType = "EDTF";
        // The frame type is the only field that is converted; the other fields are sent as the
        // cell text.
        string setValue = string.Format("{0},{1},{2},{3},{4}", row["ReportId"], row["ReportName"], row["FrameId"], strFrameType, row["SlaveAddr"]);
        if (ConnectConfig.Instance.Type == ConnectType.Net)
        {
          #region MyRegion
          var buf = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.RcvReportCfg, setValue), TimeSpan.FromSeconds(6), 3);
          var netRcv = oc.ParseSetRcvData(buf);
          if (netRcv.orderStatus == orderStatus.Success)
          {
            var queryParam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.RcvReportCfg);
            if (queryParam != null)
              queryParam.param = setValue;
          }
          else if (netRcv.orderStatus == orderStatus.Timeout)
          {
            TimeoutHint();
            return;
          }
          #endregion
        }
        else if (ConnectConfig.Instance.Type == ConnectType.Serial)
        {
          #region MyRegion
          oc.AddSave(Cmd.RcvReportCfg, setValue);
          #endregion
        }
      }
    }

    /// <summary>
    /// Writes every receive variable row as a seven-field record, with no byte order field.
    /// </summary>
    private async Task RcvDetailTableToDevice()
    {
      foreach (DataRow row in RcvdetailTable.Rows)
      {
        int id = ((DataGridViewComboBoxColumn)RcvdetailDataGridView.Columns["DataSize"]).Items.IndexOf(row["DataSize"]);
        // This is the same reverse data size mapping as for send variables: item 3 gives "4" and
        // higher items give "8".
        string strDataSize = id < 3 ? id.ToString() : (id == 3 ? "4" : "8");
        // Register type codes are sent as the item index plus 3.
        string strRegisterType = (((DataGridViewComboBoxColumn)RcvdetailDataGridView.Columns["RegisterType"]).Items.IndexOf(row["RegisterType"]) + 3).ToString();
        string setValue = string.Format("{0},{1},{2},{3},{4},{5},{6}", row["ReportId"], row["VarId"], row["VarName"], strDataSize, row["Offset"], strRegisterType,
          row["RegisterAddr"]);
        if (ConnectConfig.Instance.Type == ConnectType.Net)
        {
          #region MyRegion
          var buf = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.RcvVarCfg, setValue), TimeSpan.FromSeconds(6), 3);
          var netRcv = oc.ParseSetRcvData(buf);
          if (netRcv.orderStatus == orderStatus.Success)
          {
            var queryParam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.RcvVarCfg);
            if (queryParam != null)
              queryParam.param = setValue;
          }
          else if (netRcv.orderStatus == orderStatus.Timeout)
          {
            TimeoutHint();
            return;
          }
          #endregion
        }
        else if (ConnectConfig.Instance.Type == ConnectType.Serial)
        {
          #region MyRegion
          oc.AddSave(Cmd.RcvVarCfg, setValue);
          #endregion
        }
      }
    }

    /// <summary>
    /// After the user confirms, deletion is passed to the master grid of the visible tab, with -1
    /// in place of a row index.
    /// </summary>
    private void btnDeleteAll_Click(object sender, EventArgs e)
    {
      if (MessageBox.Show(LanguageManager.Instance.getLocaltionStr("DELETE_RECORD"), LanguageManager.Instance.getLocaltionStr("CONFIRM_DELETE"), MessageBoxButtons.YesNo) == DialogResult.Yes)
      {
        if (tabReport.SelectedTab == tabSend)
          DeleteSendMasterRow(-1);
        else
          DeleteRcvMasterRow(-1);
      }
    }

    private void RcvmasterDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
    {
      // The delete column is handled only for data rows; header clicks report RowIndex -1 and are
      // ignored.
      if ((e.ColumnIndex == RcvmasterDataGridView.Columns["MasterDeleteButton"].Index) && (e.RowIndex >= 0))
        if (MessageBox.Show(LanguageManager.Instance.getLocaltionStr("DELETE_RECORD"), LanguageManager.Instance.getLocaltionStr("CONFIRM_DELETE"), MessageBoxButtons.YesNo) == DialogResult.Yes)
          DeleteRcvMasterRow(e.RowIndex);
    }

    /// <summary>
    /// Shows only the detail rows whose ReportId matches the current master row.
    /// </summary>
    private void RcvmasterDataGridView_SelectionChanged(object sender, EventArgs e)
    {
      if (RcvmasterDataGridView.CurrentRow != null)
      {
        // A null cell value becomes a null id, which builds a filter on an empty string.
        string strReportId = RcvmasterDataGridView.CurrentRow.Cells["ReportId"].Value?.ToString();
        RcvdetailBindingSource.Filter = $"ReportId= '{strReportId}'";
      }
    }

    private void RcvdetailDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
    {
      // The && operators stop at the first false test, so the confirmation box only appears for
      // the delete column on a data row.
      if ((e.ColumnIndex == RcvdetailDataGridView.Columns["DetailDeleteButton"].Index) &&
        (e.RowIndex >= 0) && (MessageBox.Show(LanguageManager.Instance.getLocaltionStr("DELETE_RECORD"), LanguageManager.Instance.getLocaltionStr("CONFIRM_DELETE"),
        MessageBoxButtons.YesNo) == DialogResult.Yes))
        DeleteRcvDetailRow(e.RowIndex);
    }

    /// <summary>
    /// Same rules as the receive master grid: only the delete column on a data row, and only after
    /// confirmation.
    /// </summary>
    private void SendmasterDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
    {
      if ((e.ColumnIndex == SendmasterDataGridView.Columns["MasterDeleteButton"].Index) && (e.RowIndex >= 0))
        if (MessageBox.Show(LanguageManager.Instance.getLocaltionStr("DELETE_RECORD"), LanguageManager.Instance.getLocaltionStr("CONFIRM_DELETE"), MessageBoxButtons.YesNo) == DialogResult.Yes)
          DeleteSendMasterRow(e.RowIndex);
    }

    /// <summary>
    /// Checks the local port box when it loses focus; e.Cancel is never set, so focus always moves
    /// on.
    /// </summary>
    private void txtSockBLocalPort_Validating(object sender, CancelEventArgs e)
    {
      try
      {
        // A value that cannot be parsed, such as "abc", throws and goes to the general catch
        // below, which resets the box.
        int temp = int.Parse(txtSockBLocalPort.Text);
        // Writing the parsed value back puts the text in plain form, for example "0080" becomes
        // "80".
        txtSockBLocalPort.Text = temp.ToString();
        // The range is checked after that rewrite: "70000" parses, fails this test, and is
        // replaced by 1234.
        if ((temp < 0) || (temp > 65535))
        {
          logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0~65535", LanguageManager.Instance.getLocaltionStr(@"SERVER_SET_Localport"), "1234"), TraceType.Warn);
          txtSockBLocalPort.Text = 1234.ToString();
        }
      }
      catch (System.Runtime.InteropServices.SEHException) { }
      catch
      {
        // Parse failures give the same warning and reset as an out-of-range value; an SEHException
        // is caught above and leaves the text as it was.
        logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0~65535", LanguageManager.Instance.getLocaltionStr(@"SERVER_SET_Localport"), "1234"), TraceType.Warn);
        txtSockBLocalPort.Text = 1234.ToString();
      }
    }

  }
}
