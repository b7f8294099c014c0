/*
 * Handles text replies from the device and drives a command queue that is worked one order at a
 * time. Connector_OnReceived turns each received datagram into text, logs it, counts error replies
 * during a save, and passes the text to PerformParseOrder. PerformParseOrder always works on the
 * head of OrderCmd.lisSendOrders and lets oc classify the reply for that order. On success it
 * either copies query values into the panel controls and publicFun.lisqueryParams, or it updates
 * the cached value after a save, then removes the head and calls tmrSendTimer_Tick; a FAIL status
 * empties the queue. CheckFormat checks the required text fields before a save and reports the
 * first empty one through the log.
 */
using ContentCore;
using ContentCore.Abstracts;
using ContentCore.Communication;
using ContentCore.Control;
using ContentCore.Events;
using ContentCore.Models;
using ContentCore.Util;
using Localization;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CAN115
{
    public partial class CAN115Panel : BaseContent
    {
        /// <summary>
        /// Takes a raw reply as bytes. A null array returns at once, so nothing is logged and
        /// setFlag keeps its value.
        /// </summary>
        async void ReceiveData(string receiveDataHex, byte[] recieveData)
        {
            if (recieveData == null) return;

            logger.Trace(publicFun.byteToHexStrAddSpace(recieveData), TraceType.SEND);

            // Clearing setFlag stops Connector_OnReceived from counting further replies that
            // contain ERR in SetErrParamNum, which the SAVE reply handling checks before it logs
            // success.
            setFlag = false;

            int len = recieveData.Length;
        }

        /// <summary>
        /// 接收下位机数据处理
        /// </summary>
        void Connector_OnReceived(object sender, UdpRecvEventArgs e)
        {

            byte[] recieveData = e.Recv;
            // A null payload clears queryFlag and skips parsing, so the head order is neither
            // classified nor removed from here.
            if (recieveData == null)
            {
                queryFlag = false;
                return;
            }
            // The bytes go to a hex string and back to text through publicFun, so the reply can be
            // searched for ERR and parsed as text by PerformParseOrder.
            string receiveStr = publicFun.ConvertHexToString(publicFun.byteToHexStr(recieveData), null);
            if (receiveStr.Contains("ERR"))
            {
                // Only ERR replies that arrive while setFlag is set add to SetErrParamNum; a
                // non-zero count later suppresses the success message for the SAVE reply.
                if (setFlag)
                {
                    SetErrParamNum++;
                }
                // While IsConfigStatus is true, neither error nor normal replies are logged, but
                // parsing below still runs for both.
                if (!IsConfigStatus)
                    logger.Trace(receiveStr, TraceType.ERROR);
            }
            else
            {
                if (!IsConfigStatus)
                    logger.Trace(receiveStr, TraceType.SEND);
            }
            // Every non-null reply reaches the parser, ERR replies included; the status that oc
            // assigns decides what happens to the queue.
            PerformParseOrder(receiveStr);
        }
        /// <summary>
        /// 解析命令数据
        /// </summary>
        public void PerformParseOrder(string sRcv)
        {
            // Replies are matched only against the oldest pending order at index 0; with an empty
            // queue the reply is dropped without any parsing.
            if (OrderCmd.lisSendOrders.Count == 0)
            {
                return;
            }
            // The head order is removed only after its reply has been handled below, so until then
            // every incoming reply is matched against it.
            orderObject orderObject = OrderCmd.lisSendOrders[0];
            switch (orderObject.ordertype)
            {
                case orderType.QUERYORDER:
                    {
                        // oc.GetQueryOrder uses the reply text and the command's enum name to
                        // decide between success, failure, timeout and error; the result is stored
                        // on the order itself.
                        orderObject.orderstatus = oc.GetQueryOrder(sRcv, orderObject.ordercmd.ToString());
                        publicFun.DelRN(orderObject.ordercmd.ToString());
                        switch (orderObject.orderstatus)
                        {
                            case orderStatus.SUCCESSRSC:
                                {
                                    // sRcv is trimmed with publicFun.GetString using a CRLF marker
                                    // before any value is extracted; the UI delegate below
                                    // captures this trimmed text.
                                    sRcv = publicFun.GetString(sRcv, "\r\n", false);
                                    // Without a window handle no update is queued, so in that case
                                    // this reply leaves the order at the head and does not call
                                    // tmrSendTimer_Tick.
                                    if (base.IsHandleCreated)
                                    {
                                        // BeginInvoke runs the update on the control's UI thread,
                                        // and the queue advance at the end of the delegate runs
                                        // there too, after the controls for this reply are filled.
                                        BeginInvoke(new Action(() =>
                                        {

                                            string sTemp;
                                            // Each query reply other than SAVE adds a new entry to
                                            // publicFun.lisqueryParams, holding the value that
                                            // follows the "+CMD:" prefix, e.g. "+MAC:" for
                                            // Cmd.MAC; a later successful save updates the first
                                            // entry found for that command.
                                            if (orderObject.ordercmd != Cmd.SAVE)
                                            {
                                                //解析查询到的参数
                                                QueryParam qp = new QueryParam();
                                                string sParam = ParseQueryRcv(sRcv, @"+" + orderObject.ordercmd.ToString() + ":");
                                                qp.cmd = orderObject.ordercmd;
                                                qp.param = sParam;
                                                publicFun.lisqueryParams.Add(qp);
                                            }
                                            else
                                            {
                                                // A SAVE reply ends a save sequence: success is
                                                // logged only if no ERR reply was counted while
                                                // setFlag was set.
                                                if (SetErrParamNum == 0)
                                                {
                                                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SetSuc"), TraceType.NORMAL);
                                                }
                                            }
                                            // The same prefix-stripped value drives the control
                                            // updates below; commands with no case here still
                                            // reach the queue removal at the end.
                                            sTemp = ParseQueryRcv(sRcv, @"+" + orderObject.ordercmd.ToString() + ":");
                                            //显示到界面控件
                                            switch (orderObject.ordercmd)
                                            {
                                                // Both radio buttons are disabled first, and the
                                                // version text then chooses a product-type label and
                                                // which buttons are enabled again. The first
                                                // substring that matches wins. Text with no known
                                                // model substring leaves both buttons disabled. The
                                                // last model enables both buttons but checks
                                                // neither.
                                                case Cmd.DEVVER:
                                                    {

                                                        rbNet.Enabled = false;
                                                        rbSerial.Enabled = false;
                                                        txtProductVer.Text = sTemp;
                                                        if (sTemp.Contains("CAN114"))
                                                        {
                                                            txtProductType.Text = "CAN转RS485";
                                                            rbSerial.Enabled = true;
                                                            rbSerial.Checked = true;
                                                        }
                                                        else if (sTemp.Contains("CAN112"))
                                                        {
                                                            txtProductType.Text = "CAN转RS232";
                                                            rbSerial.Enabled = true;
                                                            rbSerial.Checked = true;
                                                        }
                                                        else if (sTemp.Contains("CAN115"))
                                                        {
                                                            txtProductType.Text = "CAN转以太网";
                                                            rbNet.Enabled = true;
                                                            rbNet.Checked = true;
                                                        }
                                                        else if (sTemp.Contains("CAN316"))
                                                        {
                                                            txtProductType.Text = "CANFD转RS232/RS485";
                                                            rbSerial.Enabled = true;
                                                            rbSerial.Checked = true;
                                                        }
                                                        else if (sTemp.Contains("CAN315"))
                                                        {
                                                            txtProductType.Text = "CANFD转以太网";
                                                            rbNet.Enabled = true;
                                                            rbNet.Checked = true;
                                                        }
                                                        else if (sTemp.Contains("CAN518"))
                                                        {
                                                            txtProductType.Text = "CANFD转RS232/RS485/以太网";
                                                            rbSerial.Enabled = true;
                                                            rbNet.Enabled = true;
                                                        }
                                                    }
                                                    break;
                                                case Cmd.FIRMWAREVER:
                                                    {
                                                        txtFwVer.Text = sTemp;
                                                    }
                                                    break;
                                                case Cmd.MAC:
                                                    {
                                                        txtMacAddr.Text = sTemp;
                                                    }
                                                    break;
                                                case Cmd.SN:
                                                    {
                                                        txtSN.Text = sTemp;
                                                    }
                                                    break;
                                                case Cmd.CANBAUD:
                                                    {
                                                        // Expects at least three comma-separated fields:
                                                        // baud, CAN ID and frame type. For example,
                                                        // "500,123,NDTF" selects "500K", sets ID "123" and
                                                        // selects frame index 0. A first field such as
                                                        // "custom(x)" selects the custom-rate option
                                                        // instead. Fewer fields throw
                                                        // IndexOutOfRangeException.
                                                        string[] arrRcv = sTemp.Split(',');
                                                        if (arrRcv[0].Contains("custom"))//转换模块自定义波特率
                                                        {
                                                            rbCANBaudcustomize.Checked = true;
                                                            // The lazy group takes the text up to the first
                                                            // closing parenthesis; without parentheses the match
                                                            // fails and the custom text box keeps its old value.
                                                            Match match = Regex.Match(arrRcv[0], @"\((.*?)\)");
                                                            if (match.Success)
                                                            {
                                                                txtCANBaudcustomize.Text = match.Groups[1].Value;
                                                            }
                                                        }
                                                        else//转换模块标准波特率
                                                        {
                                                            rbCANBaud.Checked = true;
                                                            cmbCANBaud.Text = arrRcv[0] + "K";
                                                        }

                                                        txtCANID.Text = arrRcv[1];
                                                        // Any frame type other than the exact text NDTF,
                                                        // including unknown text, selects index 1.
                                                        if (arrRcv[2] == "NDTF")
                                                        {
                                                            cmbFrameType.SelectedIndex = 0;
                                                        }
                                                        else
                                                        {
                                                            cmbFrameType.SelectedIndex = 1;
                                                        }

                                                    }
                                                    break;
                                                case Cmd.BITSEGMENT:
                                                    {
                                                        // The three fields go in order to BS1, BS2 and BRP
                                                        // and are shown as text, without any range check
                                                        // here.
                                                        string[] arrRcv = sTemp.Split(',');
                                                        txtBS1.Text = arrRcv[0];
                                                        txtBS2.Text = arrRcv[1];
                                                        txtBRP.Text = arrRcv[2];
                                                    }
                                                    break;
                                                case Cmd.BAUDRATE:
                                                    {
                                                        string[] arrRcv = sTemp.Split(',');
                                                        // FindString matches by item prefix and returns -1
                                                        // when no item matches, which clears that combo's
                                                        // selection. The fourth field is trimmed first so
                                                        // trailing whitespace does not block the prefix
                                                        // match.
                                                        cmbBaudRate.SelectedIndex = cmbBaudRate.FindString(arrRcv[0]);
                                                        cmbData.SelectedIndex = cmbData.FindString(arrRcv[1]);
                                                        cmbStop.SelectedIndex = cmbStop.FindString(arrRcv[2]);
                                                        cmbCheck.SelectedIndex = cmbCheck.FindString(arrRcv[3].Trim());
                                                    }
                                                    break;
                                                case Cmd.IPPARAMTER:
                                                    {
                                                        string[] arrRcv = sTemp.Split(',');
                                                        // Only the exact text DHCP selects index 0, and
                                                        // anything else selects index 1. Fields 1 to 3 fill
                                                        // the IP, subnet mask and gateway boxes in both
                                                        // cases, so four fields are always needed.
                                                        if (arrRcv[0] == "DHCP")
                                                        {
                                                            cmbIPAddrType.SelectedIndex = 0;
                                                        }
                                                        else
                                                        {
                                                            cmbIPAddrType.SelectedIndex = 1;
                                                        }
                                                        txtStaticIP.Text = arrRcv[1];
                                                        txtSubnetMask.Text = arrRcv[2];
                                                        txtGateWayAddr.Text = arrRcv[3];
                                                    }
                                                    break;
                                                case Cmd.TMODE:
                                                    {
                                                        // The tests run in this order and the first
                                                        // substring found sets the index; a value with none
                                                        // of them leaves the current selection unchanged.
                                                        if (sTemp.Contains("TRANS"))
                                                        {
                                                            cmbTMODE.SelectedIndex = 0;
                                                        }
                                                        else if (sTemp.Contains("TPRTL"))
                                                        {
                                                            cmbTMODE.SelectedIndex = 1;
                                                        }
                                                        else if (sTemp.Contains("PROTOL"))
                                                        {
                                                            cmbTMODE.SelectedIndex = 2;
                                                        }
                                                        else if (sTemp.Contains("MODBUS"))
                                                        {
                                                            cmbTMODE.SelectedIndex = 3;
                                                        }
                                                        else if (sTemp.Contains("USER"))
                                                        {
                                                            cmbTMODE.SelectedIndex = 4;
                                                        }
                                                        break;
                                                    }
                                                case Cmd.TRDIR:
                                                    {
                                                        // The index order differs from the test order:
                                                        // NET-CAN selects 2 and CAN-NET selects 1. BOTHWAY
                                                        // is tested first, and an unmatched value leaves the
                                                        // selection as it is.
                                                        if (sTemp.Contains("BOTHWAY"))
                                                        {
                                                            cmbTRDIR.SelectedIndex = 0;
                                                        }
                                                        else if (sTemp.Contains("NET-CAN"))
                                                        {
                                                            cmbTRDIR.SelectedIndex = 2;
                                                        }
                                                        else if (sTemp.Contains("CAN-NET"))
                                                        {
                                                            cmbTRDIR.SelectedIndex = 1;
                                                        }
                                                    }
                                                    break;
                                                case Cmd.MSGSHOWID:
                                                    {
                                                        string[] arrRcv = sTemp.Split(',');
                                                        // Only the exact text 1 checks a box; any other
                                                        // value, including 0 or one with spaces around it,
                                                        // unchecks it.
                                                        cbMSGID.Checked = (arrRcv[0] == "1") ? true : false;
                                                        cbMSG.Checked = (arrRcv[1] == "1") ? true : false;
                                                    }
                                                    break;
                                                case Cmd.DATAMARK:
                                                    {
                                                        string[] arrRcv = sTemp.Split(',');
                                                        // Both fields must be decimal integers, because
                                                        // int.Parse throws otherwise. The location is used
                                                        // as the index directly, while the length is
                                                        // one-based: "2,4" selects location index 2 and
                                                        // length index 3.
                                                        cmbMARKlocation.SelectedIndex = int.Parse(arrRcv[0]);
                                                        cmbMARKLength.SelectedIndex = int.Parse(arrRcv[1]) - 1;
                                                    }
                                                    break;
                                                case Cmd.UDMH:
                                                    {
                                                        string[] arrRcv = sTemp.Split(',');
                                                        // Needs at least two comma-separated fields; both
                                                        // are shown unchanged as text.
                                                        txtUDMHT1.Text = arrRcv[0];
                                                        txtUDMHT2.Text = arrRcv[1];
                                                    }
                                                    break;
                                                case Cmd.IDFILTERING:
                                                    {
                                                        // cOFF is tested first, so a value that contains it
                                                        // selects index 0 even if it also contains a
                                                        // frame-type keyword.
                                                        if (sTemp.Contains(cOFF))
                                                        {
                                                            cmbCANLT.SelectedIndex = 0;
                                                        }
                                                        else if (sTemp.Contains("NDTF"))
                                                        {
                                                            cmbCANLT.SelectedIndex = 1;
                                                        }
                                                        else if (sTemp.Contains("EDTF"))
                                                        {
                                                            cmbCANLT.SelectedIndex = 2;
                                                        }
                                                        else if (sTemp.Contains("USER"))
                                                        {
                                                            cmbCANLT.SelectedIndex = 3;
                                                            // USER filtering also queues a FILTLIST query
                                                            // through oc; its reply later arrives here and fills
                                                            // the filter table in the next case.
                                                            oc.AddQuery(Cmd.FILTLIST);
                                                        }
                                                    }
                                                    break;
                                                case Cmd.FILTLIST:
                                                    {
                                                        // The table is cleared first, so a NULL reply leaves
                                                        // it empty; RefreshDataTable is called only when the
                                                        // reply is not NULL.
                                                        dtFrameListInfo.Rows.Clear();
                                                        if (!sTemp.Contains("NULL"))
                                                        {
                                                            // Entries are separated by line breaks. Removing \n
                                                            // and splitting on \r gives one entry per line, and
                                                            // the empty piece after a trailing break is skipped.
                                                            // For example, "NDTF,100\r\nEDTF,1FF\r\n" gives two
                                                            // rows. Each entry needs at least two fields.
                                                            string[] arrayStr = sTemp.Replace("\n", "").Split('\r');
                                                            int count = arrayStr.Count();
                                                            for (int i = 0; i < count; i++)
                                                            {
                                                                if (!string.IsNullOrEmpty(arrayStr[i]))
                                                                {
                                                                    string[] arrayStrOne = arrayStr[i].Split(',');

                                                                    string strFrameType;
                                                                    // Only NDTF maps to the standard-frame label; every
                                                                    // other type gets the extended-frame label.
                                                                    if (arrayStrOne[0] == "NDTF")
                                                                    {
                                                                        strFrameType = LanguageManager.Instance.getLocaltionStr("CONVERSION_SET_STANDARD_FRAMES");
                                                                    }
                                                                    else
                                                                    {
                                                                        strFrameType = LanguageManager.Instance.getLocaltionStr("CONVERSION_SET_EXTENDED_FRAMES");
                                                                    }
                                                                    dtFrameListInfo.Rows.Add(strFrameType, arrayStrOne[1]);
                                                                }
                                                            }
                                                            RefreshDataTable();
                                                        }
                                                    }
                                                    break;
                                            }
                                            // The handled head is removed first, and then
                                            // tmrSendTimer_Tick is called directly with null
                                            // arguments, so its handling of the new head runs now
                                            // instead of on a later tick.
                                            OrderCmd.lisSendOrders.Remove(orderObject);
                                            tmrSendTimer_Tick(null, null);
                                        }));
                                    }
                                }
                                break;
                            case orderStatus.FAIL:
                                {
                                    // FAIL drops every pending order, not only the head, and does
                                    // not call tmrSendTimer_Tick, which ends the whole sequence.
                                    OrderCmd.lisSendOrders.Clear();
                                }
                                break;
                            case orderStatus.TIMEOUT:
                                {
                                    // Unlike FAIL, a timeout skips only this order and goes on to
                                    // the next.
                                    OrderCmd.lisSendOrders.Remove(orderObject);
                                    tmrSendTimer_Tick(null, null);
                                }
                                break;
                            case orderStatus.ERROR:
                                {
                                    // An error is handled like a timeout: only the head is dropped
                                    // and the queue continues.
                                    OrderCmd.lisSendOrders.Remove(orderObject);
                                    tmrSendTimer_Tick(null, null);
                                }
                                break;
                        }
                    }
                    break;
                case orderType.SAVEORDER:
                    {
                        // Save replies are classified by oc.GetSaveOrder instead of the query
                        // check, using the same enum name of the command.
                        orderObject.orderstatus = oc.GetSaveOrder(sRcv, orderObject.ordercmd.ToString());
                        switch (orderObject.orderstatus)
                        {
                            case orderStatus.SUCCESSRSC:
                                {
                                    //对相应配置项进行状态保存
                                    var qryParam = publicFun.lisqueryParams.Find(tx => tx.cmd == orderObject.ordercmd);
                                    // Find returns the first cached entry for this command, or
                                    // null if it was never queried. The new value is the sent text
                                    // with the "AT+CMD=" prefix and CRLF removed, e.g.
                                    // "AT+TMODE=TRANS\r\n" becomes "TRANS".
                                    if (qryParam != null)
                                    {
                                        qryParam.param = orderObject.SentText.Replace("AT+" + orderObject.ordercmd.ToString() + "=", "").Replace("\r\n", "");
                                    }

                                    // A successful save advances the queue at once on the calling
                                    // thread, without BeginInvoke, since no controls are touched
                                    // on this path.
                                    OrderCmd.lisSendOrders.Remove(orderObject);
                                    tmrSendTimer_Tick(null, null);
                                }
                                break;
                            case orderStatus.FAIL:
                                {
                                    // As with queries, FAIL during a save clears every pending
                                    // order and stops sending.
                                    OrderCmd.lisSendOrders.Clear();
                                }
                                break;
                            case orderStatus.TIMEOUT:
                                {
                                    OrderCmd.lisSendOrders.Remove(orderObject);
                                    // A save timeout drops only this order, and the queue
                                    // continues with the next one.
                                    tmrSendTimer_Tick(null, null);
                                }
                                break;
                            case orderStatus.ERROR:
                                {
                                    OrderCmd.lisSendOrders.Remove(orderObject);
                                    // A save error is handled like a timeout: only the head is
                                    // dropped.
                                    tmrSendTimer_Tick(null, null);
                                }
                                break;
                        }
                    }
                    break;
                // For any other order type the head stays in the queue, and nothing calls
                // tmrSendTimer_Tick from here.
                default:
                    break;
            }
        }



        /// <summary>
        /// 修改保存前需检查的数据格式
        /// </summary>
        public void CheckFormat()
        {
            // The checks run in a fixed order and stop at the first empty field. Each logs the
            // field's localized label followed by the ControlNull text. The method returns
            // nothing, so the outcome shows only in the log, and text made only of whitespace
            // counts as filled.
            if (string.IsNullOrEmpty(txtCANID.Text))
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_CANID") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.NORMAL);
                return;
            }
            // BS1, BS2 and BRP are required only when the custom CAN rate is selected; with a
            // standard rate they are not checked.
            if (rbCANBaudcustomize.Checked)//转换模块自定义波特率
            {
                if (string.IsNullOrEmpty(txtBS1.Text) || string.IsNullOrEmpty(txtBS2.Text) || string.IsNullOrEmpty(txtBRP.Text))
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.NORMAL);
                    return;
                }
            }
            if (string.IsNullOrEmpty(txtStaticIP.Text))
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_STATICIP") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.NORMAL);
                return;
            }
            if (string.IsNullOrEmpty(txtSubnetMask.Text))
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_SUBNET_MASK") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.NORMAL);
                return;
            }
            if (string.IsNullOrEmpty(txtGateWayAddr.Text))
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_GATEWAY_ADDRESS") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.NORMAL);
                return;
            }
            if (string.IsNullOrEmpty(txtDNS.Text))
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_DNS_ADDRESS") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.NORMAL);
                return;
            }
            if (string.IsNullOrEmpty(txtSockALocalPort.Text))
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_Localport") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.NORMAL);
                return;
            }
            // The server IP and remote port are required in TCP client, UDP client and UDP server
            // modes.
            if (rdbtnTcpclient.Checked || rdbtnUdpClient.Checked || rdbtnUdpServer.Checked)
            {
                if (string.IsNullOrEmpty(txtServerIp.Text))
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_SERVER_IP") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.NORMAL);
                    return;
                }
                if (string.IsNullOrEmpty(txtRemotPort.Text))
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_Remoteport") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.NORMAL);
                    return;
                }
            }
            // TCP client mode also needs both timing fields, while TCP server mode needs only the
            // connection count below.
            if (rdbtnTcpclient.Checked)
            {
                if (string.IsNullOrEmpty(txtTCshtime.Text))
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_TCshtime") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.NORMAL);
                    return;
                }
                if (string.IsNullOrEmpty(txtRCTIM.Text))
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_RCTIM") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.NORMAL);
                    return;
                }
            }
            if (rdbtnTcpServer.Checked)
            {
                if (string.IsNullOrEmpty(txtTCnumber.Text))
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_TCnumber") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.NORMAL);
                    return;
                }
            }
            // Heartbeat index 1 needs a time and string data, and index 2 needs a frame ID and
            // frame data. The heartbeat time is not checked for index 2, and other indexes skip
            // the heartbeat checks entirely.
            if (cmbHeartbeatEn.SelectedIndex == 1)//心跳包内容为字符串
            {
                if (string.IsNullOrEmpty(txtHeartbeatTime.Text) || string.IsNullOrEmpty(txtHeartbeatData.Text))
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_Heartbeatdata") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.NORMAL);
                    return;
                }
            }
            else if (cmbHeartbeatEn.SelectedIndex == 2)//CAN为数据帧
            {
                if (string.IsNullOrEmpty(txtHeartFrameID.Text) || string.IsNullOrEmpty(txtHeartFrameData.Text))
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_CANHeartbeatdata") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.NORMAL);
                    return;
                }
            }
            // Any registration option other than index 0 requires registration data.
            if (cmbRegisterEn.SelectedIndex != 0)
            {
                if (string.IsNullOrEmpty(txtRegisterDt.Text))
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_RegisterData") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.NORMAL);
                    return;
                }
            }
            // The packing time and length, and every field checked after them, are required
            // whatever mode is selected.
            if (string.IsNullOrEmpty(txtPackTime.Text) || string.IsNullOrEmpty(txtPackLenth.Text))
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_PackageData") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.NORMAL);
                return;
            }
            if (string.IsNullOrEmpty(txtRSTIM.Text))
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_RSTIM") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.NORMAL);
                return;
            }
            if (string.IsNullOrEmpty(txtKeyWord.Text))
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_KeyWord") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.NORMAL);
                return;
            }
            if (string.IsNullOrEmpty(txtsearhport.Text))
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_Searchport") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.NORMAL);
                return;
            }
        }
    }
}
