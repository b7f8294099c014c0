/*
 * Reads the selected converter's full configuration over UDP and mirrors it into the panel's
 * controls. NetQuery binds udpSocketDeviceManager to CurrentDev and then runs a fixed chain of
 * steps. In each step, oc.NetQuery builds the request, SendWaitRecv sends it and waits, and
 * oc.ParseQueryRcvData turns the reply into a NetRcv whose status picks one of three paths. A
 * successful reply updates controls, the DicHeartDt and DicRegistDt dictionaries, DevIp or the
 * four report tables, and is appended as a QueryParam record to publicFun.lisqueryParams. Several
 * steps read radios set by earlier ones, and queryFlag is cleared when the chain finishes, on an
 * unexpected status, or on an exception.
 */
using Localization;
using ContentCore.Models;
using ContentCore.Util;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Timers.Timer;
using System.Net.Sockets;
using System.Net;

namespace CAN518
{
    public partial class CAN518Panel : ContentCore.BaseContent
    {

        /// <summary>
        /// Reads every setting from the device in one fixed sequence of UDP queries and fills the
        /// form. Each step has three outcomes. CommonRcv fills the controls and appends the reply
        /// to publicFun.lisqueryParams. Error calls TimeoutHint and stops the sequence. Any other
        /// status clears queryFlag and stops. Later steps read controls set by earlier ones, so the
        /// order is part of the behaviour.
        /// </summary>
        private async void NetQuery()
        {
            // Nothing is sent without a selected device.
            if (!CheckDevNotNull()) return;
            // One try block covers the whole chain. An exception in any step abandons every later
            // step, and controls already filled keep their new values. Unlike the Error branch,
            // the catch path does not call TimeoutHint.
            try
            {
                // The connector is rebound to the current device on every call. An unparsable
                // LocalIP or IP makes Parse throw into the catch.
                udpSocketDeviceManager.InitConnector(System.Net.IPAddress.Parse(CurrentDev.LocalIP), LocalPort, System.Net.IPAddress.Parse(CurrentDev.IP), CurrentDev.DevPort);
                // Every query below uses the same 6-second timeout and the same count argument,
                // awaited one at a time. Replies are therefore matched to queries in this
                // sequence.
                var task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.QueryVersion), TimeSpan.FromSeconds(6), 3);
                {
                    // The reply is parsed against the command just sent. Only CommonRcv carries
                    // usable paramData.
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.QueryVersion);
                    // The record is built before the status is known but is appended only on
                    // success. Its cmd is the tag the reply is stored under. Later steps show that
                    // this tag need not be the command that was sent.
                    QueryParam qp = new QueryParam() { cmd = Cmd.QueryVersion };
                    // This three-way check is repeated in every step below. CommonRcv fills
                    // controls and records the reply, Error calls TimeoutHint and returns, and any
                    // other status clears queryFlag and returns.
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        // Both work-mode radios are disabled first, and only the product match
                        // below re-enables them. A version string matching neither product leaves
                        // both disabled.
                        rbNet.Enabled = false;
                        // Disabling both radios here means a failed version step leaves them as
                        // they were, while a successful but unrecognised reply leaves them both
                        // disabled.
                        rbSerial.Enabled = false;
                        // The raw reply is shown before any product match. An unrecognised product
                        // still displays its version text even though the type label below is not
                        // updated.
                        txtProductVer.Text = netRcv.paramData;
                        // These literals use non-breaking spaces (U+00A0). A version string
                        // reported with ordinary spaces does not match this branch.
                        if (netRcv.paramData.Contains("CAN115") || netRcv.paramData.Contains("CAN\u00A0FD\u00A0TO\u00A0ETH"))
                        {
                            // The label comes from the localization table by key. When neither
                            // product branch matches, txtProductType keeps whatever text it held
                            // before this query.
                            txtProductType.Text = Localization.LanguageManager.Instance.getLocaltionStr("txtProductTypeCan115");
                            // Only the net radio is re-enabled for this product, so rbSerial stays
                            // disabled even if the later work-mode reply checks it.
                            rbNet.Enabled = true;
                            // This product only offers net mode, so it is forced on here. The
                            // later work-mode query may still check rbSerial.
                            rbNet.Checked = true;
                        }
                        else if (netRcv.paramData.Contains("CAN FD ETH RS232/RS485 Converter"))
                        {
                            // The second product branch uses ordinary spaces in its literal. It
                            // matches only when the reply contains that exact phrase with the same
                            // casing.
                            txtProductType.Text = Localization.LanguageManager.Instance.getLocaltionStr("txtProductTypeCan518");
                            // Both modes are offered for this product, so both radios are
                            // re-enabled. Their checked state is left for the work-mode query to
                            // decide.
                            rbSerial.Enabled = true;
                            // Neither radio is checked here. The selection is decided later by the
                            // Query_WorkMode step.
                            rbNet.Enabled = true;
                        }
                        // Each successful reply is appended to the shared list in query order.
                        // Nothing here clears that list.
                        qp.param = netRcv.paramData;
                        // Records are kept in the order the replies arrive. A reader of
                        // publicFun.lisqueryParams can therefore rely on the version record coming
                        // first when this step succeeds.
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
                    {
                        // On Error the sequence stops. Controls filled by earlier steps keep their
                        // new values.
                        TimeoutHint();
                        // On this path the method itself does not clear queryFlag. Only the
                        // other-status branch and the catch do that here.
                        return;
                    }
                    else
                    {
                        // Any status other than success or Error stops the sequence and releases
                        // queryFlag.
                        queryFlag = false;
                        // The return ends the whole chain. None of the later queries are sent.
                        return;
                    }
                }


                // The same task variable is reused for every step. Each await finishes before the
                // next request is built, so at most one query of this chain is outstanding.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.Query_Firmware), TimeSpan.FromSeconds(6), 3);
                {
                    // The reply is parsed against Query_Firmware, the command just sent, which
                    // keeps request and parser in step.
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.Query_Firmware);
                    // The firmware record is tagged with the command itself, as the version, MAC
                    // and SN records are.
                    QueryParam qp = new QueryParam() { cmd = Cmd.Query_Firmware };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        // The firmware text is shown exactly as the device reports it, with no
                        // parsing.
                        txtFwVer.Text = netRcv.paramData;
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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
                // The MAC query follows firmware. Its reply is displayed without validation of
                // format or length.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GetMac), TimeSpan.FromSeconds(6), 3);
                {
                    // Parsed against GetMac so the parser knows which command the reply answers.
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.GetMac);
                    QueryParam qp = new QueryParam() { cmd = Cmd.GetMac };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        // Whatever text the device returns, including an empty string, replaces
                        // the MAC box contents.
                        txtMacAddr.Text = netRcv.paramData;
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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
                // The serial-number query is the last of the identity steps before the mode
                // settings start.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.Query_SN), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.Query_SN);
                    QueryParam qp = new QueryParam() { cmd = Cmd.Query_SN };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        // The serial number is stored verbatim. No trimming or format check is
                        // applied here.
                        txtSN.Text = netRcv.paramData;
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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
                // Work mode must be read after the version step, because the version step decides
                // which of the two radios is enabled.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.Query_WorkMode), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.Query_WorkMode);
                    // From here on, records are tagged with VALUE-style codes rather than with the
                    // command that was sent. Consumers of the list must match on these tags.
                    QueryParam qp = new QueryParam() { cmd = Cmd.VALUE };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        // Only the exact text "NET" selects net mode. Any other reply, including
                        // an empty one, selects serial.
                        if (netRcv.paramData == "NET") { rbNet.Checked = true; }
                        else { rbSerial.Checked = true; }
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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
                // The conversion direction query chooses between CAN-to-net and UART-to-net. Its
                // record is tagged VALUE1.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.Query_C2ortU2n), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.Query_C2ortU2n);
                    QueryParam qp = new QueryParam() { cmd = Cmd.VALUE1 };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        // Only C2N and U2N change the radios. Any other reply keeps the previous
                        // selection but is still recorded.
                        if (netRcv.paramData == "C2N")
                        {
                            // Both radios are set explicitly instead of relying on grouping, so
                            // the pair ends in a consistent state whichever one was checked
                            // before.
                            rbUart2Net.Checked = false; rbCan2Net.Checked = true;
                        }
                        else if (netRcv.paramData == "U2N")
                        {
                            // The mirror of the C2N branch, setting UART-to-net on and CAN-to-net
                            // off.
                            rbUart2Net.Checked = true; rbCan2Net.Checked = false;
                        }
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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
                // CAN transmit settings come as one comma-separated reply and are recorded under
                // VALUE3.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.Query_CAN_TT), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.Query_CAN_TT);
                    QueryParam qp = new QueryParam() { cmd = Cmd.VALUE3 };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        // The CAN reply is comma-separated in the order rate, ID, frame type. The
                        // code reads fields 0 to 2 without checking the count.
                        string[] sArray = netRcv.paramData.Split(COMMA);
                        // A custom rate arrives as text containing "custom" with the value in
                        // parentheses. The non-greedy pattern takes the first parenthesised group.
                        // Without parentheses, the text boxes keep their old values.
                        if (sArray[0].Contains("custom"))
                        {
                            // The custom radio is checked before the regex runs, so a custom reply
                            // without parentheses still switches to custom mode but keeps the old
                            // values.
                            rbCANBaudcustomize.Checked = true;

                            // For a field such as "custom(123)", the pattern captures "123". The
                            // lazy quantifier stops at the first closing parenthesis, so
                            // "custom(1)(2)" yields "1".
                            Match match = Regex.Match(sArray[0], @"\((.*?)\)");

                            if (match.Success)
                            {
                                // Group 1 excludes the parentheses themselves. An empty pair "()"
                                // gives an empty string, which then clears both boxes.
                                string result = match.Groups[1].Value;

                                // The captured rate is written into two boxes. Both are filled
                                // from the same text with no numeric check.
                                txtCANBaudcustomize.Text = result;
                                // This second box holds the same rate as the first, so the two
                                // stay in agreement after a query.
                                txtRadomBaud.Text = result;
                            }
                        }
                        else
                        {
                            // The standard rate radio is selected for any field 0 without
                            // "custom", including an empty field.
                            rbCANBaud.Checked = true;
                            // FindString matches by prefix and returns -1 when nothing matches. An
                            // unknown rate therefore leaves the combo with no selection rather
                            // than throwing.
                            cmbCANBaud.SelectedIndex = cmbCANBaud.FindString(sArray[0]);

                            // A second rate view is switched on and filled from the same field 0
                            // text, so the two combos show the same rate.
                            ckbZHBaud.Checked = true;
                            // FindString compares prefixes without regard to case and returns the
                            // first hit. A field "1" would pick the first item starting with "1",
                            // which may not be the intended rate.
                            cmbZHBaud.SelectedIndex = cmbZHBaud.FindString(sArray[0]);
                        }
                        // Field 1 goes into the ID box as raw text. This index throws if the reply
                        // has only one field.
                        txtCANID.Text = sArray[1];
                        // Only NDTF selects item 0. Every other frame type text selects item 1.
                        if (sArray[2] == "NDTF")
                        {
                            // Index 0 is the standard frame item. Field 2 must exist, or the
                            // access throws into the catch.
                            cmbFrameType.SelectedIndex = 0;
                        }
                        else
                        {
                            // Any frame type other than NDTF, even an empty string, selects the
                            // extended item.
                            cmbFrameType.SelectedIndex = 1;
                        }
                        // The full comma-separated text is recorded, not the split fields.
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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
                // This step reads the CAN FD flag, speed and data rate.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.Query_CANFD_TT), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.Query_CANFD_TT);
                    // This record is tagged with the command itself. Whether it is appended
                    // depends on the branch below.
                    QueryParam qp = new QueryParam() { cmd = Cmd.Query_CANFD_TT };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        // Split on COMMA with no count check. The guard below protects field 1,
                        // but field 2 is read as soon as two fields exist.
                        string[] sArray = netRcv.paramData.Split(COMMA);
                        // The CAN FD reply is applied only when it has more than one field. A
                        // single-field reply changes nothing. Fields are: FD flag, speed flag,
                        // data rate.
                        if (sArray.Count() > 1)
                        {
                            // A "0" in field 0 means classic CAN, so both data-rate check boxes
                            // are cleared.
                            if (sArray[0] == "0")
                            {
                                // A classic CAN reply selects rdbtnCAN and explicitly clears
                                // rdbtnCANFD.
                                rdbtnCAN.Checked = true;
                                // Both radios are written so the pair is consistent even if they
                                // do not share a container.
                                rdbtnCANFD.Checked = false;
                                // Both data-rate check boxes are turned off because classic CAN
                                // has no data phase.
                                ckbDataBaud.Checked = false;
                                // After this the field 2 handling below may check one of them
                                // again, since it runs whatever field 0 says.
                                ckbRandomData.Checked = false;
                            }
                            else
                            {
                                // Any field 0 other than "0", not just "1", is treated as CAN FD.
                                rdbtnCANFD.Checked = true;
                                // This reads rbCANFDBaud as it stood before this reply. Lines
                                // below set the data-rate radios from field 2 afterwards, so the
                                // check box chosen here reflects the previous state.
                                if (rbCANFDBaud.Checked) { ckbDataBaud.Checked = true; }
                                else ckbRandomData.Checked = true;
                            }


                            // Only "0" selects item 0. Every other value selects item 1.
                            if (sArray[1] == "0") { cmbCANFDSpeed.SelectedIndex = 0; }
                            else { cmbCANFDSpeed.SelectedIndex = 1; }
                            // Same "custom(value)" form as the CAN rate. The parenthesised value
                            // goes into the free-entry box.
                            if (sArray[2].Contains("custom"))
                            {
                                // A custom data rate switches to the free-entry radio. That radio
                                // is read by the next query in a later run through the flag branch
                                // above.
                                rbCANFDRandomBaud.Checked = true;
                                // The custom data-rate check box is set here regardless of which
                                // check box the flag branch chose.
                                ckbRandomData.Checked = true;
                                // This is the same lazy parenthesis capture used for the CAN rate.
                                Match match = Regex.Match(sArray[2], @"\((.*?)\)");

                                if (match.Success)
                                {
                                    string result = match.Groups[1].Value;
                                    // Only the data-phase free-entry box is filled. Without
                                    // parentheses it keeps its old value.
                                    txtRandomData.Text = result;
                                }
                            }
                            else
                            {
                                // A non-custom data rate selects the preset radio, so the next
                                // query reads it in the flag branch above.
                                rbCANFDBaud.Checked = true;
                                // The preset data-rate check box is set alongside the radio,
                                // independently of what the flag branch chose.
                                ckbDataBaud.Checked = true;
                                // Prefix match as with the CAN rate; an unknown rate leaves no
                                // selection.
                                cmbDataBaud.SelectedIndex = cmbDataBaud.FindString(sArray[2]);
                            }
                        }
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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
                // Nominal bit timing is read as four comma-separated numbers and recorded under
                // VALUE12.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.Query_CAN_BAUD), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.Query_CAN_BAUD);
                    QueryParam qp = new QueryParam() { cmd = Cmd.VALUE12 };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        // Bit timing fields arrive in the order BS1, BS2, BRP, SJW. At least four
                        // fields are needed, or the indexing throws into the outer catch.
                        string[] sArray = netRcv.paramData.Split(COMMA);
                        // The fields are written as text. No numeric range check is applied here.
                        txtBS1.Text = sArray[0];
                        // BS2 is field 1.
                        txtBS2.Text = sArray[1];
                        // BRP is field 2.
                        txtBRP.Text = sArray[2];
                        // SJW is field 3. This is the highest index read, so a reply with three
                        // fields fails here after the first three boxes are filled.
                        txtSJW.Text = sArray[3];

                        // The same nominal timing is mirrored into the second set of boxes so both
                        // views agree.
                        txtBS1Z.Text = sArray[0];
                        // The Z boxes repeat the same fields in the same order as the first set.
                        txtBS2Z.Text = sArray[1];
                        // Mirror of BS2.
                        txtBRPZ.Text = sArray[2];
                        // Mirror of SJW. This index also throws on a reply that is too short.
                        txtSJWZ.Text = sArray[3];
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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
                // Data-phase bit timing follows the nominal timing and is recorded under VALUE13.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.Query_CANFD_BAUD), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.Query_CANFD_BAUD);
                    QueryParam qp = new QueryParam() { cmd = Cmd.VALUE13 };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        string[] sArray = netRcv.paramData.Split(COMMA);
                        // The data-phase timing uses the same field order as the nominal timing:
                        // BS1, BS2, BRP, SJW.
                        txtBS1D.Text = sArray[0];
                        // BS2 for the data phase, field 1.
                        txtBS2D.Text = sArray[1];
                        // BRP for the data phase, field 2.
                        txtBRPD.Text = sArray[2];
                        // SJW for the data phase, field 3. A reply with fewer than four fields
                        // throws on this or an earlier index.
                        txtSJWD.Text = sArray[3];

                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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
                // The Ethernet address settings come as mode, IP, mask and gateway, and are
                // recorded under VALUE15.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GetET_IP), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.GetET_IP);
                    QueryParam qp = new QueryParam() { cmd = Cmd.VALUE15 };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        // Four fields are read below with no count check. For example,
                        // "DHCP,a,b,c" fills all three boxes.
                        string[] sArray = netRcv.paramData.Split(COMMA);
                        // Only DHCP selects item 0; any other mode text selects item 1. The
                        // address fields are filled in either case.
                        if (sArray[0] == "DHCP")
                        {
                            // Item 0 is chosen only for the exact uppercase text DHCP.
                            cmbIPAddrType.SelectedIndex = 0;
                        }
                        else
                        {
                            // Any other mode text, including a misspelled or empty one, selects
                            // item 1.
                            cmbIPAddrType.SelectedIndex = 1;
                        }
                        // The static IP box is filled from field 1 in both modes.
                        txtStaticIP.Text = sArray[1];
                        // The subnet mask is field 2.
                        txtSubnetMask.Text = sArray[2];
                        // The gateway is field 3. This index throws into the catch on a
                        // three-field reply.
                        txtGateWayAddr.Text = sArray[3];
                        // DevIp is taken from the reported static address even when the mode is
                        // DHCP.
                        DevIp = txtStaticIP.Text;
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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
                // The DNS query returns a single value, recorded under VALUE16.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GetDNSIP), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.GetDNSIP);
                    QueryParam qp = new QueryParam() { cmd = Cmd.VALUE16 };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        // The DNS address is shown as received, without parsing.
                        txtDNS.Text = netRcv.paramData;
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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
                // Transfer mode is recorded under VALUE18, while the direction step after it uses
                // VALUE17. Tags do not follow query order.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GetTRAN_MODE), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.GetTRAN_MODE);
                    QueryParam qp = new QueryParam() { cmd = Cmd.VALUE18 };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        // Substring tests are used, so extra text around the keyword still
                        // matches.
                        string str = netRcv.paramData;
                        // The first substring match wins. A reply matching none of these leaves
                        // the transfer mode combo unchanged.
                        if (str.Contains("TRANS"))
                        {
                            // TRANS is tested first. A reply containing both TRANS and another
                            // keyword selects item 0.
                            cmbTMODE.SelectedIndex = 0;
                        }
                        else if (str.Contains("TPRTL"))
                        {
                            // TPRTL is tested before PROTOL, so the order of these checks decides
                            // the result for replies that carry more than one keyword.
                            cmbTMODE.SelectedIndex = 1;
                        }
                        else if (str.Contains("PROTOL"))
                        {
                            // PROTOL gives item 2.
                            cmbTMODE.SelectedIndex = 2;
                        }
                        else if (str.Contains("MODBUS"))
                        {
                            // MODBUS gives item 3.
                            cmbTMODE.SelectedIndex = 3;
                        }
                        else if (str.Contains("USER"))
                        {
                            // USER gives item 4. No keyword at all leaves the combo untouched, and
                            // the raw reply is still recorded.
                            cmbTMODE.SelectedIndex = 4;
                        }
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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
                // Transfer direction is read after transfer mode and is recorded under VALUE17.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GetTRAN_DIR), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.GetTRAN_DIR);
                    QueryParam qp = new QueryParam() { cmd = Cmd.VALUE17 };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        string str = netRcv.paramData;
                        // Combo indexes do not follow text order. Target-to-source texts (NET-CAN,
                        // UART-CAN) select item 2, and source-to-target texts select item 1.
                        if (str.Contains("BOTHWAY"))
                        {
                            // BOTHWAY is checked first and wins over any directional text in the
                            // same reply.
                            cmbTRDIR.SelectedIndex = 0;
                        }
                        else if (str.Contains("NET-CAN") || str.Contains("UART-CAN"))//目标到源
                        {
                            // NET-CAN and CAN-NET are different substrings, so each direction is
                            // told apart despite sharing the same words.
                            cmbTRDIR.SelectedIndex = 2;
                        }
                        else if (str.Contains("CAN-NET") || str.Contains("CAN-UART"))//源到目标
                        {
                            // Source-to-target texts give item 1. A reply with none of these
                            // keywords leaves cmbTRDIR unchanged.
                            cmbTRDIR.SelectedIndex = 1;
                        }
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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
                // Relay frame flags come as two comma-separated values and are recorded under
                // VALUE19.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.Query_RELAY_FRAME_CONFIG), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.Query_RELAY_FRAME_CONFIG);
                    QueryParam qp = new QueryParam() { cmd = Cmd.VALUE19 };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        string[] sArray = netRcv.paramData.Split(COMMA);
                        // Each flag is on only for the exact text "1". Any other value unchecks
                        // it.
                        cbMSGID.Checked = (sArray[0] == "1");
                        // Field 1 is read without a count check. A one-field reply sets cbMSGID
                        // and then throws into the catch.
                        cbMSG.Checked = (sArray[1] == "1");
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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
                // CAN frame packing is read as location and length numbers and recorded under
                // VALUE20.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.Query_CAN_FRAME_PACK), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.Query_CAN_FRAME_PACK);
                    QueryParam qp = new QueryParam() { cmd = Cmd.VALUE20 };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        string[] sArray = netRcv.paramData.Split(COMMA);
                        // The location arrives as a 0-based combo index, but the length is
                        // 1-based. For example, reply "0,2" selects location item 0 and length
                        // item 1.
                        cmbMARKlocation.SelectedIndex = int.Parse(sArray[0]);
                        // A length of 0 gives index -1, which clears the selection. Non-numeric
                        // text makes int.Parse throw, and an index past the item list makes the
                        // setter throw; both end in the catch.
                        cmbMARKLength.SelectedIndex = int.Parse(sArray[1]) - 1;
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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

                // The CAN filter mode is recorded under VALUE22. Its USER branch may send one more
                // query before this step's record is added.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GetCANCLOSETIME), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.GetCANCLOSETIME);
                    QueryParam qp = new QueryParam() { cmd = Cmd.VALUE22 };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        // The substring tests below run on this text. The same variable is later
                        // reused for the nested reply.
                        string str = netRcv.paramData;
                        // The first matching keyword wins. USER additionally fetches the user
                        // frame list below.
                        if (str.Contains(cOFF))
                        {
                            // cOFF is tested first, so a reply containing the OFF text selects
                            // item 0 even if it also names a frame type.
                            cmbCANLT.SelectedIndex = 0;
                        }
                        else if (str.Contains("NDTF"))
                        {
                            // NDTF gives item 1.
                            cmbCANLT.SelectedIndex = 1;
                        }
                        else if (str.Contains("EDTF"))
                        {
                            // EDTF gives item 2.
                            cmbCANLT.SelectedIndex = 2;
                        }
                        else if (str.Contains("USER"))
                        {
                            // Item 3 is set before the nested query, so the combo shows USER even
                            // if that query then fails.
                            cmbCANLT.SelectedIndex = 3;
                            // This nested query runs only in USER mode. Its reply is recorded under
                            // CUSTOMFILT; the add after this block records the filter mode.
                            task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GetCANCLOSEPACK), TimeSpan.FromSeconds(6), 3);
                            {
                                // A separate variable keeps netRcv pointing at the filter-mode
                                // reply, which is what the record after this block stores.
                                NetRcv listRcv = oc.ParseQueryRcvData(task, Cmd.GetCANCLOSEPACK);
                                // The user frame list is recorded under its own CUSTOMFILT tag.
                                QueryParam listParam = new QueryParam() { cmd = Cmd.CUSTOMFILT };
                                if (listRcv.orderStatus == orderStatus.CommonRcv)
                                {
                                    // Rows are cleared only on a successful nested reply. Any
                                    // other status leaves the old frame list in place.
                                    dtFrameListInfo.Rows.Clear();
                                    // Reusing str is harmless here because the keyword tests on
                                    // the filter-mode reply have already run.
                                    str = listRcv.paramData;
                                    // A reply containing NULL means no user frames: the list stays
                                    // empty and the later queries are sent as usual.
                                    if (str.Contains("NULL"))
                                    {
                                        // Emptying the text makes the split below yield a single
                                        // empty piece, which the loop skips.
                                        str = "";
                                    }
                                    // LF is stripped first, then the text is split on CR. Each
                                    // non-empty piece is "type,id".
                                    string[] sArray = str.Replace("\n", "").Split('\r');//"NDTF,123456\rEDTF,deadbeef\r"
                                    // The piece count includes the empty piece after a trailing
                                    // CR. For example, two frames ending in CR give three pieces,
                                    // the last one empty.
                                    int length = sArray.Count();
                                    // Each piece is examined in reply order, so table rows follow
                                    // the device's order.
                                    for (int i = 0; i < length; i++)
                                    {
                                        if (!string.IsNullOrEmpty(sArray[i]))
                                        {
                                            // Field 1 is read without a count check. A non-empty
                                            // piece with no comma throws into the catch.
                                            string[] sArray1 = sArray[i].Split(COMMA);
                                            string str1 = string.Empty;
                                            // NDTF shows the standard-frame label; any other type
                                            // text shows the extended one.
                                            if (sArray1[0] == "NDTF")
                                            {
                                                // The standard-frame label is looked up through the
                                                // localization table, so the table shows translated
                                                // text rather than the device code.
                                                str1 = Localization.LanguageManager.Instance.getLocaltionStr("CONVERSION_SET_STANDARD_FRAMES");
                                            }
                                            else
                                            {
                                                // Any type other than NDTF, including lowercase
                                                // ndtf, gets the extended-frame label.
                                                str1 = Localization.LanguageManager.Instance.getLocaltionStr("CONVERSION_SET_EXTENDED_FRAMES");
                                            }
                                            // Each row holds the localized label and the raw ID
                                            // text from field 1.
                                            dtFrameListInfo.Rows.Add(str1, sArray1[1]);
                                        }
                                    }
                                    // The table is rebuilt from scratch above, so the refresh
                                    // shows only this reply's frames.
                                    RefreshDataTable();
                                    // The raw nested reply, not the parsed rows, is what gets
                                    // recorded.
                                    listParam.param = listRcv.paramData;
                                    // This record is added before the filter-mode record below, so
                                    // in the list CUSTOMFILT comes before VALUE22.
                                    publicFun.lisqueryParams.Add(listParam);
                                }
                                else if (listRcv.orderStatus == orderStatus.Error)
                                {
                                    // A failed nested query stops the chain. The filter-mode
                                    // record for this step is then not added.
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


                        // The filter-mode reply is recorded after any nested list, using the outer
                        // netRcv kept intact above.
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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

                // Socket A enable state is recorded under SOCKETA.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GetSOCKA_EN), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.GetSOCKA_EN);
                    QueryParam qp = new QueryParam() { cmd = Cmd.SOCKETA };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        // Only exact equality with cON checks the box. Any other text, including
                        // different casing, unchecks it.
                        chbSOCKA.Checked = (netRcv.paramData == cON);
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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

                // Socket B enable state is recorded under SOCKETB.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GetSOCKB_EN), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.GetSOCKB_EN);
                    QueryParam qp = new QueryParam() { cmd = Cmd.SOCKETB };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        // The same exact comparison with cON as socket A.
                        chbSOCKB.Checked = (netRcv.paramData == cON);
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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
                // The socket A type must be read before the Modbus mode query, which checks the
                // radios set here.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GetSK_TYPE), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.GetSK_TYPE);
                    QueryParam qp = new QueryParam() { cmd = Cmd.SOCKETATYPE };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        // The multicast selector is reset to item 0 first, so only a MULT reply
                        // leaves it at item 1.
                        cmbUDP.SelectedIndex = 0;
                        // Every case below reads fields 1 and 2, so a reply of a known type with
                        // fewer than three fields throws into the catch.
                        string[] sArray = netRcv.paramData.Split(COMMA);
                        // Reply format: type, server address, port. Unknown types leave the radios
                        // and fields unchanged.
                        switch (sArray[0])
                        {
                            // A TCP client puts the address in the server box and the port in the
                            // remote port box.
                            case "TCPC": rdbtnTcpclient.Checked = true; txtServerIp.Text = sArray[1]; txtRemotPort.Text = sArray[2]; break;
                            // In server modes the port goes to the local port box. In client modes
                            // it goes to the remote port box.
                            case "TCPS": rdbtnTcpServer.Checked = true; txtServerIp.Text = sArray[1]; txtSockALocalPort.Text = sArray[2]; break;
                            // A UDP client fills the same boxes as a TCP client.
                            case "UDPC": rdbtnUdpClient.Checked = true; txtServerIp.Text = sArray[1]; txtRemotPort.Text = sArray[2]; break;
                            // A UDP server stores its port as the local port, like the TCP server.
                            case "UDPS": rdbtnUdpServer.Checked = true; txtServerIp.Text = sArray[1]; txtSockALocalPort.Text = sArray[2]; break;
                            // Multicast is shown as a UDP client with the multicast item selected.
                            case "MULT": rdbtnUdpClient.Checked = true; cmbUDP.SelectedIndex = 1; txtServerIp.Text = sArray[1]; txtRemotPort.Text = sArray[2]; break;
                        }
                        // The record is added even when the type matched no case.
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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
                // Socket B type follows socket A and is recorded under SOCKETBTYPE.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GetSK_TYPEB), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.GetSK_TYPEB);
                    QueryParam qp = new QueryParam() { cmd = Cmd.SOCKETBTYPE };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        // Reset before the switch, so only a MULT reply leaves the B selector at
                        // item 1.
                        cmbUDPB.SelectedIndex = 0;
                        // Fields 1 and 2 are read only inside the matching cases, so an unknown
                        // type with one field does not throw.
                        string[] sArray = netRcv.paramData.Split(COMMA);
                        // Socket B offers only client types. A server type in the reply is
                        // ignored.
                        switch (sArray[0])
                        {
                            // The TCP client fills socket B's server address and remote port.
                            case "TCPC": rdbtnTcpclientB.Checked = true; txtServerIpB.Text = sArray[1]; txtRemotPortB.Text = sArray[2]; break;
                            // The UDP client fills the same two boxes as the TCP client.
                            case "UDPC": rdbtnUdpClientB.Checked = true; txtServerIpB.Text = sArray[1]; txtRemotPortB.Text = sArray[2]; break;
                            // Multicast is shown as a UDP client with item 1 selected, as for
                            // socket A.
                            case "MULT": rdbtnUdpClientB.Checked = true; cmbUDPB.SelectedIndex = 1; txtServerIpB.Text = sArray[1]; txtRemotPortB.Text = sArray[2]; break;
                        }
                        // Recorded as received, including for a server type that the switch
                        // ignored.
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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
                // The port query runs after the type query, so its values replace any ports the
                // type reply wrote.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GetSK_PARA), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.GetSK_PARA);
                    QueryParam qp = new QueryParam() { cmd = Cmd.SOCKETAPORT };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        // Two fields are read below. A one-field reply fills the remote port and
                        // then throws.
                        string[] sArray = netRcv.paramData.Split(COMMA);
                        // Reply order is remote port, then local port. Both boxes are overwritten
                        // even if the socket-type step already filled one of them.
                        txtRemotPort.Text = sArray[0];
                        // The local port box is overwritten here as well as by a server-mode type
                        // reply earlier.
                        txtSockALocalPort.Text = sArray[1];
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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
                // Socket B ports are recorded under SOCKETBPORT.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GetSK_PARAB), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.GetSK_PARAB);
                    QueryParam qp = new QueryParam() { cmd = Cmd.SOCKETBPORT };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        string[] sArray = netRcv.paramData.Split(COMMA);
                        // Same field order as socket A: remote port, then local port.
                        txtRemotPortB.Text = sArray[0];
                        // Socket B's local port is field 1 and is read without a count check.
                        txtSockBLocalPort.Text = sArray[1];
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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
                // Socket A's short-connection setting is recorded under SOCKETASTL.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GetSK_SCON), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.GetSK_SCON);
                    QueryParam qp = new QueryParam() { cmd = Cmd.SOCKETASTL };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        // Only the exact OFF text selects item 0; any other reply selects item 1.
                        if (netRcv.paramData == cOFF) { cmbShortLink.SelectedIndex = 0; }
                        else { cmbShortLink.SelectedIndex = 1; }
                        // Recorded as received, whichever item was selected.
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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
                // Socket B's short-connection setting is recorded under SOCKETBSTL.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GetSK_SCONB), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.GetSK_SCONB);
                    QueryParam qp = new QueryParam() { cmd = Cmd.SOCKETBSTL };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        // Exact comparison with cOFF, as for socket A: OFF gives item 0, and
                        // anything else gives item 1.
                        if (netRcv.paramData == cOFF) { cmbShortLinkB.SelectedIndex = 0; }
                        else { cmbShortLinkB.SelectedIndex = 1; }
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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
                // Socket A's short-connection time is recorded under SOCKETASHTIM.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GetSK_CONTIM), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.GetSK_CONTIM);
                    QueryParam qp = new QueryParam() { cmd = Cmd.SOCKETASHTIM };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        // The time is shown as raw text with no unit conversion.
                        txtTCshtime.Text = netRcv.paramData;
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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
                // Socket B's short-connection time is recorded under SOCKETBSHTIM.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GetSK_CONTIMB), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.GetSK_CONTIMB);
                    QueryParam qp = new QueryParam() { cmd = Cmd.SOCKETBSHTIM };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        // Shown as raw text, like socket A's time.
                        txtTCshtimeB.Text = netRcv.paramData;
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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

                // Socket A's UDP data-source setting is recorded under NDATAFROM.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GetUDPDataFromType), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.GetUDPDataFromType);
                    QueryParam qp = new QueryParam() { cmd = Cmd.NDATAFROM };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        // Only the exact OFF text selects item 0; any other reply selects item 1.
                        if (netRcv.paramData == cOFF) { cmbUdpdatafrom.SelectedIndex = 0; }
                        else { cmbUdpdatafrom.SelectedIndex = 1; }
                        // The raw reply is recorded, not the chosen index.
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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
                // Socket B's UDP data-source setting is recorded under BDATAFROM.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GetUDPDataFromTypeB), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.GetUDPDataFromTypeB);
                    QueryParam qp = new QueryParam() { cmd = Cmd.BDATAFROM };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        // Exact comparison with cOFF: OFF gives item 0, and anything else gives
                        // item 1.
                        if (netRcv.paramData == cOFF) { cmbUdpdatafromB.SelectedIndex = 0; }
                        else { cmbUdpdatafromB.SelectedIndex = 1; }
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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

                // This query is built from the Set_MAXConnectNum command value. Its reply is the
                // connection count shown in the box.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.Set_MAXConnectNum), TimeSpan.FromSeconds(6), 3);
                {
                    // Parsing uses the same Set_MAXConnectNum value that built the request, so
                    // parser and request agree on the command.
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.Set_MAXConnectNum);
                    // The maximum connection count is recorded under SOCKETATCNUM.
                    QueryParam qp = new QueryParam() { cmd = Cmd.SOCKETATCNUM };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        // The count is shown as text. It is not parsed, so a non-numeric reply
                        // does not throw here.
                        txtTCnumber.Text = netRcv.paramData;
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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
                // The TCP keep/kick policy is recorded under SOCKETATTKTG.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GetTCP_KEEP), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.GetTCP_KEEP);
                    QueryParam qp = new QueryParam() { cmd = Cmd.SOCKETATTKTG };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        var str = netRcv.paramData;
                        // Replies other than KEEP and KICK leave the combo unchanged.
                        if (str == "KEEP") { cmbKickKeep.SelectedIndex = 0; }
                        else if (str == "KICK") { cmbKickKeep.SelectedIndex = 1; }
                        // The reply is recorded even when neither KEEP nor KICK matched.
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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
                // As with the connection count, parsing uses the same command value that built the
                // request. The result is recorded under RESPONSETMIE.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.SET_TCP_MODETIME), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.SET_TCP_MODETIME);
                    QueryParam qp = new QueryParam() { cmd = Cmd.RESPONSETMIE };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        // The response time is shown as raw text.
                        txtRCTIM.Text = netRcv.paramData;
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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
                // The heartbeat enable query decides whether the type query below is sent at all.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GetHeartConfig), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.GetHeartConfig);
                    QueryParam qp = new QueryParam() { cmd = Cmd.HEARTEN };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        // Exact equality with cON is required. Any other reply skips the type
                        // query.
                        string str = netRcv.paramData;
                        // The heartbeat type is fetched only when heartbeat is ON. When it is not
                        // ON, cmbHeartbeatEn keeps its previous selection.
                        if (str == cON)
                        {
                            // Reusing task here does not affect later steps, because each later
                            // step assigns task afresh.
                            task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GetHeartType), TimeSpan.FromSeconds(6), 3);
                            {
                                netRcv = oc.ParseQueryRcvData(task, Cmd.GetHeartType);
                                // qp now refers to the type query, so the add after this block
                                // records the type reply a second time, not the ON/OFF config.
                                qp = new QueryParam() { cmd = Cmd.HEART };
                                // A failure of this nested query stops the chain, just like a
                                // failure of the outer one.
                                if (netRcv.orderStatus == orderStatus.CommonRcv)
                                {
                                    str = netRcv.paramData;
                                    // Exact comparisons map the type text to items 0 to 3. Other
                                    // text leaves cmbHeartbeatEn unchanged.
                                    if (str == cOFF)
                                    {
                                        cmbHeartbeatEn.SelectedIndex = 0;
                                    }
                                    else if (str == "NET")
                                    {
                                        // NET gives item 1.
                                        cmbHeartbeatEn.SelectedIndex = 1;
                                    }
                                    else if (str == "UART")
                                    {
                                        // UART gives item 2.
                                        cmbHeartbeatEn.SelectedIndex = 2;
                                    }
                                    else if (str == "CAN")
                                    {
                                        // CAN gives item 3.
                                        cmbHeartbeatEn.SelectedIndex = 3;
                                    }
                                    qp.param = netRcv.paramData;
                                    publicFun.lisqueryParams.Add(qp);
                                }
                                else if (netRcv.orderStatus == orderStatus.Error)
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

                        // When heartbeat is not ON, these lines record the enable reply under
                        // HEARTEN. When it is ON, qp and netRcv both now refer to the type query.
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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

                // The heartbeat interval is recorded under HEARTTIME.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GetHeartTime), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.GetHeartTime);
                    QueryParam qp = new QueryParam() { cmd = Cmd.HEARTTIME };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        // The interval is shown as text with no unit conversion.
                        txtHeartbeatTime.Text = netRcv.paramData;
                        // One heartbeat interval is mirrored into both the network and CAN boxes.
                        txtHeartbeatCAN.Text = netRcv.paramData;
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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

                // Socket A heartbeat data is recorded under HEARTDATA.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GetHeartData), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.GetHeartData);
                    QueryParam qp = new QueryParam() { cmd = Cmd.HEARTDATA };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        var str = netRcv.paramData;
                        // Key 0 holds socket A's heartbeat data and key 1 holds socket B's. The
                        // dictionary keeps only the latest value for each.
                        if (DicHeartDt.ContainsKey(0))
                        { DicHeartDt[0] = str; }
                        else
                        {
                            // Add is used only when the key is absent, because Dictionary.Add
                            // throws on a duplicate key. Repeated queries update the existing
                            // entry instead.
                            DicHeartDt.Add(0, str);
                        }
                        // The text box shows socket A's data only. Socket B's data from the next
                        // step stays in the dictionary.
                        txtHeartbeatData.Text = netRcv.paramData;
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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
                // Socket B heartbeat data is recorded under HEARTHEX.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GetHeartDataB), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.GetHeartDataB);
                    QueryParam qp = new QueryParam() { cmd = Cmd.HEARTHEX };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        var str = netRcv.paramData;
                        // Socket B's data is kept only in the dictionary, under key 1. Only socket
                        // A's data goes into the text box.
                        if (DicHeartDt.ContainsKey(1))
                        { DicHeartDt[1] = str; }
                        else
                        {
                            // Key 1 is created on the first query and updated on later ones.
                            DicHeartDt.Add(1, str);
                        }
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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
                // The heartbeat CAN frame is recorded under HEARTCAN.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GetHeartCanFrame), TimeSpan.FromSeconds(6), 3);
                {
                    // The packed hex reply is decoded below by fixed character positions, not by
                    // separators.
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.GetHeartCanFrame);
                    QueryParam qp = new QueryParam() { cmd = Cmd.HEARTCAN };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        var str = netRcv.paramData;
                        // The heartbeat CAN frame reply is packed hex. The first two characters
                        // are a config byte, the next 8 are the frame ID and the next 16 are the
                        // data. That makes 26 characters in all; a shorter reply makes Substring
                        // throw into the catch below. For example, prefix "C0" is 11000000 in
                        // binary, so bits 7 and 6 are both set and both combos get index 1.
                        Byte cfig = System.Convert.ToByte(str.Substring(0, 2), 16);
                        // Bit 7 of the config byte selects cmbHeartFrame item 1. A clear bit
                        // selects item 0.
                        if (publicFun.GetBitValue(cfig, 7) == 1)
                        {
                            // Bit 7 set selects item 1.
                            cmbHeartFrame.SelectedIndex = 1;
                        }
                        else
                        {
                            // Bit 7 clear selects item 0. For example, prefix "40" has bit 6 set
                            // but bit 7 clear, so this combo gets item 0 while the frame-type
                            // combo gets item 1.
                            cmbHeartFrame.SelectedIndex = 0;
                        }

                        // Bit 6 drives cmbHeartFrameType the same way, independently of bit 7.
                        if (publicFun.GetBitValue(cfig, 6) == 1)
                        {
                            // Bit 6 set selects item 1 in the frame-type combo.
                            cmbHeartFrameType.SelectedIndex = 1;
                        }
                        else
                        {
                            // Bit 6 clear selects item 0. The remaining config bits are not read
                            // here.
                            cmbHeartFrameType.SelectedIndex = 0;
                        }
                        // Characters 2 to 9 are the frame ID, shown as the hex text received
                        // rather than as a number.
                        txtHeartFrameID.Text = str.Substring(2, 8);
                        // Characters 10 to 25 are the data. Anything after character 25 is
                        // ignored.
                        txtHeartFrameData.Text = str.Substring(10, 16);
                        // The full packed string is recorded, not the decoded parts.
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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
                // The registration type is recorded under REGTYPE.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GetASSID), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.GetASSID);
                    // This tag differs from the GetASSID command sent above.
                    QueryParam qp = new QueryParam() { cmd = Cmd.REGTYPE };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        var str = netRcv.paramData;
                        // Replies other than these three texts leave the registration combo
                        // unchanged.
                        if (str == cOFF) { cmbRegisterEn.SelectedIndex = 0; }
                        else if (str == "MAC") { cmbRegisterEn.SelectedIndex = 1; }
                        else if (str == "USR") { cmbRegisterEn.SelectedIndex = 2; }
                        // Recorded as received, whichever item was chosen.
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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
                // The registration send policy is recorded under REGSETY.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GetASENDTYPE), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.GetASENDTYPE);
                    QueryParam qp = new QueryParam() { cmd = Cmd.REGSETY };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        var str = netRcv.paramData;
                        // Replies other than FIRST, EVERY and ALL leave the send combo unchanged.
                        if (str == "FIRST") { cmbRegisterSend.SelectedIndex = 0; }
                        else if (str == "EVERY") { cmbRegisterSend.SelectedIndex = 1; }
                        else if (str == "ALL") { cmbRegisterSend.SelectedIndex = 2; }
                        // The raw reply is recorded even if no item matched.
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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
                // Socket A registration data is recorded under REGDT.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GetASID), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.GetASID);
                    QueryParam qp = new QueryParam() { cmd = Cmd.REGDT };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        var str = netRcv.paramData;
                        // Keys 0 and 1 hold socket A and socket B registration data. Only socket
                        // A's data is shown in the text box.
                        if (DicRegistDt.ContainsKey(0))
                        { DicRegistDt[0] = str; }
                        else
                        {
                            // The same add-or-update pattern as the heartbeat dictionary avoids a
                            // duplicate-key exception.
                            DicRegistDt.Add(0, str);
                        }
                        // Only socket A's registration data is put in the text box.
                        txtRegisterDt.Text = netRcv.paramData;
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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
                // Socket B registration data is recorded under REGHEX.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GetASIDB), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.GetASIDB);
                    QueryParam qp = new QueryParam() { cmd = Cmd.REGHEX };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        var str = netRcv.paramData;
                        // Key 1 holds socket B. It is updated in place on a repeat query.
                        if (DicRegistDt.ContainsKey(1))
                        { DicRegistDt[1] = str; }
                        else
                        {
                            // Created on the first successful query for socket B.
                            DicRegistDt.Add(1, str);
                        }
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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
                // The CAN run mode is recorded under FRMTYP.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GetRUNMODE), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.GetRUNMODE);
                    QueryParam qp = new QueryParam() { cmd = Cmd.FRMTYP };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        var str = netRcv.paramData;
                        // A reply matching none of the three modes leaves all run-mode radios as
                        // they were.
                        if (str.Contains("NORMAL"))
                        {
                            // NORMAL is tested first and wins when several mode words appear.
                            rbNormal.Checked = true;
                        }
                        else if (str.Contains("SILENT"))
                        {
                            // SILENT selects the listen radio.
                            rbListen.Checked = true;
                        }
                        else if (str.Contains("LOOPBACK"))
                        {
                            // LOOPBACK selects the loop radio.
                            rbLoop.Checked = true;
                        }
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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
                // Packing limits are recorded under PACKINGSET.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GetPACKLIMIT), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.GetPACKLIMIT);
                    QueryParam qp = new QueryParam() { cmd = Cmd.PACKINGSET };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        // Reply order is packet length, then packet time.
                        string[] sArray = netRcv.paramData.Split(COMMA);
                        // Field 0 is the packet length, shown as text.
                        txtPackLenth.Text = sArray[0];
                        // Field 1 is the packet time. A one-field reply throws here after the
                        // length is set.
                        txtPackTime.Text = sArray[1];
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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
                // This uses a substring test on cOFF, unlike the exact comparisons in the socket
                // steps. Text that merely contains OFF still selects No.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GetUDPSERACHNUM), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.GetUDPSERACHNUM);
                    QueryParam qp = new QueryParam() { cmd = Cmd.SUPPLEMENTARY };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        // Any reply containing the OFF text selects No; everything else selects
                        // Yes.
                        if ((netRcv.paramData).Contains(cOFF))
                        {
                            // The No radio is chosen when the OFF text appears anywhere in the
                            // reply.
                            rbN.Checked = true;
                        }
                        else
                        {
                            // Any reply without the OFF text, including an empty one, selects Yes.
                            rbY.Checked = true;
                        }
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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
                // The retransmission time is recorded under RETRANSMISITIM.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GetUDPSERACHTIME), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.GetUDPSERACHTIME);
                    QueryParam qp = new QueryParam() { cmd = Cmd.RETRANSMISITIM };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        var str = netRcv.paramData;
                        // Shown as raw text.
                        txtRSTIM.Text = str;
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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
                // The search port and keyword are recorded under SEARCHKEY.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GetUDPSERACHKEY), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.GetUDPSERACHKEY);
                    QueryParam qp = new QueryParam() { cmd = Cmd.SEARCHKEY };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        string[] sArray = netRcv.paramData.Split(COMMA);
                        // Field 0 is the search port and field 1 is the keyword, the reverse of
                        // the box order.
                        txtKeyWord.Text = sArray[1];
                        // The port is written after the keyword, so a one-field reply throws on
                        // the keyword read before either box changes.
                        txtsearhport.Text = sArray[0];
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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
                // The Modbus enable state is recorded under MDBSENABLED.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GETMODBUSEN), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.GETMODBUSEN);
                    QueryParam qp = new QueryParam() { cmd = Cmd.MDBSENABLED };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        // Only the exact ON text checks the enable radio.
                        rbMDBSENON.Checked = (netRcv.paramData == cON);
                        // The raw text is recorded regardless of the radio result.
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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
                // The Modbus mode is recorded under MDBSMOD.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GETMODBUSMOD), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.GETMODBUSMOD);
                    QueryParam qp = new QueryParam() { cmd = Cmd.MDBSMOD };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        // The Modbus mode is read against rbSerial and rbNet, which the work-mode
                        // step set earlier. In net mode it is also read against the socket-type
                        // radios from the GetSK_TYPE step. Moving this query ahead of those steps
                        // changes which branch runs.
                        if (rbSerial.Checked)
                        {
                            // In serial mode, RTUM gives item 0.
                            if (netRcv.paramData == "RTUM")
                            {
                                // Item 0 is also used by the net-mode branches, so its meaning
                                // depends on which work mode is active.
                                cmbMDBSMOD.SelectedIndex = 0;
                            }
                            else if (netRcv.paramData == "RTUS")
                            {
                                // RTUS gives item 1. Other serial replies leave the combo
                                // unchanged.
                                cmbMDBSMOD.SelectedIndex = 1;
                            }
                        }
                        else if (rbNet.Checked)
                        {
                            // The socket A type radios from the GetSK_TYPE step decide which
                            // net-mode text is accepted.
                            if (rdbtnTcpclient.Checked)
                            {
                                // In net mode only TCPM with a TCP client, or TCPS with a TCP
                                // server, selects item 0. Any other pairing leaves cmbMDBSMOD as
                                // it was.
                                if (netRcv.paramData == "TCPM")
                                {
                                    // A TCP client with TCPM selects item 0.
                                    cmbMDBSMOD.SelectedIndex = 0;
                                }
                            }
                            else if ((rdbtnTcpServer.Checked) && (netRcv.paramData == "TCPS"))
                            {
                                // A TCP server with TCPS selects item 0. UDP socket types never
                                // change the combo in this branch.
                                cmbMDBSMOD.SelectedIndex = 0;
                            }
                        }
                        // Recorded even when no branch changed the combo.
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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

                // All four tables are emptied before the paged loads. A failure partway through
                // therefore leaves partial tables, not stale ones from an earlier device.
                SendmasterTable.Rows.Clear();
                // The send detail table is emptied together with the send master table.
                SenddetailTable.Rows.Clear();
                // The receive master table is cleared before any receive query runs.
                RcvmasterTable.Rows.Clear();
                // The receive detail table is cleared last.
                RcvdetailTable.Rows.Clear();
                // The count query uses NetQuery. The page requests below use NetSet with the same
                // command plus a page argument.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GetSENDREP_CNT), TimeSpan.FromSeconds(6), 3);
                {
                    // This count reply uses the same parser as the page replies below, both keyed
                    // by GetSENDREP_CNT.
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.GetSENDREP_CNT);
                    QueryParam qp = new QueryParam() { cmd = Cmd.GetSENDREP_CNT };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        // The count must be a plain integer; anything else throws into the outer
                        // catch. A count of 0 skips paging and leaves the table empty.
                        SendreportCount = int.Parse(netRcv.paramData);
                        // A negative count also skips paging, because only counts above zero enter
                        // the loop.
                        if (SendreportCount > 0)
                        {
                            // This is a ceiling division into pages of 10 rows. For example, 23
                            // entries give 2 full pages plus 1 partial page, so 3 pages. Page
                            // numbers sent to the device start at 1.
                            int page = SendreportCount / 10;
                            if (SendreportCount % 10 != 0)
                            {
                                // This rounds up: for example, 20 entries give 2 pages with no
                                // remainder, while 21 entries give 3.
                                page = page + 1;
                            }
                            // The table was already emptied before the count query, so this clear
                            // finds it empty.
                            SendmasterTable.Rows.Clear();
                            // The loop runs for i from 1 to page inclusive. For example, 23
                            // entries give requests for pages 1, 2 and 3.
                            for (int i = 1; i < (page + 1); i++)
                            {
                                // A page is requested through NetSet with the same command and a
                                // "page,size" argument. For example, page 2 is sent as "2,10".
                                var _task = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.GetSENDREP_CNT, string.Format("{0},{1}", i, 10)), TimeSpan.FromSeconds(6), 3);
                                {
                                    // Each page reply is checked with the same three-way status
                                    // test as the top-level steps.
                                    NetRcv netRcv1 = oc.ParseQueryRcvData(_task, Cmd.GetSENDREP_CNT);
                                    // Page records share the count query's tag, so the list holds
                                    // one record per page plus one for the count.
                                    QueryParam qp1 = new QueryParam() { cmd = Cmd.GetSENDREP_CNT };
                                    if (netRcv1.orderStatus == orderStatus.CommonRcv)
                                    {
                                        // Page replies hold one row per CRLF-separated line. Lines
                                        // without a comma, such as a trailing empty line, are
                                        // skipped rather than parsed.
                                        string[] sArray = netRcv1.paramData.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                                        // String.Split returns at least one element, so this test
                                        // passes for any reply. An empty reply gives one empty
                                        // piece, which the comma test skips.
                                        if (sArray.Count() > 0)
                                        {
                                            for (int j = 0; j < sArray.Count(); j++)
                                            {
                                                // Only lines with a comma are parsed. An empty
                                                // trailing piece after the last CRLF is dropped
                                                // here.
                                                if (sArray[j].Contains(","))
                                                {
                                                    // Eleven fields, indexes 0 to 10, are read below. A
                                                    // shorter line throws into the catch.
                                                    string[] ary = sArray[j].Split(COMMA);
                                                    // NewRow uses SendmasterTable's schema, so every
                                                    // column name set below must exist in that table.
                                                    var dr = SendmasterTable.NewRow();
                                                    // ID, slave address and name are stored as raw text.
                                                    dr["ReportId"] = ary[0];
                                                    dr["SlaveAddr"] = ary[1];
                                                    dr["ReportName"] = ary[2];
                                                    // Frame type text maps onto item indexes: NDTF gives
                                                    // item 0 and any other text gives item 1.
                                                    var index = int.Parse(ary[3] == "NDTF" ? "0" : "1");
                                                    // The combo item's display text is stored in the
                                                    // row, not the device code. Item order in that
                                                    // column decides what each code shows.
                                                    string bindValue = ((DataGridViewComboBoxColumn)SendmasterDataGridView.Columns["FrameType"]).Items[index].ToString();
                                                    // The FrameType cell receives the display text taken
                                                    // from the combo column.
                                                    dr["FrameType"] = bindValue;
                                                    // The frame ID is stored as the raw text of field 4.
                                                    dr["FrameId"] = ary[4];
                                                    // The remote flag and the send rule arrive as
                                                    // numeric item indexes. A value outside the column's
                                                    // item list throws into the outer catch.
                                                    index = int.Parse(ary[5]);
                                                    // The IsRemoteFrame text is looked up by the numeric
                                                    // code in field 5.
                                                    bindValue = ((DataGridViewComboBoxColumn)SendmasterDataGridView.Columns["IsRemoteFrame"]).Items[index].ToString();
                                                    // The remote-frame cell receives the display text
                                                    // for that code.
                                                    dr["IsRemoteFrame"] = bindValue;
                                                    // The data length is stored as raw text from field
                                                    // 6.
                                                    dr["DataLenth"] = ary[6];
                                                    index = int.Parse(ary[7]);
                                                    // The send rule code in field 7 indexes directly
                                                    // into the SendRule column's items.
                                                    bindValue = ((DataGridViewComboBoxColumn)SendmasterDataGridView.Columns["SendRule"]).Items[index].ToString();
                                                    // The send rule cell receives the display text for
                                                    // that code.
                                                    dr["SendRule"] = bindValue;
                                                    // The trigger frame ID is stored as the raw text of
                                                    // field 8.
                                                    dr["TriggerFrameId"] = ary[8];
                                                    index = int.Parse(ary[9] == "NDTF" ? "0" : "1");
                                                    // The trigger frame type uses the same NDTF-or-other
                                                    // mapping as FrameType, applied to field 9.
                                                    bindValue = ((DataGridViewComboBoxColumn)SendmasterDataGridView.Columns["TriggerFrameType"]).Items[index].ToString();
                                                    // The trigger frame type cell receives the display
                                                    // text for that mapping.
                                                    dr["TriggerFrameType"] = bindValue;
                                                    // Field 10, the time, is the last field read. It is
                                                    // stored as raw text.
                                                    dr["Time"] = ary[10];
                                                    // Rows from later pages are appended after earlier
                                                    // ones, so table order follows page order.
                                                    SendmasterTable.Rows.Add(dr);
                                                }
                                            }
                                            // AcceptChanges marks the loaded rows as Unchanged, so
                                            // DataTable change tracking sees only edits made after
                                            // the load.
                                            SendmasterTable.AcceptChanges();
                                            if (SendmasterTable.Rows.Count > 0)
                                            {
                                                // Selecting the first row and calling the selection
                                                // handler directly refreshes the dependent view.
                                                // This runs after every page, so the selection
                                                // returns to row 0 each time.
                                                SendmasterDataGridView.CurrentCell = SendmasterDataGridView.Rows[0].Cells[1];
                                                // Cell 1 is used for CurrentCell, so the grid must
                                                // have at least two columns.
                                                SendmasterDataGridView_SelectionChanged(SendmasterDataGridView, EventArgs.Empty);
                                            }
                                        }
                                        // Each page's raw text is recorded as its own entry.
                                        qp1.param = netRcv1.paramData;
                                        publicFun.lisqueryParams.Add(qp1);
                                    }
                                    else if (netRcv1.orderStatus == orderStatus.Error)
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
                        }


                        // The count record is added after all its page records, so in the list the
                        // pages come before their count.
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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
                // The send variable count follows the send report pages.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GetSENDVAR_CNT), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.GetSENDVAR_CNT);
                    QueryParam qp = new QueryParam() { cmd = Cmd.GetSENDVAR_CNT };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        // int.Parse throws on a non-numeric count, which ends the chain in the
                        // catch.
                        SendvarCount = int.Parse(netRcv.paramData);
                        // The same paging as the send master table: ceiling of count / 10 pages,
                        // starting at page 1.
                        if (SendvarCount > 0)
                        {
                            int page = SendvarCount / 10;
                            if (SendvarCount % 10 != 0)
                            {
                                page = page + 1;
                            }
                            // Already empty from the clear before the send report step, so this
                            // clears nothing new.
                            SenddetailTable.Rows.Clear();
                            for (int i = 1; i < (page + 1); i++)
                            {
                                // Page requests have the form "page,10", as for the send master
                                // table.
                                var _task = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.GetSENDVAR_CNT, string.Format("{0},{1}", i, 10)), TimeSpan.FromSeconds(6), 3);
                                {
                                    NetRcv netRcv1 = oc.ParseQueryRcvData(_task, Cmd.GetSENDVAR_CNT);
                                    QueryParam qp1 = new QueryParam() { cmd = Cmd.GetSENDVAR_CNT };
                                    if (netRcv1.orderStatus == orderStatus.CommonRcv)
                                    {
                                        string[] sArray = netRcv1.paramData.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                                        if (sArray.Count() > 0)
                                        {
                                            for (int j = 0; j < sArray.Count(); j++)
                                            {
                                                if (sArray[j].Contains(","))
                                                {
                                                    string[] ary = sArray[j].Split(COMMA);
                                                    var dr = SenddetailTable.NewRow();
                                                    dr["ReportId"] = ary[0];
                                                    dr["VarId"] = ary[1];
                                                    dr["VarName"] = ary[2];
                                                    // Eight fields, indexes 0 to 7, are read in this
                                                    // row. Field 3 must be an integer.
                                                    int index = int.Parse(ary[3]);
                                                    string bindValue;
                                                    DataGridViewComboBoxColumn comboBoxColumn0 = (DataGridViewComboBoxColumn)SenddetailDataGridView.Columns["DataSize"];
                                                    // Device size codes do not map one to one onto combo
                                                    // items. Codes 0 to 2 map directly, and code 4 maps
                                                    // to item 3. Every other code, including 3 and
                                                    // anything above 4, maps to item 4. For example,
                                                    // code 4 shows item 3 and code 7 shows item 4.
                                                    if (index < 3)
                                                    {
                                                        // Codes 0, 1 and 2 index the DataSize items
                                                        // directly.
                                                        bindValue = comboBoxColumn0.Items[index].ToString();
                                                    }
                                                    else if (index == 4)
                                                    {
                                                        // Code 4 is shown as item 3.
                                                        bindValue = comboBoxColumn0.Items[3].ToString();
                                                    }
                                                    else
                                                    {
                                                        // Code 3, codes above 4 and negative codes all show
                                                        // item 4.
                                                        bindValue = comboBoxColumn0.Items[4].ToString();
                                                    }

                                                    dr["DataSize"] = bindValue;
                                                    // The offset is stored as raw text.
                                                    dr["Offset"] = ary[4];
                                                    index = int.Parse(ary[5]);
                                                    DataGridViewComboBoxColumn comboBoxColumn1 = (DataGridViewComboBoxColumn)SenddetailDataGridView.Columns["RegisterType"];
                                                    // Register codes below 3 all show item 0. Higher
                                                    // codes shift down by three, so code 5 shows item 2.
                                                    // A code that lands past the last item throws into
                                                    // the outer catch.
                                                    if (index < 3)
                                                    {
                                                        // Codes 0 to 2 share item 0.
                                                        bindValue = comboBoxColumn1.Items[0].ToString();
                                                    }
                                                    else
                                                    {
                                                        // For example, code 3 gives item 0 and code 4 gives
                                                        // item 1. This means codes 0 and 3 show the same
                                                        // item.
                                                        bindValue = comboBoxColumn1.Items[index - 3].ToString();
                                                    }
                                                    dr["RegisterType"] = bindValue;
                                                    // The register address is stored as raw text.
                                                    dr["RegisterAddr"] = ary[6];
                                                    // Field 7 must parse as an integer or the catch ends
                                                    // the chain.
                                                    index = int.Parse(ary[7]);
                                                    // Byte order arrives as a direct item index into the
                                                    // ByteOrder column.
                                                    bindValue = ((DataGridViewComboBoxColumn)SenddetailDataGridView.Columns["ByteOrder"]).Items[index].ToString();
                                                    // The ByteOrder cell receives the display text for
                                                    // that code.
                                                    dr["ByteOrder"] = bindValue;
                                                    SenddetailTable.Rows.Add(dr);
                                                }
                                            }
                                            // Unlike the master tables, no row is selected here
                                            // after loading.
                                            SenddetailTable.AcceptChanges();
                                        }
                                        qp1.param = netRcv1.paramData;
                                        publicFun.lisqueryParams.Add(qp1);
                                    }
                                    else if (netRcv1.orderStatus == orderStatus.Error)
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
                        }
                        // The count record follows its page records, as in the send report step.
                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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

                // The receive report count is read next, with the same paging scheme.
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GetRCVREP_CNT), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.GetRCVREP_CNT);
                    QueryParam qp = new QueryParam() { cmd = Cmd.GetRCVREP_CNT };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        // The same paging scheme as the send tables.
                        RcvreportCount = int.Parse(netRcv.paramData);
                        if (RcvreportCount > 0)
                        {
                            // For example, 10 receive reports give exactly one page.
                            int page = RcvreportCount / 10;
                            if (RcvreportCount % 10 != 0)
                            {
                                page = page + 1;
                            }
                            // Already emptied before the send report step, so this clears nothing
                            // new.
                            RcvmasterTable.Rows.Clear();
                            for (int i = 1; i < (page + 1); i++)
                            {
                                // Page requests use the same "page,10" form as the send tables.
                                var _task = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.GetRCVREP_CNT, string.Format("{0},{1}", i, 10)), TimeSpan.FromSeconds(6), 3);
                                {
                                    NetRcv netRcv1 = oc.ParseQueryRcvData(_task, Cmd.GetRCVREP_CNT);
                                    QueryParam qp1 = new QueryParam() { cmd = Cmd.GetRCVREP_CNT };
                                    if (netRcv1.orderStatus == orderStatus.CommonRcv)
                                    {
                                        string[] sArray = netRcv1.paramData.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                                        if (sArray.Count() > 0)
                                        {
                                            for (int j = 0; j < sArray.Count(); j++)
                                            {
                                                if (sArray[j].Contains(","))
                                                {
                                                    // Five fields, indexes 0 to 4, are read below. The
                                                    // field order differs from the send master row: the
                                                    // name comes second and the slave address last.
                                                    string[] ary = sArray[j].Split(COMMA);
                                                    var dr = RcvmasterTable.NewRow();
                                                    dr["ReportId"] = ary[0];
                                                    dr["ReportName"] = ary[1];
                                                    dr["FrameId"] = ary[2];
                                                    // NDTF maps to item 0 and any other type text to
                                                    // item 1.
                                                    var index = int.Parse(ary[3] == "NDTF" ? "0" : "1");
                                                    // The receive master rows take their FrameType
                                                    // display text from the send master grid's combo
                                                    // column. Both grids must list their frame type
                                                    // items in the same order.
                                                    string bindValue = ((DataGridViewComboBoxColumn)SendmasterDataGridView.Columns["FrameType"]).Items[index].ToString();
                                                    dr["FrameType"] = bindValue;
                                                    // The slave address is the last field read.
                                                    dr["SlaveAddr"] = ary[4];
                                                    RcvmasterTable.Rows.Add(dr);
                                                }
                                            }
                                            RcvmasterTable.AcceptChanges();
                                            if (RcvmasterTable.Rows.Count > 0)
                                            {
                                                // Selecting the first row and calling the handler
                                                // refreshes the receive detail view after each page.
                                                RcvmasterDataGridView.CurrentCell = RcvmasterDataGridView.Rows[0].Cells[1];
                                                // As with the send master, the handler is called
                                                // directly after every page, so the selection
                                                // returns to row 0.
                                                RcvmasterDataGridView_SelectionChanged(RcvmasterDataGridView, EventArgs.Empty);
                                            }
                                        }

                                        qp1.param = netRcv1.paramData;
                                        publicFun.lisqueryParams.Add(qp1);
                                    }
                                    else if (netRcv1.orderStatus == orderStatus.Error)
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
                        }


                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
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
                task = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GetRCVVAR_CNT), TimeSpan.FromSeconds(6), 3);
                {
                    NetRcv netRcv = oc.ParseQueryRcvData(task, Cmd.GetRCVVAR_CNT);
                    QueryParam qp = new QueryParam() { cmd = Cmd.GetRCVVAR_CNT };
                    if (netRcv.orderStatus == orderStatus.CommonRcv)
                    {
                        // The same paging scheme as the other tables.
                        RcvvarCount = int.Parse(netRcv.paramData);
                        if (RcvvarCount > 0)
                        {
                            // For example, 15 receive variables give two pages.
                            int page = RcvvarCount / 10;
                            if (RcvvarCount % 10 != 0)
                            {
                                page = page + 1;
                            }
                            // Already empty at this point, so this clears nothing new.
                            RcvdetailTable.Rows.Clear();
                            for (int i = 1; i < (page + 1); i++)
                            {
                                // Requests page i of size 10.
                                var _task = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.GetRCVVAR_CNT, string.Format("{0},{1}", i, 10)), TimeSpan.FromSeconds(6), 3);
                                {
                                    NetRcv netRcv1 = oc.ParseQueryRcvData(_task, Cmd.GetRCVVAR_CNT);
                                    QueryParam qp1 = new QueryParam() { cmd = Cmd.GetRCVVAR_CNT };
                                    if (netRcv1.orderStatus == orderStatus.CommonRcv)
                                    {
                                        string[] sArray = netRcv1.paramData.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                                        if (sArray.Count() > 0)
                                        {
                                            for (int j = 0; j < sArray.Count(); j++)
                                            {
                                                if (sArray[j].Contains(","))
                                                {
                                                    // Seven fields, indexes 0 to 6, are read below.
                                                    // There is no byte-order field in this table.
                                                    string[] ary = sArray[j].Split(COMMA);
                                                    var dr = RcvdetailTable.NewRow();
                                                    dr["ReportId"] = ary[0];
                                                    dr["VarId"] = ary[1];
                                                    dr["VarName"] = ary[2];
                                                    string bindValue;
                                                    var index = int.Parse(ary[3]);
                                                    // The receive variable rows are built from the send
                                                    // detail grid's DataSize and RegisterType columns.
                                                    // Those item lists therefore serve both tables.
                                                    DataGridViewComboBoxColumn comboBoxColumn0 = (DataGridViewComboBoxColumn)SenddetailDataGridView.Columns["DataSize"];
                                                    // This uses the same size-code mapping as the send
                                                    // variable table: 0 to 2 map directly, 4 maps to
                                                    // item 3, and everything else maps to item 4.
                                                    if (index < 3)
                                                    {
                                                        bindValue = comboBoxColumn0.Items[index].ToString();
                                                    }
                                                    else if (index == 4)
                                                    {
                                                        bindValue = comboBoxColumn0.Items[3].ToString();
                                                    }
                                                    else
                                                    {
                                                        bindValue = comboBoxColumn0.Items[4].ToString();
                                                    }
                                                    dr["DataSize"] = bindValue;
                                                    dr["Offset"] = ary[4];
                                                    index = int.Parse(ary[5]);
                                                    DataGridViewComboBoxColumn comboBoxColumn1 = (DataGridViewComboBoxColumn)SenddetailDataGridView.Columns["RegisterType"];
                                                    // This uses the same register mapping as the send
                                                    // variable table: below 3 gives item 0, otherwise
                                                    // code minus 3.
                                                    if (index < 3)
                                                    {
                                                        bindValue = comboBoxColumn1.Items[0].ToString();
                                                    }
                                                    else
                                                    {
                                                        bindValue = comboBoxColumn1.Items[index - 3].ToString();
                                                    }
                                                    dr["RegisterType"] = bindValue;
                                                    dr["RegisterAddr"] = ary[6];
                                                    // Each receive variable row is appended in page
                                                    // order.
                                                    RcvdetailTable.Rows.Add(dr);
                                                }
                                            }
                                            // Marks the loaded rows as Unchanged, as for the other
                                            // tables.
                                            RcvdetailTable.AcceptChanges();
                                        }

                                        qp1.param = netRcv1.paramData;
                                        publicFun.lisqueryParams.Add(qp1);
                                    }
                                    else if (netRcv1.orderStatus == orderStatus.Error)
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
                        }


                        qp.param = netRcv.paramData;
                        publicFun.lisqueryParams.Add(qp);
                    }
                    else if (netRcv.orderStatus == orderStatus.Error)
                    {
                        TimeoutHint();
                        return;
                    }
                    else
                    {
                        queryFlag = false;
                        // This other-status exit also ends paging early, leaving the receive
                        // variable table partly filled.
                        return;
                    }
                }
                // queryFlag is cleared on the normal path only after every query and page has
                // loaded.
                queryFlag = false;
            }
            catch
            {
                // Every exception in the sequence ends up here: an unparsable IP, a short reply
                // indexed past its last field, a non-numeric count, or a bad hex prefix. The
                // method is async void, so the caller never sees the exception. Clearing queryFlag
                // is the only trace it leaves.
                queryFlag = false;
            }
        }


    }
}
