/*
 * Handles each reply text from the device by pairing it with the oldest queued order in
 * OrderCmd.lisSendOrders and then branching on whether that order was a query or a save. A query
 * reply is classified by oc.GetQueryOrder, cut down to its parameter text and recorded in
 * publicFun.lisqueryParams. On the UI thread it is then mapped onto the panel's text boxes,
 * combos, radios, data tables and the heartbeat and registration dictionaries. Some replies queue
 * follow-up queries through oc.AddQuery or oc.AddQuerywithParam, such as the Modbus report and
 * variable tables, which are fetched in pages of 10. A save reply only replaces the cached query
 * value for its command. In most outcomes the order is removed and tmrSendTimer_Tick is called at
 * once to send the next one, while a connection error clears the whole queue instead.
 */
using ContentCore;
using ContentCore.Events;
using ContentCore.Models;
using ContentCore.Util;
using Localization;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace CAN518
{
    public partial class CAN518Panel : BaseContent
    {
        /// <summary>
        /// 解析设备应答
        /// </summary>
        /// <param name="sRcv"></param>
        public void PerformParseOrder(string sRcv)
        {
            // Replies are matched to the head of OrderCmd.lisSendOrders only, so the device must
            // answer commands in the order they were queued. An empty queue means no command is
            // pending, and any unexpected text is dropped.
            if (OrderCmd.lisSendOrders.Count == 0)
                return;
            // The head order stays in the list until its reply is handled. Every branch below
            // either removes it or clears the list, and then calls tmrSendTimer_Tick to send the
            // next one.
            var qTemp = OrderCmd.lisSendOrders[0];
            // Only the Query and Save order types have a branch. An order of any other type stays
            // at the head of the queue, and nothing is sent from here, so each later reply would
            // be matched against that same order again.
            switch (qTemp.ordertype)
            {
                // A query reads one setting back from the device. Its reply can do three things:
                // fill the form, add to the shared parameter cache that later save replies update,
                // and queue further queries when the value calls for more detail.
                case orderType.Query:
                    // GetQueryOrder classifies the reply against the command name. The status it
                    // returns picks the branch below: Right fills the form, ConError drops the
                    // whole queue, and Parse2Error or Busy skip just this command.
                    qTemp.orderstatus = oc.GetQueryOrder(sRcv, qTemp.ordercmd.ToString());
                    publicFun.DelRN(qTemp.ordercmd.ToString());
                    // Only the four statuses listed below are handled. If GetQueryOrder returns
                    // any other status value, the order stays at the head of the queue and the
                    // timer handler is not called.
                    switch (qTemp.orderstatus)
                    {
                        // Right is the only query status whose work is moved onto the UI thread.
                        // Removing the order and sending the next command are both done inside the
                        // BeginInvoke callback, after the controls have been updated, and not on
                        // the thread that received the reply.
                        case orderStatus.Right:
                            // The reply is cut at the first "\r\n" by publicFun.GetString before
                            // it is parsed. The multi-line table replies further down rely on what
                            // this call keeps.
                            sRcv = publicFun.GetString(sRcv, "\r\n", false);
                            // The form is only touched once its handle exists, because BeginInvoke
                            // needs one. If the panel has no handle yet, the order is never
                            // removed and the timer is not kicked from here.
                            if (IsHandleCreated)
                                BeginInvoke(new Action(() =>
                                {
                                    // sValue holds the parameter text that follows the "+CMD:"
                                    // prefix. Every case of the command switch below reads it, and
                                    // each case splits it or compares it in its own way.
                                    string sValue;
                                    // The reply to the final SAVE carries no parameter to cache. It
                                    // only logs success, and only when no parameter failed during
                                    // the set.
                                    if (qTemp.ordercmd != Cmd.SAVE)
                                    {
                                        // A new QueryParam is built for each successful reply. Its
                                        // cmd and param fields are set on the next lines before it
                                        // is added to the shared list.
                                        var tempPar = new QueryParam();
                                        string sParam = "";
                                        // The value is whatever follows "+CMD:" in the reply. For
                                        // example, a VER reply of "+VER:V1.0.3" yields "V1.0.3".
                                        sParam = ParseQueryRcv(sRcv, "+" + qTemp.ordercmd.ToString() + ":");
                                        // SetNames lets a query command be filed in the cache
                                        // under another command name, and commands without an
                                        // entry keep their own. A save reply later looks the cache
                                        // up by its own command, so the value is only found when
                                        // this key equals the save's command.
                                        tempPar.cmd = SetNames.ContainsKey(qTemp.ordercmd) ? SetNames[qTemp.ordercmd] : qTemp.ordercmd;
                                        tempPar.param = sParam;
                                        // Each successful query adds a new entry to
                                        // publicFun.lisqueryParams. A save later looks up the
                                        // first entry for that command with Find and updates it.
                                        publicFun.lisqueryParams.Add(tempPar);
                                    }
                                    else
                                    {
                                        // SetErrParamNum is only read here. Any nonzero count
                                        // suppresses the success message, and this branch logs
                                        // nothing in its place.
                                        if (SetErrParamNum == 0)
                                        {
                                            // The logged text is looked up under the key SetSuc in
                                            // the localisation table, so it appears in the current
                                            // interface language.
                                            logger.Trace(LanguageManager.Instance.getLocaltionStr("SetSuc"), TraceType.Information);
                                        }
                                    }
                                    // sValue is parsed again the same way for every command,
                                    // including SAVE, so the switch below always sees the
                                    // trimmed parameter text.
                                    sValue = ParseQueryRcv(sRcv, "+" + qTemp.ordercmd.ToString() + ":");
                                    // qTemp is a local variable captured by the lambda. So the
                                    // switch, and the Remove call after it, refer to the order
                                    // this reply was matched to, even though the callback runs
                                    // later on the UI thread.
                                    switch (qTemp.ordercmd)
                                    {
                                        // GMR returns the product model string. Every branch below
                                        // fills the product-type box and decides which
                                        // communication interface radios the user may use for this
                                        // device.
                                        case Cmd.GMR:
                                            // Both interface buttons are disabled first. Only the
                                            // ones that suit the product type found below are
                                            // enabled again, so an unknown model leaves both
                                            // disabled.
                                            rbNet.Enabled = false;
                                            rbSerial.Enabled = false;
                                            // The whole model reply is shown unchanged as the
                                            // product version before it is classified. This box is
                                            // updated even when none of the model checks below
                                            // match.
                                            txtProductVer.Text = sValue;
                                            // The order of these checks matters, because the first
                                            // substring that matches wins.
                                            if (sValue.Contains("CAN114"))
                                            {
                                                // CAN114 and CAN112 are treated as serial-only
                                                // models. The serial radio is enabled and checked,
                                                // and the network radio stays disabled from the
                                                // reset above.
                                                txtProductType.Text = LanguageManager.Instance.getLocaltionStr("txtProductTypeCan114");
                                                rbSerial.Enabled = true;
                                                rbSerial.Checked = true;
                                            }
                                            else if (sValue.Contains("CAN112"))
                                            {
                                                txtProductType.Text = LanguageManager.Instance.getLocaltionStr("txtProductTypeCan112");
                                                rbSerial.Enabled = true;
                                                rbSerial.Checked = true;
                                            }
                                            else if (sValue.Contains("CAN115"))
                                            {
                                                // CAN115 is treated as a network-only model. Only
                                                // the network radio is enabled and checked, so the
                                                // serial radio cannot be picked for it.
                                                txtProductType.Text = LanguageManager.Instance.getLocaltionStr("txtProductTypeCan115");
                                                rbNet.Enabled = true;
                                                rbNet.Checked = true;
                                            }
                                            else if (sValue.Contains("CAN\u00A0FD\u00A0TO\u00A0RS232/RS485"))
                                            {
                                                // The text this branch matches separates its words
                                                // with non-breaking spaces (U+00A0). Contains is an
                                                // ordinal match, so a reply that uses ordinary
                                                // spaces between those words does not reach this
                                                // branch.
                                                txtProductType.Text = LanguageManager.Instance.getLocaltionStr("txtProductTypeCan316");
                                                rbSerial.Enabled = true;
                                                rbSerial.Checked = true;
                                            }
                                            else if (sValue.Contains("CAN\u00A0FD\u00A0TO\u00A0ETH"))
                                            {
                                                // The Ethernet FD model reuses the CAN115
                                                // product-type text.
                                                txtProductType.Text = LanguageManager.Instance.getLocaltionStr("txtProductTypeCan115");
                                                rbNet.Enabled = true;
                                                rbNet.Checked = true;
                                            }
                                            else if (sValue.Contains("CAN FD ETH RS232/RS485 Converter"))
                                            {
                                                // The CAN518 converter enables both interface radios
                                                // but checks neither. Which one is selected is left
                                                // to the ETHPRTMD reply or to the user.
                                                txtProductType.Text = LanguageManager.Instance.getLocaltionStr("txtProductTypeCan518");
                                                rbSerial.Enabled = true;
                                                rbNet.Enabled = true;
                                            }
                                            break;
                                        // VER, SN, DNS and several later single-value commands
                                        // copy the reply text straight into their boxes, without
                                        // any checks on format or length.
                                        case Cmd.VER:
                                            txtFwVer.Text = sValue;
                                            break;
                                        case Cmd.SN:
                                            txtSN.Text = sValue;
                                            break;
                                        // CANBAU sets two groups of baud controls from the same
                                        // first field: the configuration baud controls and the ZH
                                        // baud controls. So both groups show the same device value
                                        // after a query.
                                        case Cmd.CANBAU:
                                            // Expected layout is "baud,id,frametype". Fewer than
                                            // three fields throws an IndexOutOfRangeException on
                                            // this UI thread.
                                            var arr1 = sValue.Split(',');
                                            // A custom baud arrives as something like
                                            // "custom(500K)". The text inside the brackets is
                                            // copied into both the normal and the random baud
                                            // boxes.
                                            if (arr1[0].Contains("custom"))
                                            {
                                                // This branch does not touch cmbCANBaud or
                                                // cmbZHBaud. They keep whatever preset was selected
                                                // before, while the custom radio and the random-baud
                                                // checkbox are turned on.
                                                rbCANBaudcustomize.Checked = true;
                                                ckbRandomZH.Checked = true;
                                                // The lazy pattern takes the text up to the first
                                                // ")" only.
                                                System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(arr1[0], "\\((.*?)\\)");

                                                // When the first field contains "custom" but has no
                                                // bracketed part, the match fails. Both custom baud
                                                // text boxes then keep their previous text.
                                                if (match.Success)
                                                {
                                                    // For "custom(500K)", Groups[1] is "500K" without
                                                    // the brackets. Groups[0] would be "(500K)" with
                                                    // them.
                                                    txtCANBaudcustomize.Text = match.Groups[1].Value;
                                                    txtRadomBaud.Text = match.Groups[1].Value;
                                                }
                                            }
                                            else
                                            {
                                                rbCANBaud.Checked = true;
                                                // FindString matches by prefix and returns -1 when
                                                // no item matches. Setting -1 clears the combo
                                                // selection.
                                                cmbCANBaud.SelectedIndex = cmbCANBaud.FindString(arr1[0]);
                                                // The ZH combo is looked up with the same first
                                                // field. Both combos therefore need an item that
                                                // starts with the device's baud text, or that combo
                                                // ends up with no selection.
                                                ckbZHBaud.Checked = true;
                                                cmbZHBaud.SelectedIndex = cmbZHBaud.FindString(arr1[0]);
                                            }
                                            // The second field is copied as the CAN ID with no
                                            // check on its format. A reply with only one field
                                            // throws here, after the baud controls have already
                                            // been changed.
                                            txtCANID.Text = arr1[1];
                                            // Any frame type other than "NDTF" is shown as index
                                            // 1.
                                            if (arr1[2] == "NDTF")
                                            {
                                                cmbFrameType.SelectedIndex = 0;
                                            }
                                            else
                                                cmbFrameType.SelectedIndex = 1;
                                            break;
                                        // CANFD has three fields in order: the FD enable flag, the
                                        // FD speed mode and the data baud. The FD speed and
                                        // data-baud controls are set even when the flag says
                                        // classic CAN.
                                        case Cmd.CANFD:
                                            var arr2 = sValue.Split(',');
                                            // The CANFD reply is parsed only when it has more than
                                            // one field. It still needs three fields, because
                                            // arr2[2] is read further down.
                                            if (arr2.Count() > 1)
                                            {
                                                // "0" means classic CAN, which clears both data-baud
                                                // options. Any other value means CAN FD.
                                                if (arr2[0] == "0")
                                                {
                                                    // In the classic CAN branch only the two data-baud
                                                    // checkboxes are cleared. The FD speed combo, the
                                                    // data-baud radios and the data-baud combo are still
                                                    // set from fields 1 and 2 below.
                                                    rdbtnCAN.Checked = true;
                                                    rdbtnCANFD.Checked = false;
                                                    ckbDataBaud.Checked = false;
                                                    ckbRandomData.Checked = false;
                                                }
                                                else
                                                {
                                                    rdbtnCANFD.Checked = true;
                                                    // The data-baud checkbox follows whichever FD baud
                                                    // radio is currently checked. That radio may be
                                                    // changed again by the arr2[2] branch further down.
                                                    if (rbCANFDBaud.Checked)
                                                    {
                                                        ckbDataBaud.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        ckbRandomData.Checked = true;
                                                    }
                                                }

                                                // Field 1 picks the FD speed mode: "0" selects index
                                                // 0 and any other value selects index 1.
                                                if (arr2[1] == "0")
                                                {
                                                    cmbCANFDSpeed.SelectedIndex = 0;
                                                }
                                                else
                                                {
                                                    cmbCANFDSpeed.SelectedIndex = 1;
                                                }

                                                // A custom data baud is parsed the same way as the
                                                // nominal one, from the brackets in a value such as
                                                // "custom(2M)".
                                                if(arr2[2].Contains("custom"))
                                                 {
                                                    // Unlike the nominal baud path, a custom data baud
                                                    // fills only txtRandomData. No second box mirrors
                                                    // this value.
                                                    rbCANFDRandomBaud.Checked = true;
                                                    ckbRandomData.Checked = true;

                                                    System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(arr2[2], "\\((.*?)\\)");

                                                        // If there are no brackets after "custom",
                                                        // txtRandomData keeps its old text, but the custom
                                                        // radio and checkbox are still checked.
                                                        if (match.Success)
                                                    {
                                                        txtRandomData.Text = match.Groups[1].Value;
                                                    }
                                                }
                                               else
                                                 {
                                                    // Any non-custom data baud selects the preset radio
                                                    // and looks up cmbDataBaud by prefix. For example, a
                                                    // field of "2M" selects the first item that begins
                                                    // with "2M".
                                                    rbCANFDBaud.Checked = true;
                                                    ckbDataBaud.Checked = true;
                                                    cmbDataBaud.SelectedIndex = cmbDataBaud.FindString(arr2[2]);
                                                }
                                            }
                                            break;
                                        // BAUDADVCFG needs at least four comma fields. For
                                        // example, "5,2,6,1" puts 5 in txtBS1 and txtBS1Z, 2 in
                                        // txtBS2 and txtBS2Z, 6 in txtBRP and txtBRPZ, and 1 in
                                        // txtSJW and txtSJWZ. With fewer fields the code throws
                                        // partway through, and the boxes already written keep
                                        // their new text.
                                        case Cmd.BAUDADVCFG:
                                            // The nominal bit timing is "BS1,BS2,BRP,SJW". The
                                            // same four values are mirrored into the "Z" set of
                                            // boxes.
                                            var arr3 = sValue.Split(',');
                                            txtBS1.Text = arr3[0];
                                            txtBS2.Text = arr3[1];
                                            txtBRP.Text = arr3[2];
                                            txtSJW.Text = arr3[3];
                                            txtBS1Z.Text = arr3[0];
                                            txtBS2Z.Text = arr3[1];
                                            txtBRPZ.Text = arr3[2];
                                            txtSJWZ.Text = arr3[3];
                                            break;
                                        // DBAUDADVCFG carries the data-phase bit timing in the
                                        // same BS1,BS2,BRP,SJW order. It is shown only in the D
                                        // boxes, and no second set of boxes mirrors it.
                                        case Cmd.DBAUDADVCFG:
                                            var arr4 = sValue.Split(',');
                                            txtBS1D.Text = arr4[0];
                                            txtBS2D.Text = arr4[1];
                                            txtBRPD.Text = arr4[2];
                                            txtSJWD.Text = arr4[3];
                                            break;
                                        case Cmd.UART:
                                            // The UART reply has five fields: baud, data bits,
                                            // stop bits, parity and RS type. The parity field is
                                            // trimmed before the prefix match.
                                            var arr5 = sValue.Split(',');
                                            // Each UART combo is looked up by prefix on its own
                                            // field. For example, "115200,8,1,NONE,RS485" selects
                                            // the first cmbBaudRate item that begins with
                                            // "115200".
                                            cmbBaudRate.SelectedIndex = cmbBaudRate.FindString(arr5[0]);
                                            cmbData.SelectedIndex = cmbData.FindString(arr5[1]);
                                            cmbStop.SelectedIndex = cmbStop.FindString(arr5[2]);
                                            cmbCheck.SelectedIndex = cmbCheck.FindString(arr5[3].Trim());
                                            // The fifth field selects the RS type. A reply with
                                            // only four fields throws here, after the first four
                                            // combos have already been changed.
                                            cmbUARTRS.SelectedIndex = cmbUARTRS.FindString(arr5[4]);
                                            break;
                                        // IPADDR has four fields in order: address mode, IP
                                        // address, subnet mask and gateway.
                                        case Cmd.IPADDR:
                                            var arr6 = sValue.Split(',');
                                            // Any mode other than "DHCP" is shown as static. All
                                            // four fields are still required.
                                            if (arr6[0] == "DHCP")
                                            {
                                                cmbIPAddrType.SelectedIndex = 0;
                                            }
                                            else
                                            {
                                                cmbIPAddrType.SelectedIndex = 1;
                                            }
                                            txtStaticIP.Text = arr6[1];
                                            txtSubnetMask.Text = arr6[2];
                                            txtGateWayAddr.Text = arr6[3];
                                            // DevIp keeps the address reported by the device,
                                            // whether it is static or came from DHCP.
                                            DevIp = txtStaticIP.Text;
                                            break;
                                        case Cmd.DNS:
                                            txtDNS.Text = sValue;
                                            break;
                                        case Cmd.TRDIR:
                                            // BOTHWAY is tested first. The direction strings cover
                                            // both the serial and the network variants, and the
                                            // combo order is bidirectional, from-CAN, to-CAN.
                                            if (sValue.Contains("BOTHWAY"))
                                            {
                                                cmbTRDIR.SelectedIndex = 0;
                                            }
                                            else if (sValue.Contains("UART-CAN") || sValue.Contains("NET-CAN"))
                                            {
                                                cmbTRDIR.SelectedIndex = 2;
                                            }
                                            else if (sValue.Contains("CAN-UART") || sValue.Contains("CAN-NET"))
                                            {
                                                cmbTRDIR.SelectedIndex = 1;
                                            }
                                            // If none of the direction tokens appear in the reply,
                                            // cmbTRDIR keeps its current selection.
                                            break;
                                        // TMODE maps five work-mode tokens onto cmbTMODE indexes 0
                                        // to 4. A reply that contains none of them leaves the
                                        // combo as it was.
                                        case Cmd.TMODE:
                                            // These checks use substring matching and the first
                                            // match wins, so the order matters whenever one token
                                            // could contain another.
                                            if (sValue.Contains("TRANS"))
                                            {
                                                cmbTMODE.SelectedIndex = 0;
                                            }
                                            else if (sValue.Contains("TPRTL"))
                                            {
                                                cmbTMODE.SelectedIndex = 1;
                                            }
                                            else if (sValue.Contains("PROTOL"))
                                            {
                                                cmbTMODE.SelectedIndex = 2;
                                            }
                                            else if (sValue.Contains("MODBUS"))
                                            {
                                                cmbTMODE.SelectedIndex = 3;
                                            }
                                            else if (sValue.Contains("USER"))
                                            {
                                                cmbTMODE.SelectedIndex = 4;
                                            }
                                            break;
                                        // MIDFTEN carries two flags, one for cbMSGID and one for
                                        // cbMSG. Both fields must be present, or the second read
                                        // throws.
                                        case Cmd.MIDFTEN:
                                            var arr7 = sValue.Split(',');
                                            // Only an exact "1" counts as enabled.
                                            cbMSGID.Checked = (arr7[0] == "1") ? true : false;
                                            cbMSG.Checked = (arr7[1] == "1") ? true : false;
                                            break;
                                        case Cmd.MARK:
                                            var arr8 = sValue.Split(',');
                                            // The device reports the position as a 0-based index
                                            // but the length as 1-based. A length of 1 maps to
                                            // combo index 0.
                                            cmbMARKlocation.SelectedIndex = int.Parse(arr8[0]);
                                            // For example, "2,3" selects location item 2 and
                                            // length item 2. A reported length of 0 gives -1,
                                            // which clears the length selection instead of
                                            // throwing. int.Parse throws on non-numeric text, and
                                            // setting an index past the end of either combo throws
                                            // too.
                                            cmbMARKLength.SelectedIndex = int.Parse(arr8[1]) - 1;
                                            break;
                                        // MDHASH fills two text boxes from its first two fields.
                                        // Any extra fields are ignored, and a single field throws
                                        // on the second read.
                                        case Cmd.MDHASH:
                                            var arr9 = sValue.Split(',');
                                            txtUDMHT1.Text = arr9[0];
                                            txtUDMHT2.Text = arr9[1];
                                            break;
                                        // PLIDLT selects one of four cmbCANLT entries. A reply
                                        // that contains none of the tokens leaves the combo
                                        // unchanged and queues no further query.
                                        case Cmd.PLIDLT:
                                            // OFF is tested first, because the value is matched by
                                            // substring.
                                            if (sValue.Contains(cOFF))
                                            {
                                                cmbCANLT.SelectedIndex = 0;
                                            }
                                            else if (sValue.Contains("NDTF"))
                                            {
                                                cmbCANLT.SelectedIndex = 1;
                                            }
                                            else if (sValue.Contains("EDTF"))
                                            {
                                                cmbCANLT.SelectedIndex = 2;
                                            }
                                            else if (sValue.Contains("USER"))
                                            {
                                                cmbCANLT.SelectedIndex = 3;
                                                // The USER mode needs its ID list, so a PLIDCFG
                                                // query is queued behind the commands already
                                                // pending.
                                                oc.AddQuery(Cmd.PLIDCFG);
                                            }
                                            break;
                                        case Cmd.PSLEN:
                                            txtPACKLEN.Text = sValue;
                                            break;
                                        // PLIDCFG returns the list of frame-type and ID pairs.
                                        // Within this method it is queried from the USER branch of
                                        // PLIDLT, so its reply arrives after the orders that were
                                        // already waiting.
                                        case Cmd.PLIDCFG:
                                            // The table is cleared even when the reply is "NULL",
                                            // so an empty list shows no rows.
                                            dtFrameListInfo.Rows.Clear();
                                            // Any reply that contains "NULL" anywhere is treated
                                            // as an empty list. The table stays empty and
                                            // RefreshDataTable is not called.
                                            if (!sValue.Contains("NULL"))
                                            {
                                                // Entries are split on "\r" after the "\n"
                                                // characters are removed. Empty pieces are skipped,
                                                // and each entry is "frametype,id".
                                                var arr10 = sValue.Replace("\n", "").Split('\r');
                                                var arrLength10 = arr10.Count();
                                                for (int i = 0; i < arrLength10; i++)
                                                {
                                                    if (!string.IsNullOrEmpty(arr10[i]))
                                                    {
                                                        // Each non-empty entry needs a comma. An entry
                                                        // without one throws when arr11[1] is read, and the
                                                        // rows added before it stay in the table.
                                                        var arr11 = arr10[i].Split(',');
                                                        var strValue = String.Empty;

                                                        // Only "NDTF" is shown as a standard frame. Anything
                                                        // else is shown as extended.
                                                        if (arr11[0] == "NDTF")
                                                        {
                                                            strValue = LanguageManager.Instance.getLocaltionStr("CONVERSION_SET_STANDARD_FRAMES");
                                                        }
                                                        else
                                                        {
                                                            strValue = LanguageManager.Instance.getLocaltionStr("CONVERSION_SET_EXTENDED_FRAMES");
                                                        }

                                                        // Each row holds the localised frame-type text and
                                                        // then the raw ID string, in that column order.
                                                        dtFrameListInfo.Rows.Add(new object[]{
                                            strValue,
                                            arr11[1]
                                        });
                                                    }
                                                }
                                                // RefreshDataTable is called once, after every entry
                                                // of a non-NULL reply has been added, and not once
                                                // per row.
                                                RefreshDataTable();
                                            }
                                            break;
                                        // SOCKA and SOCKB compare the reply to cON exactly.
                                        // Leading or trailing spaces, or different letter case,
                                        // read as off.
                                        case Cmd.SOCKA:
                                            // Only an exact match of the ON constant ticks the
                                            // box.
                                            chbSOCKA.Checked = (sValue == cON) ? true : false;
                                            break;
                                        case Cmd.SOCKB:
                                            chbSOCKB.Checked = (sValue == cON) ? true : false;
                                            break;
                                        // NETPA has three fields in order: the socket A mode, an
                                        // address and a port. Every known mode below reads all
                                        // three, so a known mode with fewer fields throws.
                                        case Cmd.NETPA:
                                            var arr12 = sValue.Split(',');
                                            // Socket A has five modes. "MULT" reuses the UDP
                                            // client radio and picks index 1 of the UDP combo.
                                            // Unknown modes leave the controls unchanged.
                                            switch (arr12[0])
                                            {
                                                case "TCPC":
                                                    rdbtnTcpclient.Checked = true;
                                                    // In the client modes the address is the server to
                                                    // connect to, and the port goes into the remote port
                                                    // box.
                                                    txtServerIp.Text = arr12[1];
                                                    txtRemotPort.Text = arr12[2];
                                                    break;
                                                case "TCPS":
                                                    rdbtnTcpServer.Checked = true;
                                                    txtServerIp.Text = arr12[1];
                                                    // In server modes the second field is the local
                                                    // port, not the remote one.
                                                    txtSockALocalPort.Text = arr12[2];
                                                    break;
                                                case "UDPC":
                                                    rdbtnUdpClient.Checked = true;
                                                    txtServerIp.Text = arr12[1];
                                                    txtRemotPort.Text = arr12[2];
                                                    break;
                                                case "UDPS":
                                                    rdbtnUdpServer.Checked = true;
                                                    txtServerIp.Text = arr12[1];
                                                    txtSockALocalPort.Text = arr12[2];
                                                    break;
                                                // Only multicast sets cmbUDP, to item 1. The TCP and
                                                // plain UDP modes leave cmbUDP as it was.
                                                case "MULT":
                                                    rdbtnUdpClient.Checked = true;
                                                    cmbUDP.SelectedIndex = 1;
                                                    txtServerIp.Text = arr12[1];
                                                    txtRemotPort.Text = arr12[2];
                                                    break;
                                                // An unknown mode reads only arr12[0], and Split
                                                // always returns at least one element, so a
                                                // one-field reply is accepted here without any
                                                // change to the form.
                                                default:
                                                    break;
                                            }
                                            break;
                                        // NETPB handles socket B the same way, using the
                                        // B-suffixed controls. It has no server-mode cases, so a
                                        // TCPS or UDPS reply falls through to default and changes
                                        // nothing.
                                        case Cmd.NETPB:
                                            var arr13 = sValue.Split(',');
                                            // Socket B only has client modes: TCP client, UDP
                                            // client and multicast.
                                            switch (arr13[0])
                                            {
                                                case "TCPC":
                                                    rdbtnTcpclientB.Checked = true;
                                                    txtServerIpB.Text = arr13[1];
                                                    txtRemotPortB.Text = arr13[2];
                                                    break;
                                                case "UDPC":
                                                    rdbtnUdpClientB.Checked = true;
                                                    txtServerIpB.Text = arr13[1];
                                                    txtRemotPortB.Text = arr13[2];
                                                    break;
                                                case "MULT":
                                                    rdbtnUdpClientB.Checked = true;
                                                    cmbUDPB.SelectedIndex = 1;
                                                    txtServerIpB.Text = arr13[1];
                                                    txtRemotPortB.Text = arr13[2];
                                                    break;
                                                default:
                                                    break;
                                            }
                                            break;
                                        // SOCKAPT must have two fields. A single value throws when
                                        // arr14[1] is read, after txtRemotPort has already been
                                        // written.
                                        case Cmd.SOCKAPT:
                                            var arr14 = sValue.Split(',');
                                            // The SOCKAPT reply is "remote,local". It overwrites
                                            // the ports set from the NETPA reply, whichever of the
                                            // two is handled last.
                                            txtRemotPort.Text = arr14[0];
                                            txtSockALocalPort.Text = arr14[1];
                                            break;
                                        // SOCKBPT is the only reply in this method that writes
                                        // txtSockBLocalPort. Socket B's NETPB reply sets only the
                                        // remote port.
                                        case Cmd.SOCKBPT:
                                            var arr15 = sValue.Split(',');
                                            txtRemotPortB.Text = arr15[0];
                                            txtSockBLocalPort.Text = arr15[1];
                                            break;
                                        case Cmd.SOCKAOTEN:
                                            // Only an exact OFF maps to index 0. Any other value,
                                            // including text the device did not expect, shows as
                                            // enabled.
                                            if (sValue == cOFF)
                                            {
                                                cmbShortLink.SelectedIndex = 0;
                                            }
                                            else
                                            {
                                                cmbShortLink.SelectedIndex = 1;
                                            }
                                            break;
                                        // Socket B's short-connection setting uses the same rule:
                                        // only an exact OFF maps to index 0.
                                        case Cmd.SOCKBOTEN:
                                            if (sValue == cOFF)
                                            {
                                                cmbShortLinkB.SelectedIndex = 0;
                                            }
                                            else
                                            {
                                                cmbShortLinkB.SelectedIndex = 1;
                                            }
                                            break;
                                        // The short-connection times for both sockets are copied
                                        // as text. They are not parsed as numbers here, so
                                        // non-numeric text is shown as it is.
                                        case Cmd.SOCKAOTTM:
                                            txtTCshtime.Text = sValue;
                                            break;
                                        case Cmd.SOCKBOTTM:
                                            txtTCshtimeB.Text = sValue;
                                            break;
                                        // UDPIPEN and UDPIPENB use the same exact-OFF test: index
                                        // 0 for OFF and index 1 for any other text.
                                        case Cmd.UDPIPEN:
                                            if (sValue == cOFF)
                                            {
                                                cmbUdpdatafrom.SelectedIndex = 0;
                                            }
                                            else
                                            {
                                                cmbUdpdatafrom.SelectedIndex = 1;
                                            }
                                            break;
                                        case Cmd.UDPIPENB:
                                            if (sValue == cOFF)
                                            {
                                                cmbUdpdatafromB.SelectedIndex = 0;
                                            }
                                            else
                                            {
                                                cmbUdpdatafromB.SelectedIndex = 1;
                                            }
                                            break;
                                        case Cmd.SOCKASL:
                                            txtTCnumber.Text = sValue;
                                            break;
                                        case Cmd.SOCKASLTP:
                                            // Values other than KEEP or KICK leave the current
                                            // selection unchanged.
                                            if (sValue == "KEEP")
                                            {
                                                cmbKickKeep.SelectedIndex = 0;
                                            }
                                            else if (sValue == "KICK")
                                            {
                                                cmbKickKeep.SelectedIndex = 1;
                                            }
                                            break;
                                        case Cmd.TCRCTIM:
                                            txtRCTIM.Text = sValue;
                                            break;
                                        case Cmd.DETEN:
                                            // The heartbeat mode is only queried when heartbeat is
                                            // ON. When it is OFF, cmbHeartbeatEn keeps its
                                            // previous selection.
                                            if (sValue == cON)
                                            {
                                                // AddQuery appends DETMOD to the pending list. Its
                                                // reply is handled after the orders that were
                                                // already queued, not directly after this one.
                                                oc.AddQuery(Cmd.DETMOD);
                                            }
                                            break;
                                        // DETMOD recognises four exact values. Anything else,
                                        // including values with different letter case, leaves
                                        // cmbHeartbeatEn unchanged.
                                        case Cmd.DETMOD:
                                            if (sValue == cOFF)
                                            {
                                                cmbHeartbeatEn.SelectedIndex = 0;
                                            }
                                            else if (sValue == "NET")
                                            {
                                                cmbHeartbeatEn.SelectedIndex = 1;
                                            }
                                            else if (sValue == "UART")
                                            {
                                                cmbHeartbeatEn.SelectedIndex = 2;
                                            }
                                            else if (sValue == "CAN")
                                            {
                                                cmbHeartbeatEn.SelectedIndex = 3;
                                            }
                                            break;
                                        case Cmd.DETIM:
                                            // The one interval value feeds both the network and
                                            // the CAN heartbeat boxes.
                                            txtHeartbeatTime.Text = sValue;
                                            txtHeartbeatCAN.Text = sValue;
                                            break;
                                        case Cmd.DETDT:
                                            // DicHeartDt slot 0 holds the DETDT payload and slot 1
                                            // holds DETDT1. They are updated in place, so
                                            // repeating a query does not throw on a duplicate key.
                                            if (DicHeartDt.ContainsKey(0))
                                            {
                                                DicHeartDt[0] = sValue;
                                            }
                                            else
                                            {
                                                DicHeartDt.Add(0, sValue);
                                            }
                                            // Only slot 0's payload is shown in txtHeartbeatData.
                                            // DETDT1 updates the dictionary but does not touch any
                                            // text box.
                                            txtHeartbeatData.Text = sValue;
                                            break;
                                        case Cmd.DETDT1:
                                            if (DicHeartDt.ContainsKey(1))
                                            {
                                                DicHeartDt[1] = sValue;
                                            }
                                            else
                                            {
                                                DicHeartDt.Add(1, sValue);
                                            }
                                            break;
                                        case Cmd.DETCAN:
                                            // The CAN heartbeat is a hex string of at least 26
                                            // characters: 2 for a flag byte, 8 for the ID and 16
                                            // for the data. A shorter reply throws an exception.
                                            var by = Convert.ToByte(sValue.Substring(0, 2), 16);
                                            // Bit 7 of the flag byte marks an extended frame and
                                            // bit 6 marks a remote frame. For example, "C0" sets
                                            // both, and "00" means a standard data frame.
                                            if (publicFun.GetBitValue(by, 7) == 1)
                                            {
                                                cmbHeartFrame.SelectedIndex = 1;       //扩展帧
                                            }
                                            else
                                            {
                                                cmbHeartFrame.SelectedIndex = 0;       //标准帧
                                            }
                                            if (publicFun.GetBitValue(by, 6) == 1)
                                            {
                                                cmbHeartFrameType.SelectedIndex = 1;       //远程帧
                                            }
                                            else
                                            {
                                                cmbHeartFrameType.SelectedIndex = 0;       //数据帧
                                            }
                                            // Characters 2 to 9 are shown as the ID and characters
                                            // 10 to 25 as the data. Anything after index 25 is
                                            // ignored, and the hex text is not checked beyond the
                                            // flag byte.
                                            txtHeartFrameID.Text = sValue.Substring(2, 8);
                                            txtHeartFrameData.Text = sValue.Substring(10, 16);
                                            break;
                                        // REGEN maps OFF, MAC and USR to indexes 0 to 2 by exact
                                        // comparison. Any other value leaves cmbRegisterEn
                                        // unchanged.
                                        case Cmd.REGEN:
                                            if (sValue == cOFF)
                                            {
                                                cmbRegisterEn.SelectedIndex = 0;
                                            }
                                            else if (sValue == "MAC")
                                            {
                                                cmbRegisterEn.SelectedIndex = 1;
                                            }
                                            else if (sValue == "USR")
                                            {
                                                cmbRegisterEn.SelectedIndex = 2;
                                            }
                                            break;
                                        // REGM uses the same exact-match pattern, mapping FIRST,
                                        // EVERY and ALL to cmbRegisterSend indexes 0 to 2.
                                        case Cmd.REGM:
                                            if (sValue == "FIRST")
                                            {
                                                cmbRegisterSend.SelectedIndex = 0;
                                            }
                                            else if (sValue == "EVERY")
                                            {
                                                cmbRegisterSend.SelectedIndex = 1;
                                            }
                                            else if (sValue == "ALL")
                                            {
                                                cmbRegisterSend.SelectedIndex = 2;
                                            }
                                            break;
                                        case Cmd.REGDT:
                                            // Registration data follows the same two-slot scheme
                                            // as the heartbeat data.
                                            if (DicRegistDt.ContainsKey(0))
                                            {
                                                DicRegistDt[0] = sValue;
                                            }
                                            else
                                            {
                                                DicRegistDt.Add(0, sValue);
                                            }
                                            // As with the heartbeat data, only slot 0 of the
                                            // registration data is shown. REGDT1 only updates the
                                            // dictionary.
                                            txtRegisterDt.Text = sValue;
                                            break;
                                        case Cmd.REGDT1:
                                            if (DicRegistDt.ContainsKey(1))
                                            {
                                                DicRegistDt[1] = sValue;
                                            }
                                            else
                                            {
                                                DicRegistDt.Add(1, sValue);
                                            }
                                            break;
                                        // CANWKMOD uses substring checks. If none of the three
                                        // tokens appears, no work-mode radio changes.
                                        case Cmd.CANWKMOD:
                                            if (sValue.Contains("NORMAL"))
                                            {
                                                rbNormal.Checked = true;
                                            }
                                            else if (sValue.Contains("SILENT"))
                                            {
                                                rbListen.Checked = true;
                                            }
                                            else if (sValue.Contains("LOOPBACK"))
                                            {
                                                rbLoop.Checked = true;
                                            }
                                            break;
                                        // CANPACLEN needs two fields in order: the packing length
                                        // and then the packing time.
                                        case Cmd.CANPACLEN:
                                            var arr16 = sValue.Split(',');
                                            txtPackLenth.Text = arr16[0];
                                            txtPackTime.Text = arr16[1];
                                            break;
                                        case Cmd.CANPACPLEN:
                                            // This is a substring check, so any value that
                                            // contains OFF selects rbN.
                                            if (sValue.Contains(cOFF))
                                            {
                                                rbN.Checked = true;
                                            }
                                            else
                                            {
                                                rbY.Checked = true;
                                            }
                                            break;
                                        case Cmd.TDTIM:
                                            txtRSTIM.Text = sValue;
                                            break;
                                        // NOTEN fields go to the controls in reverse order: field
                                        // 0 goes to txtsearhport and field 1 to txtKeyWord. The
                                        // second field is read first, so a one-field reply throws
                                        // before either box changes.
                                        case Cmd.NOTEN:
                                            var arr17 = sValue.Split(',');
                                            txtKeyWord.Text = arr17[1];
                                            txtsearhport.Text = arr17[0];
                                            break;
                                        case Cmd.ETHPRTMD:
                                            // Any value other than "NET" selects the serial
                                            // interface.
                                            if (sValue == "NET")
                                            {
                                                rbNet.Checked = true;
                                            }
                                            else
                                            {
                                                rbSerial.Checked = true;
                                            }
                                            break;
                                        case Cmd.ETHUT:
                                            // The data-source reply is only applied while the
                                            // network interface is selected, so ETHPRTMD has to be
                                            // handled first.
                                            if (rbNet.Checked)
                                            {
                                                // Only an exact C2N or U2N updates the data-source
                                                // radios, and each branch sets both radios
                                                // explicitly. Any other value leaves both as they
                                                // were.
                                                if (sValue == "C2N")
                                                {
                                                    rbCan2Net.Checked = true;
                                                    rbUart2Net.Checked = false;
                                                }
                                                else if (sValue == "U2N")
                                                {
                                                    rbCan2Net.Checked = false;
                                                    rbUart2Net.Checked = true;
                                                }
                                            }
                                            break;
                                        // MBSEN checks the on radio only for an exact cON. Any
                                        // other text, including an unexpected reply, checks the
                                        // off radio.
                                        case Cmd.MBSEN:
                                            if (sValue == cON)
                                            {
                                                rbMDBSENON.Checked = true;
                                            }
                                            else
                                            {
                                                rbMDBSENOFF.Checked = true;
                                            }
                                            break;
                                        case Cmd.MBSMOD:
                                            // How the Modbus mode is read depends on the interface
                                            // and socket radios set by earlier replies. A value
                                            // that does not fit the current combination leaves the
                                            // combo unchanged.
                                            if (rbSerial.Checked)
                                            {
                                                if (sValue == "RTUM")
                                                {
                                                    cmbMDBSMOD.SelectedIndex = 0;
                                                }
                                                else if (sValue == "RTUS")
                                                {
                                                    cmbMDBSMOD.SelectedIndex = 1;
                                                }
                                            }
                                            else if (rbNet.Checked)
                                            {
                                                // In network mode only the TCP client and TCP server
                                                // socket states are considered. With a UDP socket
                                                // mode selected, no value changes cmbMDBSMOD.
                                                if (rdbtnTcpclient.Checked)
                                                {
                                                    if (sValue == "TCPM")
                                                    {
                                                        cmbMDBSMOD.SelectedIndex = 0;
                                                    }
                                                }
                                                else if (rdbtnTcpServer.Checked)
                                                {
                                                    if (sValue == "TCPS")
                                                    {
                                                        cmbMDBSMOD.SelectedIndex = 0;
                                                    }
                                                }
                                            }
                                            break;
                                        case Cmd.MBSRPTCNT:
                                            // A short reply of one to three characters is a report
                                            // count. Longer replies are pages of rows, which
                                            // relies on a data page always being four or more
                                            // characters long.
                                            if (sValue.Length < 4)
                                            {
                                                // SendreportCount is stored before any pages are
                                                // requested. int.Parse throws on non-numeric text,
                                                // and a count of 0 queues no page queries.
                                                SendreportCount = int.Parse(sValue);
                                                if (SendreportCount > 0)
                                                {
                                                    // The count is rounded up to pages of 10. For
                                                    // example, 23 reports give 3 pages, queried as
                                                    // "1,10", "2,10" and "3,10".
                                                    int totalPages = SendreportCount / 10;
                                                    if (SendreportCount % 10 != 0)//求页数并循环查一遍
                                                    {
                                                        totalPages++;
                                                    }
                                                    // The page queries are appended to the pending list,
                                                    // so they are sent one at a time after the commands
                                                    // already waiting. Their replies come back to this
                                                    // same case as long replies.
                                                    for (int j = 1; j < totalPages + 1; j++)
                                                    {
                                                        oc.AddQuerywithParam(Cmd.MBSRPTCNT, $"{j},10");
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Each page row is one comma-separated line. Lines
                                                // without a comma, such as blank ones, are skipped.
                                                string[] sValueArr = sValue.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                                                if (sValueArr.Count() > 0)
                                                {
                                                    for (int i = 0; i < sValueArr.Count(); i++)
                                                    {
                                                        if (sValueArr[i].Contains(","))
                                                        {
                                                            // Each row needs eleven fields, indexes 0 to 10. A
                                                            // shorter line throws partway through, after NewRow
                                                            // but before Rows.Add, so that row is never added.
                                                            string[] sValueArr1 = sValueArr[i].Split(',');
                                                            var tempRow = SendmasterTable.NewRow();
                                                            tempRow["ReportId"] = sValueArr1[0];
                                                            tempRow["SlaveAddr"] = sValueArr1[1];
                                                            tempRow["ReportName"] = sValueArr1[2];
                                                            // The frame type maps to combo item 0 for "NDTF" and
                                                            // 1 for anything else. The row stores the item's
                                                            // display text, not the raw code.
                                                            int temp = int.Parse(sValueArr1[3] == "NDTF" ? "0" : "1");
                                                            string tempStr =
                                                                ((DataGridViewComboBoxColumn)SendmasterDataGridView.Columns["FrameType"]).Items[temp]
                                                                    .ToString();
                                                            tempRow["FrameType"] = tempStr;

                                                            tempRow["FrameId"] = sValueArr1[4];

                                                            // The remote-frame and send-rule fields are used
                                                            // directly as indexes into the column items, so a
                                                            // code outside the item list throws.
                                                            temp = int.Parse(sValueArr1[5]);
                                                            tempStr =
                                                                ((DataGridViewComboBoxColumn)SendmasterDataGridView.Columns["IsRemoteFrame"]).Items[temp]
                                                                    .ToString();
                                                            tempRow["IsRemoteFrame"] = tempStr;

                                                            tempRow["DataLenth"] = sValueArr1[6];

                                                            temp = int.Parse(sValueArr1[7]);
                                                            tempStr =
                                                                ((DataGridViewComboBoxColumn)SendmasterDataGridView.Columns["SendRule"]).Items[temp]
                                                                    .ToString();
                                                            tempRow["SendRule"] = tempStr;

                                                            // The trigger frame type below uses the same rule as
                                                            // FrameType: item 0 for "NDTF" and item 1 for any
                                                            // other code.
                                                            tempRow["TriggerFrameId"] = sValueArr1[8];

                                                            temp = int.Parse(sValueArr1[9] == "NDTF" ? "0" : "1");
                                                            tempStr =
                                                                ((DataGridViewComboBoxColumn)SendmasterDataGridView.Columns["TriggerFrameType"]).Items[temp]
                                                                    .ToString();
                                                            tempRow["TriggerFrameType"] = tempStr;

                                                            tempRow["Time"] = sValueArr1[10];

                                                            // Rows are appended, not replaced, so each page adds
                                                            // to the rows from earlier pages. This case never
                                                            // clears SendmasterTable before loading.
                                                            SendmasterTable.Rows.Add(tempRow);
                                                        }
                                                    }

                                                    // AcceptChanges runs after every page, so rows
                                                    // loaded from the device do not count as pending
                                                    // edits.
                                                    SendmasterTable.AcceptChanges();
                                                    // After every page the grid goes back to its first
                                                    // row, so the detail view keeps showing that row's
                                                    // data however many pages arrive.
                                                    if (SendmasterTable.Rows.Count > 0)
                                                    {
                                                        // Selecting the first row and raising
                                                        // SelectionChanged by hand refreshes the detail view
                                                        // for that report.
                                                        SendmasterDataGridView.CurrentCell = SendmasterDataGridView.Rows[0].Cells[1];
                                                        SendmasterDataGridView_SelectionChanged(SendmasterDataGridView, EventArgs.Empty);
                                                    }
                                                }
                                            }
                                            break;
                                        case Cmd.MBSVAR:
                                            // Variable counts are told apart from data pages by a
                                            // length below 3, not 4, so only counts up to 99 are
                                            // recognised.
                                            if (sValue.Length < 3)
                                            {
                                                // For example, a count of "15" gives 2 pages,
                                                // queried as MBSVAR "1,10" and "2,10". A count of
                                                // "10" gives exactly 1 page.
                                                SendvarCount = int.Parse(sValue);
                                                if (SendvarCount > 0)
                                                {
                                                    int totalPages = SendvarCount / 10;
                                                    if (SendvarCount % 10 != 0)//求页数并循环查一遍
                                                    {
                                                        totalPages++;
                                                    }
                                                    for (int j = 1; j < totalPages + 1; j++)
                                                    {
                                                        oc.AddQuerywithParam(Cmd.MBSVAR, $"{j},10");
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                string[] sValueArr = sValue.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                                                if (sValueArr.Count() > 0)
                                                {
                                                    for (int i = 0; i < sValueArr.Count(); i++)
                                                    {
                                                        if (sValueArr[i].Contains(","))
                                                        {
                                                            // Each variable row needs eight fields, indexes 0 to
                                                            // 7, and the three code fields must parse as
                                                            // integers.
                                                            string[] sValueArr1 = sValueArr[i].Split(',');
                                                            var tempRow = SenddetailTable.NewRow();
                                                            tempRow["ReportId"] = sValueArr1[0];
                                                            tempRow["VarId"] = sValueArr1[1];
                                                            tempRow["VarName"] = sValueArr1[2];

                                                            int temp = int.Parse(sValueArr1[3]);
                                                            DataGridViewComboBoxColumn boxColumn = (DataGridViewComboBoxColumn)SenddetailDataGridView.Columns["DataSize"];
                                                            string tempStr;
                                                            // The device size codes 0 to 2 map straight to
                                                            // items. Code 4 maps to item 3, and 3 or anything
                                                            // above 4 maps to item 4.
                                                            if (temp < 3)
                                                            {
                                                                // For example, code 1 shows item 1, code 4 shows
                                                                // item 3, and code 3 or 5 shows item 4.
                                                                tempStr = boxColumn.Items[temp].ToString();
                                                            }
                                                            else if (temp == 4)
                                                            {
                                                                tempStr = boxColumn.Items[3].ToString();
                                                            }
                                                            else
                                                            {
                                                                tempStr = boxColumn.Items[4].ToString();
                                                            }
                                                            tempRow["DataSize"] = tempStr;

                                                            tempRow["Offset"] = sValueArr1[4];

                                                            temp = int.Parse(sValueArr1[5]);
                                                            DataGridViewComboBoxColumn boxColumn1 = (DataGridViewComboBoxColumn)SenddetailDataGridView.Columns["RegisterType"];
                                                            // Register codes below 3 all show item 0, and higher
                                                            // codes are shifted down by 3. For example, code 4
                                                            // shows item 1.
                                                            if (temp < 3)
                                                            {
                                                                tempStr = boxColumn1.Items[0].ToString();
                                                            }
                                                            else
                                                            {
                                                                // Code 3 also shows item 0, because 3 minus 3 is 0,
                                                                // the same item used for codes below 3.
                                                                tempStr = boxColumn1.Items[temp - 3].ToString();
                                                            }
                                                            tempRow["RegisterType"] = tempStr;
                                                            tempRow["RegisterAddr"] = sValueArr1[6];

                                                            temp = int.Parse(sValueArr1[7]);
                                                            DataGridViewComboBoxColumn boxColumn2 = (DataGridViewComboBoxColumn)SenddetailDataGridView.Columns["ByteOrder"];
                                                            // The byte-order code is used directly as an item
                                                            // index.
                                                            tempStr = boxColumn2.Items[temp].ToString();
                                                            tempRow["ByteOrder"] = tempStr;

                                                            SenddetailTable.Rows.Add(tempRow);
                                                        }
                                                    }

                                                    // Unlike the master tables, the detail table gets no
                                                    // row selection and no SelectionChanged call after
                                                    // it is loaded.
                                                    SenddetailTable.AcceptChanges();
                                                }
                                            }
                                            break;
                                        // MBMRPTCNT pages the receive-side report table the same
                                        // way MBSRPTCNT pages the send side. It uses
                                        // RcvreportCount and the same four-character threshold.
                                        case Cmd.MBMRPTCNT:
                                            if (sValue.Length < 4)
                                            {
                                                RcvreportCount = int.Parse(sValue);
                                                if (RcvreportCount > 0)
                                                {
                                                    int totalPages = RcvreportCount / 10;
                                                    if (RcvreportCount % 10 != 0)//求页数并循环查一遍
                                                    {
                                                        totalPages++;
                                                    }
                                                    for (int j = 1; j < totalPages + 1; j++)
                                                    {
                                                        oc.AddQuerywithParam(Cmd.MBMRPTCNT, $"{j},10");
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                string[] sValueArr = sValue.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                                                if (sValueArr.Count() > 0)
                                                {
                                                    for (int i = 0; i < sValueArr.Count(); i++)
                                                    {
                                                        if (sValueArr[i].Contains(","))
                                                        {
                                                            // Each receive master row needs five fields in
                                                            // order: report ID, report name, frame ID, frame
                                                            // type and slave address.
                                                            string[] sValueArr1 = sValueArr[i].Split(',');
                                                            var tempRow = RcvmasterTable.NewRow();
                                                            tempRow["ReportId"] = sValueArr1[0];
                                                            tempRow["ReportName"] = sValueArr1[1];
                                                            tempRow["FrameId"] = sValueArr1[2];
                                                            int temp = int.Parse(sValueArr1[3] == "NDTF" ? "0" : "1");
                                                            // The receive rows borrow their item texts from the
                                                            // send grid's columns, so the two grids must list
                                                            // the same items in the same order.
                                                            string tempStr =
                                                                ((DataGridViewComboBoxColumn)SendmasterDataGridView.Columns["FrameType"]).Items[temp]
                                                                    .ToString();
                                                            tempRow["FrameType"] = tempStr;
                                                            tempRow["SlaveAddr"] = sValueArr1[4];
                                                            RcvmasterTable.Rows.Add(tempRow);
                                                        }
                                                    }

                                                    RcvmasterTable.AcceptChanges();
                                                    if (RcvmasterTable.Rows.Count > 0)
                                                    {
                                                        RcvmasterDataGridView.CurrentCell = RcvmasterDataGridView.Rows[0].Cells[1];
                                                        RcvmasterDataGridView_SelectionChanged(RcvmasterDataGridView, EventArgs.Empty);
                                                    }
                                                }
                                            }
                                            break;
                                        // MBMVAR loads the receive-side variables the same way
                                        // MBSVAR loads the send side, with the same
                                        // three-character threshold and pages of 10.
                                        case Cmd.MBMVAR:
                                            if (sValue.Length < 3)
                                            {
                                                RcvvarCount = int.Parse(sValue);
                                                if (RcvvarCount > 0)
                                                {
                                                    int totalPages = RcvvarCount / 10;
                                                    if (RcvvarCount % 10 != 0)//求页数并循环查一遍
                                                    {
                                                        totalPages++;
                                                    }
                                                    for (int j = 1; j < totalPages + 1; j++)
                                                    {
                                                        oc.AddQuerywithParam(Cmd.MBMVAR, $"{j},10");
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                string[] sValueArr = sValue.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                                                if (sValueArr.Count() > 0)
                                                {
                                                    for (int i = 0; i < sValueArr.Count(); i++)
                                                    {
                                                        if (sValueArr[i].Contains(","))
                                                        {
                                                            // Each receive variable row needs seven fields,
                                                            // indexes 0 to 6. The DataSize and RegisterType
                                                            // codes are mapped the same way as on the send side.
                                                            string[] sValueArr1 = sValueArr[i].Split(',');
                                                            var tempRow = RcvdetailTable.NewRow();
                                                            tempRow["ReportId"] = sValueArr1[0];
                                                            tempRow["VarId"] = sValueArr1[1];
                                                            tempRow["VarName"] = sValueArr1[2];

                                                            int temp = int.Parse(sValueArr1[3]);
                                                            string tempStr;
                                                            // This reuses the send detail grid's DataSize and
                                                            // RegisterType items. Receive rows carry no
                                                            // byte-order field.
                                                            DataGridViewComboBoxColumn boxColumn = (DataGridViewComboBoxColumn)SenddetailDataGridView.Columns["DataSize"];      
                                                            if (temp < 3)
                                                            {
                                                                tempStr = boxColumn.Items[temp].ToString();
                                                            }
                                                            else if (temp == 4)
                                                            {
                                                                tempStr = boxColumn.Items[3].ToString();
                                                            }
                                                            else
                                                            {
                                                                tempStr = boxColumn.Items[4].ToString();
                                                            }
                                                            tempRow["DataSize"] = tempStr;

                                                            tempRow["Offset"] = sValueArr1[4];

                                                            temp = int.Parse(sValueArr1[5]);
                                                            DataGridViewComboBoxColumn boxColumn1 = (DataGridViewComboBoxColumn)SenddetailDataGridView.Columns["RegisterType"];
                                                            if (temp < 3)
                                                            {
                                                                tempStr = boxColumn1.Items[0].ToString();
                                                            }
                                                            else
                                                            {
                                                                tempStr = boxColumn1.Items[temp - 3].ToString();
                                                            }
                                                            tempRow["RegisterType"] = tempStr;
                                                            tempRow["RegisterAddr"] = sValueArr1[6];
                                                            RcvdetailTable.Rows.Add(tempRow);
                                                        }
                                                    }

                                                    RcvdetailTable.AcceptChanges();
                                                }
                                            }
                                            break;
                                        // Commands that have no case here, such as SAVE, change no
                                        // controls. They only reach the removal and timer call
                                        // below.
                                        default:
                                            break;

                                    }
                                    // The order is removed only after the form has been updated,
                                    // and the timer tick then sends the next queued command.
                                    OrderCmd.lisSendOrders.Remove(qTemp);
                                    // Passing null for the sender and event arguments runs the
                                    // timer handler directly, so the next command is handled at
                                    // once instead of waiting for the timer to fire.
                                    tmrSendTimer_Tick(null, null);
                                }));
                            // This break is reached as soon as BeginInvoke has queued the
                            // callback. PerformParseOrder therefore returns before the form is
                            // updated and before the order is removed from the queue.
                            break;
                        case orderStatus.ConError:
                            // A connection error drops every pending order and does not kick the
                            // timer, so nothing more is sent until new orders are queued.
                            OrderCmd.lisSendOrders.Clear();
                            break;
                        case orderStatus.Parse2Error:
                            // A reply that fails to parse, or a busy device, skips only this
                            // command and moves on to the next one.
                            OrderCmd.lisSendOrders.Remove(qTemp);
                            tmrSendTimer_Tick(null, null);
                            break;
                        // Busy is handled the same way as Parse2Error: the command is dropped and
                        // not retried.
                        case orderStatus.Busy:
                            OrderCmd.lisSendOrders.Remove(qTemp);
                            tmrSendTimer_Tick(null, null);
                            break;
                    }
                    break;
                case orderType.Save:
                    // Save replies are classified separately and never change the form.
                    qTemp.orderstatus = oc.GetSaveOrder(sRcv, qTemp.ordercmd.ToString());
                    // The same four statuses are handled as for queries. Any other status leaves
                    // the save order at the head of the queue.
                    switch (qTemp.orderstatus)
                    {
                        // A successful save changes no control. The form keeps showing the values
                        // the user entered, and only the cache below is brought up to date.
                        case orderStatus.Right:
                          
                            // After a save succeeds, the cached query value is replaced with the
                            // text that was sent, so later comparisons reflect what the device now
                            // holds. For example, "AT+VER=1\r\n" becomes "1". There is nothing to
                            // update if the command was never queried.
                            var tempPar = publicFun.lisqueryParams.Find(tx => tx.cmd == qTemp.ordercmd);
                            if (tempPar != null)
                            {
                                // Only the exact "AT+CMD=" prefix and the line breaks are removed,
                                // so the cached value is the whole sent parameter string. For a
                                // multi-field setting that includes its commas, for example
                                // "115200,8,1,NONE,RS485".
                                tempPar.param = qTemp.SentText.Replace("AT+" + qTemp.ordercmd.ToString() + "=", "").Replace("\r\n", "");
                            }

                            OrderCmd.lisSendOrders.Remove(qTemp);
                            tmrSendTimer_Tick(null, null);
                            break;
                        // As with queries, a connection error empties the whole queue and does not
                        // call the timer handler, so the remaining saves are not sent.
                        case orderStatus.ConError:
                            OrderCmd.lisSendOrders.Clear();
                            break;
                        case orderStatus.Parse2Error:
                            OrderCmd.lisSendOrders.Remove(qTemp);
                            tmrSendTimer_Tick(null, null);
                            break;
                        case orderStatus.Busy:
                            OrderCmd.lisSendOrders.Remove(qTemp);
                            tmrSendTimer_Tick(null, null);
                            break;
                    }
                    break;
            }
        }
    }
}
