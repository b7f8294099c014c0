/*
 * Sends command text from the UI over a serial port or a UDP socket, then matches serial replies
 * against the head of the shared pending-order queue OrderCmd.lisSendOrders.
 * Instance_ReceiveHandel decodes hex input, counts ERR replies while a set sequence runs, answers
 * or swallows the "a" text, and passes every other reply to PerformParseOrder. PerformParseOrder
 * classifies the reply for the first queued order. For a query it fills form controls and data
 * tables; for a set it updates the cached value. It then removes the order and calls
 * tmrSendTimer_Tick so the next queued command goes out. Count answers enqueue further paged
 * queries of ten entries each, so one query can fan out into several follow-up orders. The rest of
 * the file opens and closes the UDP connector and enables or disables controls when network
 * options change.
 */
using ContentCore;
using ContentCore.Communication;
using ContentCore.Events;
using ContentCore.Extension;
using ContentCore.Models;
using ContentCore.Util;
using Localization;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CAN316
{
    public partial class CAN316Panel : BaseContent
    {
        
		/// <summary>
		/// Picks the transport from ConnectConfig.Instance.Type; any other connection type sends
		/// nothing. The method is async void, so callers cannot await it, and an exception raised
		/// after the await is not returned to them.
		/// </summary>
		public override async void SendFromUI(string msg, bool hex = false)
        {
			if (ConnectConfig.Instance.Type == ConnectType.ConnectSerial)
			{
				// With no serial sender instance the message is dropped without any log entry.
				if (CommandSender.Instance == null)
					return;
				if (CommandSender.Instance.IsOpen)
				{
					// Clearing the queue before a manual write means PerformParseOrder finds no
					// pending order for the reply to this message. It drops that reply instead of
					// wrongly matching it to a queued query.
					if (OrderCmd.lisSendOrders.Count > 0)
					{
						OrderCmd.lisSendOrders.Clear();
					}
					// The text and the hex flag go to the serial sender unchanged; the hex
					// conversion is left to Write on this path.
					CommandSender.Instance.Write(msg, hex);
				}
				else
				{
					// A closed port writes an empty trace line and sends nothing.
					logger.Trace("", TraceType.Trace);
					return;
				}
			}
			else if (ConnectConfig.Instance.Type == ConnectType.ConnectNet)
			{
				// The network frame carries the command as a string, so hex input is first turned
				// back into characters with ConvertHexToString.
				string msg2 = msg;
				if (hex)
				{
					msg2 = msg2.ConvertHexToString(null);
				}
				string msg3 = "SETPARA";
				// Any "?" in the command text marks a read and selects GETPARA; a command without
				// "?" is sent as SETPARA.
				if (msg2.Contains("?"))
				{
					msg3 = "GETPARA";
				}
				// The MAC of NetConnectForm.currentDev addresses the target device, so a device
				// must already be selected before this path runs. Version, parameter type and
				// credential fields are fixed values.
				CommonCmd gc = new CommonCmd() { Ver = "1.0", Msg = msg3, ParamType = "AT", Cmd = msg2, User = "admin", Pwd = "admin" , Mac = NetConnectForm.currentDev.MAC};
				// The JSON object is framed by placing the same marker text before and after it.
				string ts = "FENRINIX1566" + JsonConvert.SerializeObject(gc) + "FENRINIX1566";

				byte[] data = Encoding.UTF8.GetBytes(ts);
				// Waits at most six seconds for a reply; a null result means nothing arrived in
				// that time.
				var rcvdata = await udpSocketDeviceManager.SendWaitRecv(data, TimeSpan.FromSeconds(6));
				if (rcvdata == null)
				{
					// On timeout the user gets the timeout hint and nothing is logged.
					TimeoutHint();
					return;
				}
				// The reply is decoded as UTF-8 and only logged. Network replies do not pass
				// through PerformParseOrder, so this path never advances the order queue.
				string returnmssage = Encoding.UTF8.GetString(rcvdata, 0, rcvdata.Length); //接受返回数据转换
				logger.Trace(returnmssage, TraceType.Input);
			}
		}

        /// <summary>
        /// Receives serial data as a hex string and routes the decoded text. Null or empty input is
        /// ignored.
        /// </summary>
        private void Instance_ReceiveHandel(string obj)
        {
            if (String.IsNullOrEmpty(obj))
                return;

            // Input arrives hex-encoded, and every check below works on the decoded text, so the
            // token tests compare readable strings.
            obj = obj.ConvertHexToString(null);

            if (OrderCmd.lisSendOrders.Count > 0)
            {
                orderObject order = OrderCmd.lisSendOrders[0];
            }
            // While setFlag is set, each ERR reply is counted. The Cmd.SAVE branch reports success
            // only when this count is still 0. While IsConfigStatus is set, replies are not
            // logged.
            if (obj.Contains("ERR"))
            {
                if (setFlag)
                {
                    SetErrParamNum++;
                }
                if (!IsConfigStatus)
                    logger.Trace(obj, TraceType.Error);
            }
            else
            {
                // A "+PING:" reply is always logged, even during config status, and parsed with
                // its own prefix. It then returns early, so it never consumes or advances a queued
                // order.
                if (obj.Contains("+PING:"))
                {
                    logger.Trace(obj, TraceType.Input);
                    ParseQueryRcv(obj, "+PING:");
                    this.BeginInvoke(new Action(() => {
                    }));
                    return;
                }
                if (!IsConfigStatus)
                    logger.Trace(obj, TraceType.Input);
            }

            // The exact text "a" never reaches the order parser. If SendManua is set, the flag is
            // cleared once and nothing is sent. Otherwise "a" is written back to the device.
            if (obj == "a")
            {
                if (SendManua)
                {
                    SendManua = false;
                }
                else
                {
                    CommandSender.Instance.Write("a");
                }
                return;
            }        

            // Every other reply, ERR replies included, goes to the order parser. There
            // GetQueryOrder or GetSaveOrder decides which status the head order gets.
            PerformParseOrder(obj);
        }

        /// <summary>
        /// Only OrderCmd.lisSendOrders[0] is ever matched, so replies must arrive in the same order
        /// the commands were sent. With an empty queue the reply is ignored. Query orders are
        /// classified by oc.GetQueryOrder and set orders by oc.GetSaveOrder. On Norm the answer is
        /// applied; on Error the whole queue is dropped; on NoResponse or NoSupport only this order
        /// is skipped. The next order is sent by calling tmrSendTimer_Tick directly.
        /// </summary>
        public void PerformParseOrder(string sRcv)
        {
            if (OrderCmd.lisSendOrders.Count == 0)
            {
                return;
            }

            orderObject order = OrderCmd.lisSendOrders[0];
            switch (order.ordertype)
            {
                case orderType.Query:
                    // The status is computed from the raw reply and the command name, for example
                    // "CANBAUD" for Cmd.CANBAUD, and stored on the order itself.
                    order.orderstatus = oc.GetQueryOrder(sRcv, order.ordercmd.ToString());
                    order.ordercmd.ToString().DelRN();
                    switch (order.orderstatus)
                    {
                        // The Norm branch does all its work inside BeginInvoke. If the control
                        // handle does not exist yet, nothing runs and the order stays at the head
                        // of the queue.
                        case orderStatus.Norm:
                            {
                                sRcv = sRcv.GetString("\r\n");
                                if (this.IsHandleCreated)
                                {
                                    // The lambda captures order and the trimmed reply. Because
                                    // queue removal and the next send happen at its end, the next
                                    // command goes out only after the UI has applied this answer.
                                    this.BeginInvoke((Action)(() =>
                                    {
                                        string retValue;
                                        // Cmd.SAVE is not cached in lisqueryParams. It reports
                                        // success only if no ERR reply was counted during the set
                                        // sequence.
                                        if (order.ordercmd != Cmd.SAVE)
                                        {
                                            QueryParam queryParam = new QueryParam();
                                            // The prefix is built from the command name, so
                                            // Cmd.CANBAUD looks for "+CANBAUD:". Every non-SAVE
                                            // answer is appended, so repeating a query adds
                                            // another entry for the same command. The SetParam
                                            // branch later updates only the first match found.
                                            retValue = ParseQueryRcv(sRcv, "+" + order.ordercmd + ":");
                                            queryParam.cmd = order.ordercmd;
                                            queryParam.param = retValue;

                                            publicFun.lisqueryParams.Add(queryParam);
                                        }
                                        else 
                                        {
                                            if (SetErrParamNum == 0)
                                            {
                                                logger.Trace(LanguageManager.Instance.getLocaltionStr("SetSuc"),TraceType.Log);
                                            }
                                        }
                                        // The value is extracted again here for every command,
                                        // SAVE included, because the switch below needs retValue
                                        // in all cases.
                                        retValue = ParseQueryRcv(sRcv, "+" + order.ordercmd + ":");
                                        switch (order.ordercmd)
                                        {
                                            // Both connection radios are disabled first, then only
                                            // the ones matching the product string are re-enabled.
                                            // A product string that matches none of the tests
                                            // leaves both radios disabled.
                                            case Cmd.CTR:
                                                rbNet.Enabled = false;
                                                rbSerial.Enabled = false;

                                                txtProductVer.Text = retValue;
                                                // The Contains tests run in order and the first
                                                // match wins; a string containing several product
                                                // names takes the earliest branch.
                                                if (retValue.Contains("CAN114"))
                                                {
                                                    txtProductType.Text = LanguageManager.Instance.getLocaltionStr("txtProductTypeCan114");
                                                    rbSerial.Enabled = true;
                                                    rbSerial.Checked = true;
                                                }
                                                else if (retValue.Contains("CAN112"))
                                                {
                                                    txtProductType.Text =LanguageManager.Instance.getLocaltionStr("txtProductTypeCan112");
                                                    rbSerial.Enabled = true;
                                                    rbSerial.Checked = true;
                                                }
                                                else if (retValue.Contains("CAN115"))
                                                {
                                                    txtProductType.Text =LanguageManager.Instance.getLocaltionStr("txtProductTypeCan115");
                                                    rbNet.Enabled = true;
                                                    rbNet.Checked = true;

                                                }
                                                else if (retValue.Contains("CAN\u00A0FD\u00A0TO\u00A0RS232/RS485"))
                                                {
													txtProductType.Text =LanguageManager.Instance.getLocaltionStr("txtProductTypeCan316");
                                                    rbSerial.Enabled = true;
                                                    rbSerial.Checked = true;
                                                }
                                                else if (retValue.Contains("CAN\u00A0FD\u00A0TO\u00A0ETH"))
                                                {
													// This product string uses the same label key as the
													// CAN115 branch and selects the network radio.
													txtProductType.Text = LanguageManager.Instance.getLocaltionStr("txtProductTypeCan115");
                                                    rbNet.Enabled = true;
                                                    rbNet.Checked = true;
                                                }
                                                else if (retValue.Contains("CAN FD ETH RS232/RS485 Converter"))
                                                {
                                                    // This product enables both radios but checks
                                                    // neither, so the current selection is kept.
                                                    txtProductType.Text =LanguageManager.Instance.getLocaltionStr("txtProductTypeCan518");
                                                    rbSerial.Enabled = true;
                                                    rbNet.Enabled = true;
                                                    
                                                }
                                                break;
                                            case Cmd.DEVINFO:
                                                txtFwVer.Text = retValue;
                                                break;
                                            case Cmd.ACCODE:
                                                txtSN.Text = retValue;
                                                break;
                                            // The answer must hold at least three comma fields:
                                            // baud, CAN ID and frame type. For example,
                                            // "custom(250),123,NDTF" checks the custom baud
                                            // options, puts "250" into both custom text boxes,
                                            // sets the ID to "123" and selects frame type 0. Fewer
                                            // fields throw inside the UI callback, and then the
                                            // order is not removed.
                                            case Cmd.CANBAUD:
                                                string[] baudParams = retValue.Split(',');
                                                if (baudParams[0].Contains("custom"))
                                                {
                                                    rbCANBaudcustomize.Checked = true;
                                                    ckbRandomZH.Checked = true;
                                                    // The lazy pattern takes the text inside the first
                                                    // pair of parentheses only; without parentheses the
                                                    // custom boxes keep their old text.
                                                    Match baudMatch = Regex.Match(baudParams[0], "\\((.*?)\\)");
                                                    if (baudMatch.Success)
                                                    {
                                                        txtCANBaudcustomize.Text = baudMatch.Groups[1].Value;
                                                        txtRadomBaud.Text = baudMatch.Groups[1].Value;
                                                    }
                                                }
                                                else
                                                {
                                                    rbCANBaud.Checked = true;
                                                    // FindString returns the first item starting with
                                                    // the given text, or -1, which clears the selection.
                                                    // The same baud text is looked up in both baud combo
                                                    // boxes.
                                                    cmbCANBaud.SelectedIndex = cmbCANBaud.FindString(baudParams[0]);
                                                    ckbZHBaud.Checked = true;
                                                    cmbZHBaud.SelectedIndex = cmbZHBaud.FindString(baudParams[0]);
                                                }
                                                txtCANID.Text = baudParams[1];
                                                // Only the exact text "NDTF" selects index 0; any
                                                // other value selects index 1.
                                                if (baudParams[2] == "NDTF")
                                                {
                                                    cmbFrameType.SelectedIndex = 0;
                                                }
                                                else
                                                {
                                                    cmbFrameType.SelectedIndex = 1;
                                                }
                                                break;
                                            // The fields are mode, speed flag and an optional data
                                            // baud. Mode "0" selects classic CAN and clears both
                                            // data baud checkboxes; any other mode selects CAN FD.
                                            // An answer with fewer than two fields changes
                                            // nothing.
                                            case Cmd.MUTMOD:
                                                string[] canfdParams = retValue.Split(',');
                                                if (canfdParams.Count() > 1)
                                                {
                                                    if (canfdParams[0] == "0")
                                                    {
                                                        rdbtnCAN.Checked = true;
                                                        rdbtnCANFD.Checked = false;
                                                        ckbDataBaud.Checked = false;
                                                        ckbRandomData.Checked = false;
                                                    }
                                                    else
                                                    {
                                                        rdbtnCANFD.Checked = true;
                                                        // In FD mode the data baud checkbox that gets
                                                        // checked depends on the rbCANFDBaud state from
                                                        // before this reply. The third field may then check
                                                        // further boxes below.
                                                        if (rbCANFDBaud.Checked)
                                                        {
                                                            ckbDataBaud.Checked = true;
                                                        }
                                                        else
                                                        {
                                                            ckbRandomData.Checked = true;
                                                        }
                                                    }
                                                    // Speed flag "0" selects index 0; any other value
                                                    // selects index 1.
                                                    if (canfdParams[1] == "0")
                                                    {
                                                        cmbCANFDSpeed.SelectedIndex = 0;
                                                    }
                                                    else
                                                    {
                                                        cmbCANFDSpeed.SelectedIndex = 1;
                                                    }
                                                    // A third field containing "custom", such as
                                                    // "custom(2000)", selects the custom data baud and
                                                    // copies the text in parentheses. Any other third
                                                    // field is matched by prefix against cmbDataBaud.
                                                    // Without a third field the data baud controls are
                                                    // left as they were.
                                                    if (canfdParams.Count() > 2 && canfdParams[2].Contains("custom"))
                                                    {
                                                        rbCANFDRandomBaud.Checked = true;
                                                        ckbRandomData.Checked = true;
                                                        Match dataMatch = Regex.Match(canfdParams[2], "\\((.*?)\\)");
                                                        if (dataMatch.Success)
                                                        {
                                                            txtRandomData.Text = dataMatch.Groups[1].Value;
                                                        }
                                                    }
                                                    else if (canfdParams.Count() > 2)
                                                    {
                                                        rbCANFDBaud.Checked = true;
                                                        ckbDataBaud.Checked = true;
                                                        cmbDataBaud.SelectedIndex = cmbDataBaud.FindString(canfdParams[2]);
                                                    }
                                                }
                                                break;
                                            // The reply needs four comma fields in the order BS1,
                                            // BS2, BRP, SJW. Each one is copied into both the
                                            // plain and the Z-suffixed text boxes, so both views
                                            // show the same nominal timing.
                                            case Cmd.CANFDBAUD:
                                                string[] btParams = retValue.Split(',');
                                                txtBS1.Text = btParams[0];
                                                txtBS2.Text = btParams[1];
                                                txtBRP.Text = btParams[2];
                                                txtSJW.Text = btParams[3];
                                                txtBS1Z.Text = btParams[0];
                                                txtBS2Z.Text = btParams[1];
                                                txtBRPZ.Text = btParams[2];
                                                txtSJWZ.Text = btParams[3];
                                                break;
                                            // The data-phase timing uses the same four-field order
                                            // and fills the D-suffixed boxes.
                                            case Cmd.CANFDDATABAUD:
                                                string[] dataBtParams = retValue.Split(',');
                                                txtBS1D.Text = dataBtParams[0];
                                                txtBS2D.Text = dataBtParams[1];
                                                txtBRPD.Text = dataBtParams[2];
                                                txtSJWD.Text = dataBtParams[3];
                                                break;
                                            // Five fields are read in this order: baud rate, data
                                            // bits, stop bits, check, and RS mode. Each is matched
                                            // by prefix with FindString; only the check field is
                                            // trimmed first.
                                            case Cmd.UARTPARAM:
                                                string[] uartParams = retValue.Split(',');
                                                cmbBaudRate.SelectedIndex = cmbBaudRate.FindString(uartParams[0]);
                                                cmbData.SelectedIndex = cmbData.FindString(uartParams[1]);
                                                cmbStop.SelectedIndex = cmbStop.FindString(uartParams[2]);
                                                cmbCheck.SelectedIndex = cmbCheck.FindString(uartParams[3].Trim());
                                                cmbUARTRS.SelectedIndex = cmbUARTRS.FindString(uartParams[4]);
                                                break;
                                            // The combo order is BOTHWAY 0, CAN-UART 1, UART-CAN
                                            // 2, which differs from the order of the tests. A
                                            // reply matching none of them leaves the selection
                                            // unchanged.
                                            case Cmd.TRDIR:
                                                if (retValue.Contains("BOTHWAY"))
                                                {
                                                    cmbTRDIR.SelectedIndex = 0;
                                                }
                                                else if (retValue.Contains("UART-CAN"))
                                                {
                                                    cmbTRDIR.SelectedIndex = 2;
                                                }
                                                else if (retValue.Contains("CAN-UART"))
                                                {
                                                    cmbTRDIR.SelectedIndex = 1;
                                                }
                                                break;
                                            // Mapping: TRANS to 0, TPRTL to 1, PROTOL to 2, MODBUS
                                            // to 3, USER to 4. The first Contains match wins, and
                                            // an unmatched reply leaves the combo as it was.
                                            case Cmd.TMODE:
                                                if (retValue.Contains("TRANS"))
                                                {
                                                    cmbTMODE.SelectedIndex = 0;
                                                }
                                                else if (retValue.Contains("TPRTL"))
                                                {
                                                    cmbTMODE.SelectedIndex = 1;
                                                }
                                                else if (retValue.Contains("PROTOL"))
                                                {
                                                    cmbTMODE.SelectedIndex = 2;
                                                }
                                                else if (retValue.Contains("MODBUS"))
                                                {
                                                    cmbTMODE.SelectedIndex = 3;
                                                }
                                                else if (retValue.Contains("USER"))
                                                {
                                                    cmbTMODE.SelectedIndex = 4;
                                                }
                                                break;
                                            // Two flags: exactly "1" checks the box and any other
                                            // value unchecks it.
                                            case Cmd.MSGFROMCAN:
                                                string[] values = retValue.Split(',');
                                                cbMSGID.Checked = values[0] == "1" ? true : false;
                                                cbMSG.Checked = values[1] == "1" ? true : false;
                                                break;
                                            // Location is used directly as an index, while length
                                            // is 1-based. For example, "2,3" selects location
                                            // index 2 and length index 2. Non-numeric text makes
                                            // int.Parse throw.
                                            case Cmd.MARK:
                                                string[] params1 = retValue.Split(',');
                                                cmbMARKlocation.SelectedIndex = int.Parse(params1[0]);
                                                cmbMARKLength.SelectedIndex = int.Parse(params1[1]) - 1;
                                                break;
                                            // The two fields are copied as text with no checking.
                                            case Cmd.UDMHT:
                                                string[] params2 = retValue.Split(',');
                                                txtUDMHT1.Text = params2[0];
                                                txtUDMHT2.Text = params2[1];
                                                break;
                                            // Mapping: the cOFF value to 0, NDTF to 1, EDTF to 2,
                                            // USER to 3. USER also enqueues an AFRAMES query, and
                                            // the Cmd.AFRAMES case below fills the frame list when
                                            // that reply is parsed.
                                            case Cmd.CANLT:
                                                if (retValue.Contains(cOFF))
                                                {
                                                    cmbCANLT.SelectedIndex = 0;
                                                }
                                                else if (retValue.Contains("NDTF"))
                                                {
                                                    cmbCANLT.SelectedIndex = 1;
                                                }
                                                else if (retValue.Contains("EDTF"))
                                                {
                                                    cmbCANLT.SelectedIndex = 2;
                                                }
                                                else if (retValue.Contains("USER"))
                                                {
                                                    cmbCANLT.SelectedIndex = 3;
                                                    oc.AddQuery(Cmd.AFRAMES);
                                                }
                                                break;
                                            case Cmd.PACKLEN:
                                                txtPACKLEN.Text = retValue;
                                                break;
                                            // The frame table is cleared before anything else, so
                                            // a "NULL" answer leaves it empty. In that case
                                            // RefreshDataTable is not called here.
                                            case Cmd.AFRAMES:
                                                dtFrameListInfo.Rows.Clear();
                                                if (!retValue.Contains("NULL"))
                                                {
                                                    // LF characters are removed and the text is split on
                                                    // CR, so each line is one "type,id" pair. For
                                                    // example, "NDTF,123\r\nEDTF,456" gives a
                                                    // standard-frame row with id 123 and an
                                                    // extended-frame row with id 456. Empty pieces are
                                                    // skipped.
                                                    string[] frames = retValue.Replace("\n", "").Split('\r');
                                                    int rowNum = frames.Count();
                                                    for (int i = 0; i < rowNum; i++)
                                                    {
                                                        if (!string.IsNullOrEmpty(frames[i]))
                                                        {
                                                            string[] param3 = (frames[i]).Split(',');

                                                            string id;
                                                            // Only "NDTF" gets the standard-frame label; any
                                                            // other type text gets the extended-frame label.
                                                            if (param3[0] == "NDTF")
                                                            {
                                                                id = LanguageManager.Instance.getLocaltionStr("CONVERSION_SET_STANDARD_FRAMES");
                                                            }
                                                            else
                                                            {
                                                                id = LanguageManager.Instance.getLocaltionStr("CONVERSION_SET_EXTENDED_FRAMES");
                                                            }
                                                            dtFrameListInfo.Rows.Add(id, param3[1]);
                                                        }
                                                    }
                                                    RefreshDataTable();
                                                }
                                                break;
                                            // Only the exact text "NET" selects the network radio;
                                            // anything else selects serial.
                                            case Cmd.NETTYPE:
                                                if (retValue == "NET")
                                                {
                                                    rbNet.Checked = true;
                                                }
                                                else
                                                {
                                                    rbSerial.Checked = true;
                                                }
                                                break;
                                            // The value must equal the cON constant exactly to
                                            // check the ON radio; otherwise the OFF radio is
                                            // checked.
                                            case Cmd.MDBSENON:
                                                if (retValue == cON)
                                                {
                                                    rbMDBSENON.Checked = true;
                                                }
                                                else
                                                {
                                                    rbMDBSENOFF.Checked = true;
                                                }
                                                break;
                                            // Only the exact texts "RTUM" and "RTUS" change the
                                            // selection, to 0 and 1.
                                            case Cmd.MDBSMOD:
                                                if (retValue == "RTUM")
                                                {
                                                    cmbMDBSMOD.SelectedIndex = 0;
                                                }
                                                else if (retValue == "RTUS")
                                                {
                                                    cmbMDBSMOD.SelectedIndex = 1;
                                                }
                                                break;
                                            // RSENDCNT answers come in two shapes. Text shorter
                                            // than four characters is the report count. Longer
                                            // text is a page of report rows. For the count, one
                                            // query is enqueued per page of ten. For example, a
                                            // count of 23 gives 23/10 = 2 plus one for the
                                            // remainder of 3, so three queries with "1,10", "2,10"
                                            // and "3,10". A count of 0 enqueues nothing.
                                            case Cmd.RSENDCNT:
                                                if (retValue.Length < 4)
                                                {
                                                    SendreportCount = int.Parse(retValue);
                                                    if (SendreportCount > 0)
                                                    {
                                                        int total1 = SendreportCount / 10;
                                                        if (SendreportCount % 10 != 0)
                                                        {
                                                            total1 = total1 + 1;
                                                        }
                                                        for (int i = 1; i < total1 + 1; i++)
                                                        {
                                                            oc.AddQuerywithParam(Cmd.RSENDCNT, string.Format("{0},{1}", i, 10));
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // The page is split into CRLF lines, and only lines
                                                    // containing a comma become rows. Each row needs
                                                    // eleven fields in this order: id, slave address,
                                                    // name, frame type, frame id, remote flag, length,
                                                    // send rule, trigger id, trigger type, time. Rows
                                                    // from later pages are appended to the rows already
                                                    // in the table.
                                                    string[] value = retValue.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                                                    if (value.Count() > 0)
                                                    {
                                                        for (int i = 0; i < value.Count(); i++)
                                                        {
                                                            if (value[i].Contains(","))
                                                            {
                                                                string[] fields = value[i].Split(',');
                                                                DataRow newRow = SendmasterTable.NewRow();
                                                                newRow["ReportId"] = fields[0];
                                                                newRow["SlaveAddr"] = fields[1];
                                                                newRow["ReportName"] = fields[2];
                                                                // "NDTF" maps to combo item 0 and any other text to
                                                                // item 1. The row stores the item text, not the
                                                                // code, so the table values match what the grid's
                                                                // combo cells display.
                                                                int itemIndex = int.Parse(fields[3] == "NDTF" ? "0" : "1");
                                                                string itemValue = ((DataGridViewComboBoxColumn)this.SendmasterDataGridView.Columns["FrameType"]).Items[itemIndex].ToString();
                                                                newRow["FrameType"] = itemValue;
                                                                newRow["FrameId"] = fields[4];
                                                                // The remote flag and send rule codes are used
                                                                // directly as indexes into their combo column items;
                                                                // a code beyond the item list throws.
                                                                itemIndex = int.Parse(fields[5]);
                                                                itemValue = ((DataGridViewComboBoxColumn)this.SendmasterDataGridView.Columns["IsRemoteFrame"]).Items[itemIndex].ToString();
                                                                newRow["IsRemoteFrame"] = itemValue;
                                                                newRow["DataLenth"] = fields[6];
                                                                itemIndex = int.Parse(fields[7]);
                                                                itemValue = ((DataGridViewComboBoxColumn)this.SendmasterDataGridView.Columns["SendRule"]).Items[itemIndex].ToString();
                                                                newRow["SendRule"] = itemValue;
                                                                newRow["TriggerFrameId"] = fields[8];
                                                                itemIndex = int.Parse(fields[9] == "NDTF" ? "0" : "1");
                                                                itemValue = ((DataGridViewComboBoxColumn)this.SendmasterDataGridView.Columns["TriggerFrameType"]).Items[itemIndex].ToString();
                                                                newRow["TriggerFrameType"] = itemValue;
                                                                newRow["Time"] = fields[10];
                                                                SendmasterTable.Rows.Add(newRow);
                                                            }
                                                        }
                                                        // AcceptChanges marks the loaded rows as unchanged,
                                                        // so they count as the table's original state rather
                                                        // than as pending edits.
                                                        SendmasterTable.AcceptChanges();
                                                        // The first row is made current and the selection
                                                        // handler is called directly, so anything that
                                                        // handler shows is filled for that first row.
                                                        if (SendmasterTable.Rows.Count > 0)
                                                        {
                                                            SendmasterDataGridView.CurrentCell = SendmasterDataGridView.Rows[0].Cells[1];
                                                            SendmasterDataGridView_SelectionChanged(this.SendmasterDataGridView, new EventArgs());
                                                        }
                                                    }
                                                }
                                                break;
                                            // This mirrors the RSENDCNT case, but the count
                                            // threshold is three characters. For example, a count
                                            // of 7 gives 0 plus one for the remainder, so a single
                                            // query "1,10". Detail rows need eight fields.
                                            case Cmd.SVARCNT:
                                                if (retValue.Length < 3)
                                                {
                                                    SendvarCount = int.Parse(retValue);
                                                    if (SendvarCount > 0)
                                                    {
                                                        int total2 = SendvarCount / 10;
                                                        if (SendvarCount % 10 != 0)
                                                        {
                                                            total2 = total2 + 1;
                                                        }
                                                        for (int i = 1; i < total2 + 1; i++)
                                                        {
                                                            oc.AddQuerywithParam(Cmd.SVARCNT, string.Format("{0},{1}", i, 10));
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    string[] value = retValue.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                                                    if (value.Count() > 0)
                                                    {
                                                        for (int i = 0; i < value.Count(); i++)
                                                        {
                                                            if (value[i].Contains(","))
                                                            {
                                                                string[] fields = value[i].Split(',');
                                                                DataRow newRow = SenddetailTable.NewRow();
                                                                newRow["ReportId"] = fields[0];
                                                                newRow["VarId"] = fields[1];
                                                                newRow["VarName"] = fields[2];
                                                                int itemIndex = int.Parse(fields[3]);
                                                                DataGridViewComboBoxColumn comBoxColumn = ((DataGridViewComboBoxColumn)this.SenddetailDataGridView.Columns["DataSize"]);
                                                                string itemValue;
                                                                // DataSize codes 0 to 2 map to the same item index.
                                                                // Code 4 maps to item 3, and any other code, such as
                                                                // 3 or 5, maps to item 4. For example, code 4 shows
                                                                // the fourth item.
                                                                if (itemIndex < 3)
                                                                {
                                                                    itemValue = comBoxColumn.Items[itemIndex].ToString();
                                                                }
                                                                else if (itemIndex == 4)
                                                                {
                                                                    itemValue = comBoxColumn.Items[3].ToString();
                                                                }
                                                                else
                                                                {
                                                                    itemValue = comBoxColumn.Items[4].ToString();
                                                                }
                                                                newRow["DataSize"] = itemValue;
                                                                newRow["Offset"] = fields[4];
                                                                itemIndex = int.Parse(fields[5]);
                                                                comBoxColumn = ((DataGridViewComboBoxColumn)this.SenddetailDataGridView.Columns["RegisterType"]);
                                                                // Register type codes below 3 all map to item 0; a
                                                                // code n of 3 or more maps to item n minus 3, so
                                                                // code 4 shows item 1.
                                                                if (itemIndex < 3)
                                                                {
                                                                    itemValue = comBoxColumn.Items[0].ToString();
                                                                }
                                                                else
                                                                {
                                                                    itemValue = comBoxColumn.Items[itemIndex - 3].ToString();
                                                                }
                                                                newRow["RegisterType"] = itemValue;
                                                                newRow["RegisterAddr"] = fields[6];
                                                                // The byte order code is used directly as the item
                                                                // index.
                                                                itemIndex = int.Parse(fields[7]);
                                                                itemValue = ((DataGridViewComboBoxColumn)this.SenddetailDataGridView.Columns["ByteOrder"]).Items[itemIndex].ToString();
                                                                newRow["ByteOrder"] = itemValue;
                                                                SenddetailTable.Rows.Add(newRow);
                                                            }
                                                        }
                                                        SenddetailTable.AcceptChanges();
                                                    }
                                                }
                                                break;
                                            // This works like RSENDCNT with the same
                                            // four-character threshold and ten-entry paging.
                                            // Receive report rows have five fields: id, name,
                                            // frame id, frame type, slave address.
                                            case Cmd.RRCVCNT:
                                                if (retValue.Length < 4)
                                                {
                                                    RcvreportCount = int.Parse(retValue);
                                                    if (RcvreportCount > 0)
                                                    {
                                                        int total1 = RcvreportCount / 10;
                                                        if (RcvreportCount % 10 != 0)
                                                        {
                                                            total1 = total1 + 1;
                                                        }
                                                        for (int i = 1; i < total1 + 1; i++)
                                                        {
                                                            oc.AddQuerywithParam(Cmd.RRCVCNT, string.Format("{0},{1}", i, 10));
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    string[] value = retValue.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                                                    if (value.Count() > 0)
                                                    {
                                                        for (int i = 0; i < value.Count(); i++)
                                                        {
                                                            if (value[i].Contains(","))
                                                            {
                                                                string[] fields = value[i].Split(',');
                                                                DataRow newRow = RcvmasterTable.NewRow();
                                                                newRow["ReportId"] = fields[0];
                                                                newRow["ReportName"] = fields[1];
                                                                newRow["FrameId"] = fields[2];
                                                                int itemIndex = int.Parse(fields[3] == "NDTF" ? "0" : "1");
                                                                string itemValue = ((DataGridViewComboBoxColumn)this.SendmasterDataGridView.Columns["FrameType"]).Items[itemIndex].ToString();
                                                                newRow["FrameType"] = itemValue;
                                                                newRow["SlaveAddr"] = fields[4];
                                                                RcvmasterTable.Rows.Add(newRow);
                                                            }
                                                        }
                                                        RcvmasterTable.AcceptChanges();
                                                        if (RcvmasterTable.Rows.Count > 0)
                                                        {
                                                            RcvmasterDataGridView.CurrentCell = RcvmasterDataGridView.Rows[0].Cells[1];
                                                            RcvmasterDataGridView_SelectionChanged(this.RcvmasterDataGridView, new EventArgs());
                                                        }
                                                    }
                                                }
                                                break;
                                            // This works like SVARCNT with the same
                                            // three-character threshold. Rows have seven fields
                                            // and no byte order. DataSize and RegisterType use the
                                            // same code mapping, with item lists taken from the
                                            // SenddetailDataGridView columns.
                                            case Cmd.RVARCNT:
                                                if (retValue.Length < 3)
                                                {
                                                    RcvvarCount = int.Parse(retValue);
                                                    if (RcvvarCount > 0)
                                                    {
                                                        int total2 = RcvvarCount / 10;
                                                        if (RcvvarCount % 10 != 0)
                                                        {
                                                            total2 = total2 + 1;
                                                        }
                                                        for (int i = 1; i < total2 + 1; i++)
                                                        {
                                                            oc.AddQuerywithParam(Cmd.RVARCNT, string.Format("{0},{1}", i, 10));
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    string[] value = retValue.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                                                    if (value.Count() > 0)
                                                    {
                                                        for (int i = 0; i < value.Count(); i++)
                                                        {
                                                            if (value[i].Contains(","))
                                                            {
                                                                string[] fields = value[i].Split(',');
                                                                DataRow newRow = RcvdetailTable.NewRow();
                                                                newRow["ReportId"] = fields[0];
                                                                newRow["VarId"] = fields[1];
                                                                newRow["VarName"] = fields[2];
                                                                int itemIndex = int.Parse(fields[3]);
                                                                DataGridViewComboBoxColumn comBoxColumn = ((DataGridViewComboBoxColumn)this.SenddetailDataGridView.Columns["DataSize"]);
                                                                string itemValue;
                                                                if (itemIndex < 3)
                                                                {
                                                                    itemValue = comBoxColumn.Items[itemIndex].ToString();
                                                                }
                                                                else if(itemIndex==4)
                                                                {
                                                                    itemValue = comBoxColumn.Items[3].ToString();
                                                                }
                                                                else
                                                                {
                                                                    itemValue = comBoxColumn.Items[4].ToString();
                                                                }
                                                                newRow["DataSize"] = itemValue;
                                                                newRow["Offset"] = fields[4];
                                                                itemIndex = int.Parse(fields[5]);
                                                                comBoxColumn = ((DataGridViewComboBoxColumn)this.SenddetailDataGridView.Columns["RegisterType"]);
                                                                if (itemIndex < 3)
                                                                {
                                                                    itemValue = comBoxColumn.Items[0].ToString();
                                                                }
                                                                else
                                                                {
                                                                    itemValue = comBoxColumn.Items[itemIndex - 3].ToString();
                                                                }
                                                                newRow["RegisterType"] = itemValue;
                                                                newRow["RegisterAddr"] = fields[6];
                                                                RcvdetailTable.Rows.Add(newRow);
                                                            }
                                                        }
                                                        RcvdetailTable.AcceptChanges();
                                                    }
                                                }
                                                break;
                                            default:
                                                break;
                                        }

                                        // Removal and the next send run only after the switch
                                        // above completes. If parsing throws inside this callback,
                                        // the order stays at the head of the queue.
                                        OrderCmd.lisSendOrders.Remove(order);
                                        // The timer handler is called directly with null
                                        // arguments, so the next queued order is sent at once
                                        // instead of waiting for the next tick.
                                        tmrSendTimer_Tick(null, null);
                                    }));
                                }

                            }
                            break;
                        // An error status drops the whole queue, so the remaining commands of the
                        // sequence are not sent.
                        case orderStatus.Error:
                            OrderCmd.lisSendOrders.Clear();
                            break;
                        // NoResponse and NoSupport skip only this order and go on with the next
                        // one. No UI is updated, and nothing is added to the cache.
                        case orderStatus.NoResponse:
                            OrderCmd.lisSendOrders.Remove(order);
                            tmrSendTimer_Tick(null, null);
                            break;
                        case orderStatus.NoSupport:
                            OrderCmd.lisSendOrders.Remove(order);
                            tmrSendTimer_Tick(null, null);
                            break;
                        default:
                            break;
                    }

                    break;
                case orderType.SetParam:
                    // Set replies are classified separately by GetSaveOrder, which takes the raw
                    // reply and the command name.
                    order.orderstatus = oc.GetSaveOrder(sRcv, order.ordercmd.ToString());
                    switch (order.orderstatus)
                    {
                        case orderStatus.Norm:
                            {
                                // After a successful set, the cached value for that command is
                                // replaced with the sent value. The "AT+CMD=" prefix and CRLF are
                                // stripped from SentText, so "AT+PACKLEN=100\r\n" becomes "100". A
                                // command never queried has no cache entry, and nothing is added
                                // for it.
                                QueryParam queryParam = publicFun.lisqueryParams.Find(tx => tx.cmd == order.ordercmd);
                                if (queryParam != null)
                                {
                                    queryParam.param = order.SentText.Replace($"AT+{order.ordercmd.ToString()}=", "").Replace("\r\n", ""); 
                                }
                                OrderCmd.lisSendOrders.Remove(order);
                                tmrSendTimer_Tick(null, null);
                                // Returning here has the same effect as breaking out; the order
                                // has already been removed and the next one sent.
                                return;
                            }
                        case orderStatus.Error:
                            OrderCmd.lisSendOrders.Clear();
                            break;
                        case orderStatus.NoResponse:
                            OrderCmd.lisSendOrders.Remove(order);
                            tmrSendTimer_Tick(null, null);
                            break;
                        case orderStatus.NoSupport:
                            OrderCmd.lisSendOrders.Remove(order);
                            tmrSendTimer_Tick(null, null);
                            break;
                        default:
                            break;
                    }

                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Binds the UDP connector to the selected device's local IP, a port from
        /// GetFirstAvailablePort with 10000 as its argument, and the device's IP and port as the
        /// remote end. IPAddress.Parse throws on a malformed address before the type is changed.
        /// The connection type is set only after InitConnector returns, and from then on SendFromUI
        /// uses the network path.
        /// </summary>
        public override void ConnectNet()
        {
            udpSocketDeviceManager.InitConnector(IPAddress.Parse(NetConnectForm.currentDev.LocalIP),
                IPAndPortHelper.GetFirstAvailablePort(10000),
                IPAddress.Parse(NetConnectForm.currentDev.IP),
                NetConnectForm.currentDev.DevPort);

            ConnectConfig.Instance.Type = ConnectType.ConnectNet;
            logger.Trace(LanguageManager.Instance.getLocaltionStr("ConnectNet"), TraceType.Log); 
        }
        /// <summary>
        /// Closes the UDP connector even when the network is not the active type, and logs only if
        /// it was. The type is always reset to ConnectNone, so a serial connection type is cleared
        /// as well, and SendFromUI then sends nothing.
        /// </summary>
        public override void CloseNet()
        {
            udpSocketDeviceManager.CloseConnector();
            if (ConnectConfig.Instance.Type == ConnectType.ConnectNet)
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("CloseNet"), TraceType.Log);
            }
            ConnectConfig.Instance.Type = ConnectType.ConnectNone;
        }
        /// <summary>
        /// Binds the frame list table to dgvADDLIST. An empty table unbinds the grid. A grid
        /// already bound is set to null and rebound, which makes it rebuild its rows from the
        /// refreshed table.
        /// </summary>
        private void RefreshDataTable()
        {
            if (dtFrameListInfo.Rows.Count == 0)
            {
                dgvADDLIST.DataSource = null;
            }
            else
            {
                if (dgvADDLIST.DataSource == null)
                {
                    dgvADDLIST.DataSource = dtFrameListInfo;
                }
                else
                {
                    if (dtFrameListInfo.Rows.Count > 0)
                    {
                        dgvADDLIST.DataSource = null;
                        dgvADDLIST.DataSource = dtFrameListInfo;
                    }
                    else
                    {
                        dgvADDLIST.Invalidate();
                    }

                }
            }
        }

        /// <summary>
        /// Index 0 disables the static IP, subnet mask and gateway fields; any other index enables
        /// all three.
        /// </summary>
        private void cmbIPAddrType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbIPAddrType.SelectedIndex == 0)
            {
                txtStaticIP.Enabled = false;
                txtSubnetMask.Enabled = false;
                txtGateWayAddr.Enabled = false;
            }
            else
            {
                txtStaticIP.Enabled = true;
                txtSubnetMask.Enabled = true;
                txtGateWayAddr.Enabled = true;
            }
        }

        /// <summary>
        /// The TCP client option enables the server, registration, SSL and reconnect fields. It
        /// also switches the local port input: the combo box is shown for client mode and the text
        /// box otherwise. Unchecking disables the same fields and reverses which port control is
        /// visible.
        /// </summary>
        private void rdbtnTcpclient_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtnTcpclient.Checked)
            {
                chbRegPack.Enabled = true;
                txtServerIp.Enabled = true;
                txtServerPort.Enabled = true;
                txtRegInfo.Enabled = true;
                cmbSSL.Enabled = true;
                txtNoDataReConnectTimeout.Enabled = true;
                chbNoDataRecon.Enabled = true;
				cmbLocalPort.Visible = true;
				txtSockALocalPort.Visible = false;
			}
			else
            {
                chbRegPack.Enabled = false;
                txtServerIp.Enabled = false;
                txtServerPort.Enabled = false;
                txtRegInfo.Enabled = false;
                cmbSSL.Enabled = false;
                txtNoDataReConnectTimeout.Enabled = false;
				cmbLocalPort.Visible = false;
				txtSockALocalPort.Visible = true;
				chbNoDataRecon.Enabled = false;
            }

        }
    }
}
