/*
 * Pushes the settings edited on the CAN115 panel to the selected device over UDP, one command at a
 * time. SetParam reads each group of controls and formats a comma-joined text value. It compares
 * that value with the matching QueryParam entry in publicFun.lisqueryParams, which holds the last
 * known device state. Changed values are built into requests by oc.NetSet, sent through
 * udpSocketDeviceManager.SendWaitRecv, and their replies decoded by oc.ParseSetRcvData; an OK
 * reply writes the new text back into that entry. The queryFlag, setFlag and isSearch flags keep a
 * Set from overlapping a query or a search, so setFlag has to be false again when the method
 * leaves for the next Set to run.
 */
namespace CAN115
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;
    using ContentCore;
    using ContentCore.Util;
    using ContentCore.Models;
    using ContentCore.Events;
    using Localization;

    public partial class CAN115Panel : BaseContent
    {        
        /// <summary>
        /// 设置参数
        /// </summary>
        public override async void SetParam()
        {           
            // Sends each setting in a fixed order: CAN, network, transfer mode, direction,
            // filters, socket, heartbeat, registration, work mode, packing, DHCP, restart time,
            // then search. A value is sent only when it differs from the cached value in
            // publicFun.lisqueryParams. This check returns before setFlag is set, so no device
            // leaves the flags untouched.
            if (!CheckDevNotNull())
            {
                // This return comes before SetErrParamNum is reset, so the counter keeps whatever
                // value earlier calls left in it.
                return;
            }
            // Zeroed on every call that finds a device, before the busy check. Nothing further
            // down in this method reads or changes it.
            SetErrParamNum = 0;
            // Re-entrancy guard. A Set is ignored while a query, another Set or a device search is
            // running. The reset above runs even when the call is ignored.
            if (queryFlag || setFlag || isSearch)
            {
                // Leaves setFlag as the running Set, query or search left it, so that operation
                // alone decides when the panel becomes free again.
                return;
            }

            // Runs before setFlag is raised and outside the try block. No result from it is
            // tested, so the sends below go ahead whatever it reports; only an exception thrown
            // from it would stop the Set at this point.
            CheckFormat();

            // Set before the first await, so a second click during the UDP exchanges returns at
            // the guard instead of starting overlapping sends.
            setFlag = true;

            // Any exception inside this try, including IPAddress.Parse on a malformed address,
            // ends the whole Set. It is caught below, and the remaining settings are not sent.
            try
            {
                //重新加载本地端口
                udpSocketDeviceManager.InitConnector(IPAddress.Parse(CurrentDev.LocalIP), LocalPort, IPAddress.Parse(CurrentDev.IP), CurrentDev.DevPort);

                // strSetValue carries over from one section to the next. When no index or radio
                // branch below matches, the previous section's value is compared with the cache
                // and may be sent under the next command. It starts as "0", so a frame type index
                // other than 0 or 1 sends "0" as CANPRM.
                string strSetValue = "0";
                // Holds the raw reply of the latest exchange. Every section overwrites it right
                // before parsing, so one command's reply never reaches the next command's status
                // check.
                byte[] recData;
                // Decoded reply. Only its orderStatus is read, and only the OK and Timeout values
                // change what happens next; any other status lets the run continue with the next
                // setting.
                NetRcv sRcv;

                // One variable serves every section. Each section reloads it with Find on its own
                // command just before comparing, so a compare always uses that command's cache
                // entry and never an entry left over from the previous section.
                QueryParam param;

                // With this radio off, both CANPRM and its PRTLP follow-up are skipped, and
                // strSetValue is still the initial "0" when the custom baud section starts.
                if (rdbtnCAN.Checked)
                {
                    // Taken before the send. If the list returns the same entry object to the
                    // later lookup of thisparam, an OK reply rewrites param.param as well, and the
                    // suffix test further down then compares the new value with itself.
                    param = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.CANPRM);

                    // Becomes the first comma field of the CANPRM value, ahead of the ID text and
                    // the frame tag.
                    string canRBStr;
                    // The else branch also covers the case where neither baud radio is checked,
                    // which likewise sends "custom".
                    if (rbCANBaud.Checked)
                    {
                        // Strips the unit suffix from the baud rate, so "500K" is sent as "500".
                        canRBStr = cmbCANBaud.Text.Replace("K", "");
                    }
                    else
                    {
                        // Any non-preset rate sends the literal "custom". The bit-timing values
                        // themselves go out in the CANCFG section below.
                        canRBStr = "custom" ;
                    }

                    //CAN波特率和ID设置，点击软件、硬件和协议配置，一起执行
                    if (cmbFrameType.SelectedIndex == 0)
                    {
                        // Fields are the baud text, the raw ID text and the frame tag. For
                        // example, "500K", ID "123" and frame index 0 give "500,123,NDTF". The ID
                        // is sent as typed, with no padding and no range check.
                        strSetValue = string.Format("{0},{1},{2}", canRBStr, txtCANID.Text, "NDTF");//CAN 波特率 ID
                    }
                    else if (cmbFrameType.SelectedIndex == 1)
                    {
                        // Only indices 0 and 1 build a value at least four characters long. If the
                        // carried-over "0" is sent instead while a cached CANPRM entry exists, and
                        // the reply is not a timeout, the suffix test below throws on the short
                        // text and the catch ends the Set.
                        strSetValue = string.Format("{0},{1},{2}", canRBStr, txtCANID.Text, "EDTF");//CAN 波特率 ID
                    }

                    // A missing cache entry counts as changed, so the value is always sent. The
                    // same compare, send and cache-update pattern repeats for every command below.
                    if (param == null || param.param != strSetValue)
                    {
                        // Only the Net connection type sends anything. For any other type each
                        // section is skipped and the cache is left unchanged.
                        if (ConnectConfig.Instance.Type == ConnectType.Net)
                        {
                            // Each command waits up to 6 seconds for a reply before
                            // ParseSetRcvData reports its status.
                            recData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.CANPRM, strSetValue), TimeSpan.FromSeconds(6), 3);
                            // oc.NetSet builds the request from the command and the value text,
                            // and the same oc object decodes the reply, so request and reply
                            // formats stay paired. The 6-second wait and the final argument 3 are
                            // the same for every exchange in this method.
                            sRcv = oc.ParseSetRcvData(recData);
                            // The cache is updated only on an OK reply. A reply that is neither OK
                            // nor Timeout leaves the cache alone and moves on to the next setting.
                            // A Timeout shows the hint and stops, so later settings are not sent.
                            if (sRcv.orderStatus == orderStatus.OK)
                            {
                                // Looked up again rather than reusing param. The value is written
                                // into the list entry itself, so the next compare sees the value
                                // the device accepted.
                                QueryParam thisparam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.CANPRM);
                                // When the list has no CANPRM entry, the accepted value is stored
                                // nowhere. param is then null again on the next Set, so the
                                // command is resent every time. The same holds for every command
                                // below.
                                if (thisparam != null)
                                {
                                    thisparam.param = strSetValue;
                                }
                            }
                            else if (sRcv.orderStatus == orderStatus.Timeout)
                            {
                                // Sections that already got OK keep their new cache entries and
                                // nothing is rolled back. A later Set therefore resends only the
                                // values that still differ from the cache.
                                TimeoutHint();
                                return;
                            }
                            #region 改NDTF和EDTF需切换CAN格式 错误访问10，暂定20
                            // Runs only when a CANPRM value was already cached and its last four
                            // characters match the last four of the new value. It then sends a
                            // fixed PRTLP value of "0,2". If the cached text is shorter than four
                            // characters, Substring throws, the catch below clears setFlag, and no
                            // later setting is sent.
                            if (param != null && param.param.Substring(param.param.Length - 4) == strSetValue.Substring(strSetValue.Length - 4))
                            {
                                // The suffix test compares the last four characters of param.param
                                // with those of the new value. For example, "NDTF" against "NDTF"
                                // sends "0,2", while a cached "EDTF" against a new "NDTF" skips
                                // this step. After an OK CANPRM reply, param.param may already
                                // hold the new value (see the lookup of param above), and then the
                                // tags always match.
                                strSetValue = "0,2";
                                // Unlike the other sections, this PRTLP value is not compared with
                                // the cached PRTLP entry first, so it is sent on every run that
                                // reaches this point.
                                recData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.PRTLP, strSetValue), TimeSpan.FromSeconds(6), 3);
                                sRcv = oc.ParseSetRcvData(recData);
                                if (sRcv.orderStatus == orderStatus.OK)
                                {
                                    // Storing "0,2" makes it the value the TPRTL section compares
                                    // against later in the same run, so that section sends its own
                                    // PRTLP only when the combo text differs from "0,2".
                                    QueryParam thisparam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.PRTLP);
                                    if (thisparam != null)
                                    {
                                        thisparam.param = strSetValue;
                                    }
                                }
                                else if (sRcv.orderStatus == orderStatus.Timeout)
                                {
                                    // A timeout on this follow-up also stops the whole Set, even
                                    // though CANPRM itself was already accepted and cached.
                                    TimeoutHint();
                                    return;
                                }
                            }
                            #endregion
                        }
                    }
                }


                // Runs whenever custom baud is selected, independent of the CAN radio button
                // above. CANPRM, when sent, always goes before CANCFG.
                if (rbCANBaudcustomize.Checked)//波特率自定义
                {
                    // The lookup has no side effects. An early return from the empty-field check
                    // below therefore leaves the device with at most the CANPRM and PRTLP changes
                    // sent above, and leaves every other cache entry as it was.
                    param = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.CANCFG);

                    // All three timing fields are required. If any is empty, the method logs the
                    // problem and returns, and none of the network, socket or later settings are
                    // sent.
                    if (String.IsNullOrEmpty(txtBS1.Text) || String.IsNullOrEmpty(txtBS2.Text) || String.IsNullOrEmpty(txtBRP.Text))
                    {
                        // The logged text joins two localized strings: the name of this setting,
                        // then the empty-field message.
                        logger.Trace(
                                LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS") +
                                LanguageManager.Instance.getLocaltionStr("ControlNull"),
                                TraceType.Oth);
                        // Cleared by hand because a return inside the try skips the reset at its
                        // end. If it were left set, every later Set would stop at the busy check.
                        setFlag = false;
                        return;
                    }

                    // Each text box goes in as typed, so BS1 "6", BS2 "7" and BRP "4" become
                    // "6,7,4". No numeric range is checked here.
                    strSetValue = string.Format("{0},{1},{2}", txtBS1.Text, txtBS2.Text, txtBRP.Text);

                    if (param == null || param.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.Net)
                        {
                            recData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.CANCFG, strSetValue), TimeSpan.FromSeconds(6), 3);
                            sRcv = oc.ParseSetRcvData(recData);
                            if (sRcv.orderStatus == orderStatus.OK)
                            {
                                QueryParam thisparam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.CANCFG);
                                if (thisparam != null)
                                {
                                    thisparam.param = strSetValue;
                                }
                            }
                            else if (sRcv.orderStatus == orderStatus.Timeout)
                            {
                                TimeoutHint();
                                return;
                            }
                        }
                    }
                }


                #region 以太网

                // As in the CAN sections, the lookup comes before validation. The validation below
                // only checks that the three texts are non-empty, not that they parse as
                // addresses.
                param = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.NETPRM);

                // Address, mask and gateway must all be filled, even when DHCP is chosen.
                // Otherwise the method logs the problem and returns before any later setting.
                if (String.IsNullOrEmpty(txtStaticIP.Text) || String.IsNullOrEmpty(txtSubnetMask.Text) || String.IsNullOrEmpty(txtGateWayAddr.Text))
                {
                    // The same two-part localized message as the timing check, with the network
                    // setting's name first.
                    logger.Trace(
                            LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_WANN") +
                            LanguageManager.Instance.getLocaltionStr("ControlNull"),
                            TraceType.Oth);
                    // The same manual reset as in the timing check. Without it, the busy guard
                    // would block every later Set.
                    setFlag = false;
                    return;
                }

                // Index 0 selects the DHCP tag. Any other index, including -1 when nothing is
                // selected, falls into the STATIC branch. The three address texts are sent either
                // way, as "DHCP,ip,mask,gateway" or "STATIC,ip,mask,gateway".
                if (cmbIPAddrType.SelectedIndex == 0)
                {
                    strSetValue = string.Format("{0},{1},{2},{3}", "DHCP", txtStaticIP.Text, txtSubnetMask.Text, txtGateWayAddr.Text);
                }
                else
                {
                    // The extra parentheses around the mask text have no effect. The two formats
                    // differ only in the leading tag.
                    strSetValue = string.Format("{0},{1},{2},{3}", "STATIC", txtStaticIP.Text, (txtSubnetMask.Text), txtGateWayAddr.Text);
                }

                if (param == null || param.param != strSetValue)
                {
                    if (ConnectConfig.Instance.Type == ConnectType.Net)
                    {
                        // New address settings go out while the connector still targets
                        // CurrentDev.IP from the start of the method. The rest of this run keeps
                        // using that target, because the connector is not reinitialised here.
                        recData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.NETPRM, strSetValue), TimeSpan.FromSeconds(6), 3);
                        sRcv = oc.ParseSetRcvData(recData);
                        if (sRcv.orderStatus == orderStatus.OK)
                        {
                            QueryParam thisparam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.NETPRM);
                            if (thisparam != null)
                            {
                                thisparam.param = strSetValue;
                            }
                        }
                        else if (sRcv.orderStatus == orderStatus.Timeout)
                        {
                            TimeoutHint();
                            return;
                        }
                    }
                }

                // Transfer mode index 0 is TRANS, 1 is TPRTL and 2 is PROTOL. The TRPARM and PRTLP
                // sections below depend on this same index.
                if (cmbTMODE.SelectedIndex == 0)
                {
                    // TRANS is the only mode that also sends TRPARM further down.
                    strSetValue = "TRANS";
                }
                else if (cmbTMODE.SelectedIndex == 1)
                {
                    // TPRTL is the only mode that also sends the combo-built PRTLP further down.
                    strSetValue = "TPRTL";
                }
                else if (cmbTMODE.SelectedIndex == 2)
                {
                    strSetValue = "PROTOL";
                }

                // With no transfer-mode selection, strSetValue still holds the NETPRM string, and
                // that text is compared and may be sent as SRVMOD.
                param = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.SRVMOD);

                if (param == null || param.param != strSetValue)
                {
                    if (ConnectConfig.Instance.Type == ConnectType.Net)
                    {
                        recData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SRVMOD, strSetValue), TimeSpan.FromSeconds(6), 3);
                        sRcv = oc.ParseSetRcvData(recData);
                        if (sRcv.orderStatus == orderStatus.OK)
                        {
                            QueryParam thisparam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.SRVMOD);
                            if (thisparam != null)
                            {
                                thisparam.param = strSetValue;
                            }
                        }
                        else if (sRcv.orderStatus == orderStatus.Timeout)
                        {
                            TimeoutHint();
                            return;
                        }
                    }
                }

                // TRPARM is sent only in TRANS mode.
                if (cmbTMODE.SelectedIndex == 0)
                {
                    // Looked up only in TRANS mode, so in the other modes the TRPARM cache entry
                    // is left as it was.
                    param = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.TRPARM);
                    if (cbMSGID.Checked)
                    {
                        // The first flag comes from cbMSGID. The next step appends the cbMSG flag
                        // after a comma.
                        strSetValue = "1";
                    }
                    else
                    {
                        strSetValue = "0";
                    }

                    if (cbMSG.Checked)
                    {
                        // Two flags joined with a comma. MSGID checked and MSG unchecked give
                        // "1,0".
                        strSetValue = string.Format("{0},{1}", strSetValue, "1");
                    }
                    else
                    {
                        strSetValue = string.Format("{0},{1}", strSetValue, "0");
                    }

                    if (param == null || param.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.Net)
                        {
                            recData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.TRPARM, strSetValue), TimeSpan.FromSeconds(6), 3);
                            sRcv = oc.ParseSetRcvData(recData);
                            if (sRcv.orderStatus == orderStatus.OK)
                            {
                                QueryParam thisparam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.TRPARM);
                                if (thisparam != null)
                                {
                                    thisparam.param = strSetValue;
                                }
                            }
                            else if (sRcv.orderStatus == orderStatus.Timeout)
                            {
                                TimeoutHint();
                                return;
                            }
                        }
                    }
                }

                // PRTLP is sent only in TPRTL mode. It is built from the two combo texts as
                // "location,length". This section runs after the CAN section, so it is compared
                // against whatever PRTLP value that section may have cached in the same run.
                if (cmbTMODE.SelectedIndex == 1)
                {
                    param = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.PRTLP);
                    // Both parts are the combos' displayed text, not their indices. For example,
                    // "1" and "4" give "1,4".
                    strSetValue = string.Format("{0},{1}", cmbMARKlocation.Text, cmbMARKLength.Text);
                    if (param == null || param.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.Net)
                        {
                            recData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.PRTLP, strSetValue), TimeSpan.FromSeconds(6), 3);
                            sRcv = oc.ParseSetRcvData(recData);
                            if (sRcv.orderStatus == orderStatus.OK)
                            {
                                QueryParam thisparam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.PRTLP);
                                if (thisparam != null)
                                {
                                    thisparam.param = strSetValue;
                                }
                            }
                            else if (sRcv.orderStatus == orderStatus.Timeout)
                            {
                                TimeoutHint();
                                return;
                            }
                        }
                    }
                }

                // Direction index 0 is BOTHWAY, 1 is CAN-NET and 2 is NET-CAN.
                if (cmbTRDIR.SelectedIndex == 0)
                {
                    strSetValue = "BOTHWAY";
                }
                else if (cmbTRDIR.SelectedIndex == 1)
                {
                    strSetValue = "CAN-NET";
                }
                else if (cmbTRDIR.SelectedIndex == 2)
                {
                    strSetValue = "NET-CAN";
                }

                // With no direction selected, the text left by the previous section is compared
                // here instead: the TRPARM, PRTLP or SRVMOD text, depending on the mode.
                param = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.TRNDIR);

                if (param == null || param.param != strSetValue)
                {
                    if (ConnectConfig.Instance.Type == ConnectType.Net)
                    {
                        recData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.TRNDIR, strSetValue), TimeSpan.FromSeconds(6), 3);
                        sRcv = oc.ParseSetRcvData(recData);
                        if (sRcv.orderStatus == orderStatus.OK)
                        {
                            QueryParam thisparam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.TRNDIR);
                            if (thisparam != null)
                            {
                                thisparam.param = strSetValue;
                            }
                        }
                        else if (sRcv.orderStatus == orderStatus.Timeout)
                        {
                            TimeoutHint();
                            return;
                        }
                    }
                }

                // CAN filter index 0 is off, 1 is NDTF, 2 is EDTF and 3 is USER. Only USER also
                // sends the per-ID list below.
                if (cmbCANLT.SelectedIndex == 0)
                {
                    // cOFF is the shared off token. The same constant is also sent for SOCK0EN,
                    // SOCK0UDPDM, HEARTON0, REGEN and DHCPEN.
                    strSetValue = cOFF;
                }
                else if (cmbCANLT.SelectedIndex == 1)
                {
                    strSetValue = "NDTF";
                }
                else if (cmbCANLT.SelectedIndex == 2)
                {
                    strSetValue = "EDTF";
                }
                else if (cmbCANLT.SelectedIndex == 3)
                {
                    // USER is the only filter choice that runs the per-ID loop below.
                    strSetValue = "USER";
                }

                // CANPF goes out before any CANMLT entry, so in a single run the filter mode
                // command always comes before the list entries.
                param = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.CANPF);

                if (param == null || param.param != strSetValue)
                {
                    if (ConnectConfig.Instance.Type == ConnectType.Net)
                    {
                        recData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.CANPF, strSetValue), TimeSpan.FromSeconds(6), 3);
                        sRcv = oc.ParseSetRcvData(recData);
                        if (sRcv.orderStatus == orderStatus.OK)
                        {
                            QueryParam thisparam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.CANPF);
                            if (thisparam != null)
                            {
                                thisparam.param = strSetValue;
                            }
                        }
                        else if (sRcv.orderStatus == orderStatus.Timeout)
                        {
                            TimeoutHint();
                            return;
                        }
                    }
                }

                //测试过滤结果表是否为空(是自定义的话，判断空，再过滤设置)
                if (cmbCANLT.SelectedIndex == 3)
                {

                    // Keeps only distinct Type/ID pairs and replaces dtFrameListInfo with the
                    // result, so duplicate filter rows are sent once and the table stays
                    // deduplicated after this call.
                    DataView view = new DataView(dtFrameListInfo);
                    // ToTable with distinct set to true keeps only the two named columns. Any
                    // other column of dtFrameListInfo is dropped from the new table, and rows with
                    // the same Type and ID text remain only once.
                    dtFrameListInfo = view.ToTable(true, "Type", "ID");
                    // Called before any entry is sent, so it sees the deduplicated table even if a
                    // later exchange times out.
                    RefreshDataTable();

                    // Filter entries are not compared with the cache. Every entry is sent on every
                    // Set, and the CANMLT cache ends up holding only the last entry accepted. Rows
                    // with an empty Type or ID are skipped.
                    for (int i = 0; i < dtFrameListInfo.Rows.Count; i++)
                    {
                        // A DBNull cell turns into an empty string through ToString, so the check
                        // below skips it like an empty value.
                        string type = dtFrameListInfo.Rows[i]["Type"].ToString();
                        string id = dtFrameListInfo.Rows[i]["ID"].ToString();
                        if (!string.IsNullOrEmpty(type) && !String.IsNullOrEmpty(id))
                        {

                            // Matches both the Chinese and the English label for a standard frame,
                            // so the table works in either UI language. The non-short-circuit |
                            // has the same result as || here. A Type that matches neither this nor
                            // the extended check sends nothing.
                            if (type.Contains("标准") | type.Contains("Standard"))
                            {
                                // The ID text is appended as typed, so a Standard row with ID
                                // "123" sends "NDTF,123".
                                strSetValue = "NDTF," + id;
                                // Every row is its own exchange. n valid rows cost n round trips
                                // on each Set, even when none of them changed since the last run.
                                recData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.CANMLT, strSetValue), TimeSpan.FromSeconds(6), 3);
                                sRcv = oc.ParseSetRcvData(recData);
                                if (sRcv.orderStatus == orderStatus.OK)
                                {
                                    QueryParam thisparam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.CANMLT);
                                    if (thisparam != null)
                                    {
                                        thisparam.param = strSetValue;
                                    }
                                }
                                else if (sRcv.orderStatus == orderStatus.Timeout)
                                {
                                    // A timeout on any row stops the loop and the rest of the Set.
                                    // The rows before it have already been sent.
                                    TimeoutHint();
                                    return;
                                }
                            }
                            else if (type.Contains("扩展") | type.Contains("Extended"))
                            {
                                // Extended rows use the same layout with the EDTF tag, so ID "123"
                                // sends "EDTF,123".
                                strSetValue = "EDTF," + id;
                                recData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.CANMLT, strSetValue), TimeSpan.FromSeconds(6), 3);
                                sRcv = oc.ParseSetRcvData(recData);
                                if (sRcv.orderStatus == orderStatus.OK)
                                {
                                    QueryParam thisparam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.CANMLT);
                                    if (thisparam != null)
                                    {
                                        thisparam.param = strSetValue;
                                    }
                                }
                                else if (sRcv.orderStatus == orderStatus.Timeout)
                                {
                                    TimeoutHint();
                                    return;
                                }
                            }
                        }
                    }

                }

                // Exactly one socket mode branch runs. The final else covers UDP server when none
                // of the first three radios is checked.
                if (rdbtnTcpclient.Checked)
                {
                    // TCP client mode sends five commands in this order: SOCK0, SOCK1, SOCK0EN,
                    // TCPC0 and TCPC0RT, each compared with its own cache entry.
                    param = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.SOCK0);
                    // TCP client sends "TCPC,serverIp,remotePort" as SOCK0, then
                    // "remotePort,localPort" as SOCK1.
                    strSetValue = string.Format("{0},{1},{2}", "TCPC", txtServerIp.Text, txtRemotPort.Text);
                    if (param == null || param.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.Net)
                        {
                            recData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SOCK0, strSetValue), TimeSpan.FromSeconds(6), 3);
                            sRcv = oc.ParseSetRcvData(recData);
                            if (sRcv.orderStatus == orderStatus.OK)
                            {
                                QueryParam thisparam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.SOCK0);
                                if (thisparam != null)
                                {
                                    thisparam.param = strSetValue;
                                }
                            }
                            else if (sRcv.orderStatus == orderStatus.Timeout)
                            {
                                TimeoutHint();
                                return;
                            }
                        }
                    }
                    param = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.SOCK1);
                    // txtRemotPort feeds both SOCK0 and SOCK1, so one change to that box can
                    // resend both. For example, remote 5000 and local 6000 give "5000,6000".
                    strSetValue = string.Format("{0},{1}", txtRemotPort.Text, txtSockALocalPort.Text);
                    if (param == null || param.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.Net)
                        {
                            recData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SOCK1, strSetValue), TimeSpan.FromSeconds(6), 3);
                            sRcv = oc.ParseSetRcvData(recData);
                            if (sRcv.orderStatus == orderStatus.OK)
                            {
                                QueryParam thisparam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.SOCK1);
                                if (thisparam != null)
                                {
                                    thisparam.param = strSetValue;
                                }
                            }
                            else if (sRcv.orderStatus == orderStatus.Timeout)
                            {
                                TimeoutHint();
                                return;
                            }
                        }
                    }

                    // Short-link choice. Only index 0 maps to cOFF, so index -1 also sends cON.
                    param = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.SOCK0EN);
                    // Index 0 turns the short-link option off. Any other index turns it on.
                    if (cmbShortLink.SelectedIndex == 0)
                    {
                        strSetValue = cOFF;
                    }
                    else
                    {
                        strSetValue = cON;
                    }
                    if (param == null || param.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.Net)
                        {
                            recData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SOCK0EN, strSetValue), TimeSpan.FromSeconds(6), 3);
                            sRcv = oc.ParseSetRcvData(recData);
                            if (sRcv.orderStatus == orderStatus.OK)
                            {
                                QueryParam thisparam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.SOCK0EN);
                                if (thisparam != null)
                                {
                                    thisparam.param = strSetValue;
                                }
                            }
                            else if (sRcv.orderStatus == orderStatus.Timeout)
                            {
                                TimeoutHint();
                                return;
                            }
                        }
                    }

                    param = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.TCPC0);
                    // The text box is sent raw. An empty box becomes an empty parameter whenever
                    // it differs from the cache, and nothing here checks that the text is a
                    // number.
                    strSetValue = txtTCshtime.Text;
                    if (param == null || param.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.Net)
                        {
                            recData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.TCPC0, strSetValue), TimeSpan.FromSeconds(6), 3);
                            sRcv = oc.ParseSetRcvData(recData);
                            if (sRcv.orderStatus == orderStatus.OK)
                            {
                                QueryParam thisparam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.TCPC0);
                                if (thisparam != null)
                                {
                                    thisparam.param = strSetValue;
                                }
                            }
                            else if (sRcv.orderStatus == orderStatus.Timeout)
                            {
                                TimeoutHint();
                                return;
                            }
                        }
                    }

                    param = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.TCPC0RT);
                    // The same raw-text rule as TCPC0, read from txtRCTIM and compared with its
                    // own entry.
                    strSetValue = txtRCTIM.Text;
                    if (param == null || param.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.Net)
                        {
                            recData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.TCPC0RT, strSetValue), TimeSpan.FromSeconds(6), 3);
                            sRcv = oc.ParseSetRcvData(recData);
                            if (sRcv.orderStatus == orderStatus.OK)
                            {
                                QueryParam thisparam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.TCPC0RT);
                                if (thisparam != null)
                                {
                                    thisparam.param = strSetValue;
                                }
                            }
                            else if (sRcv.orderStatus == orderStatus.Timeout)
                            {
                                TimeoutHint();
                                return;
                            }
                        }
                    }
                }
                else if (rdbtnTcpServer.Checked)
                {
                    // TCP server mode sends three commands: SOCK0, TCPS0 and TCPS0T. No SOCK1 is
                    // sent in this mode.
                    param = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.SOCK0);
                    // Server modes send DevIp rather than a form field as the address, together
                    // with the local port.
                    strSetValue = string.Format("{0},{1},{2}", "TCPS", DevIp, txtSockALocalPort.Text);
                    if (param == null || param.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.Net)
                        {
                            recData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SOCK0, strSetValue), TimeSpan.FromSeconds(6), 3);
                            sRcv = oc.ParseSetRcvData(recData);
                            if (sRcv.orderStatus == orderStatus.OK)
                            {
                                QueryParam thisparam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.SOCK0);
                                if (thisparam != null)
                                {
                                    thisparam.param = strSetValue;
                                }
                            }
                            else if (sRcv.orderStatus == orderStatus.Timeout)
                            {
                                TimeoutHint();
                                return;
                            }
                        }
                    }

                    param = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.TCPS0);
                    // For TCP server, TCPS0 and TCPS0T are sent straight from the text of their
                    // controls.
                    strSetValue = txtTCnumber.Text;
                    if (param == null || param.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.Net)
                        {
                            recData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.TCPS0, strSetValue), TimeSpan.FromSeconds(6), 3);
                            sRcv = oc.ParseSetRcvData(recData);
                            if (sRcv.orderStatus == orderStatus.OK)
                            {
                                QueryParam thisparam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.TCPS0);
                                if (thisparam != null)
                                {
                                    thisparam.param = strSetValue;
                                }
                            }
                            else if (sRcv.orderStatus == orderStatus.Timeout)
                            {
                                TimeoutHint();
                                return;
                            }
                        }
                    }

                    param = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.TCPS0T);
                    // Uses the combo's displayed text rather than its index, so the item text
                    // itself is what goes to the device.
                    strSetValue = cmbKickKeep.Text;
                    if (param == null || param.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.Net)
                        {
                            recData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.TCPS0T, strSetValue), TimeSpan.FromSeconds(6), 3);
                            sRcv = oc.ParseSetRcvData(recData);
                            if (sRcv.orderStatus == orderStatus.OK)
                            {
                                QueryParam thisparam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.TCPS0T);
                                if (thisparam != null)
                                {
                                    thisparam.param = strSetValue;
                                }
                            }
                            else if (sRcv.orderStatus == orderStatus.Timeout)
                            {
                                TimeoutHint();
                                return;
                            }
                        }
                    }
                }
                else if (rdbtnUdpClient.Checked)
                {
                    // Index 0 is plain UDP client. Any other index sends MULT with the same
                    // address and port fields.
                    if (cmbUDP.SelectedIndex == 0)
                    {
                        // For example, server text "host" and port 5000 give "UDPC,host,5000". The
                        // MULT branch differs only in the tag, and index -1 also takes the MULT
                        // branch.
                        strSetValue = string.Format("{0},{1},{2}", "UDPC", txtServerIp.Text, txtRemotPort.Text);
                    }
                    else
                    {
                        strSetValue = string.Format("{0},{1},{2}", "MULT", txtServerIp.Text, txtRemotPort.Text);
                    }

                    // UDP client mode sends SOCK0, SOCK1 and SOCK0UDPDM. It is the only socket
                    // mode that sends SOCK0UDPDM.
                    param = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.SOCK0);
                    if (param == null || param.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.Net)
                        {
                            recData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SOCK0, strSetValue), TimeSpan.FromSeconds(6), 3);
                            sRcv = oc.ParseSetRcvData(recData);
                            if (sRcv.orderStatus == orderStatus.OK)
                            {
                                QueryParam thisparam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.SOCK0);
                                if (thisparam != null)
                                {
                                    thisparam.param = strSetValue;
                                }
                            }
                            else if (sRcv.orderStatus == orderStatus.Timeout)
                            {
                                TimeoutHint();
                                return;
                            }
                        }
                    }

                    param = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.SOCK1);
                    strSetValue = string.Format("{0},{1}", txtRemotPort.Text, txtSockALocalPort.Text);
                    if (param == null || param.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.Net)
                        {
                            recData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SOCK1, strSetValue), TimeSpan.FromSeconds(6), 3);
                            sRcv = oc.ParseSetRcvData(recData);
                            if (sRcv.orderStatus == orderStatus.OK)
                            {
                                QueryParam thisparam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.SOCK1);
                                if (thisparam != null)
                                {
                                    thisparam.param = strSetValue;
                                }
                            }
                            else if (sRcv.orderStatus == orderStatus.Timeout)
                            {
                                TimeoutHint();
                                return;
                            }
                        }
                    }

                    param = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.SOCK0UDPDM);

                    // Only indices 0 and 1 set a value here. Another index leaves the SOCK1 string
                    // from just above in strSetValue.
                    if (cmbUdpdatafrom.SelectedIndex == 0)
                    {
                        strSetValue = cOFF;
                    }
                    else if (cmbUdpdatafrom.SelectedIndex == 1)
                    {
                        strSetValue = cON;
                    }

                    if (param == null || param.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.Net)
                        {
                            recData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SOCK0UDPDM, strSetValue), TimeSpan.FromSeconds(6), 3);
                            sRcv = oc.ParseSetRcvData(recData);
                            if (sRcv.orderStatus == orderStatus.OK)
                            {
                                QueryParam thisparam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.SOCK0UDPDM);
                                if (thisparam != null)
                                {
                                    thisparam.param = strSetValue;
                                }
                            }
                            else if (sRcv.orderStatus == orderStatus.Timeout)
                            {
                                TimeoutHint();
                                return;
                            }
                        }
                    }
                }
                else
                {
                    // Reached whenever none of the first three radios is checked, including when
                    // no socket radio is checked at all, and sends the UDPS tag.
                    param = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.SOCK0);
                    // UDP server sends SOCK0 with DevIp and the local port, and reuses the same
                    // SOCK1 format as the client modes.
                    strSetValue = string.Format("{0},{1},{2}", "UDPS", DevIp, txtSockALocalPort.Text);
                    if (param == null || param.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.Net)
                        {
                            recData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SOCK0, strSetValue), TimeSpan.FromSeconds(6), 3);
                            sRcv = oc.ParseSetRcvData(recData);
                            if (sRcv.orderStatus == orderStatus.OK)
                            {
                                QueryParam thisparam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.SOCK0);
                                if (thisparam != null)
                                {
                                    thisparam.param = strSetValue;
                                }
                            }
                            else if (sRcv.orderStatus == orderStatus.Timeout)
                            {
                                TimeoutHint();
                                return;
                            }
                        }
                    }

                    // The same "remotePort,localPort" text as in the client modes, although SOCK0
                    // in this mode carries DevIp and the local port but no remote port.
                    param = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.SOCK1);
                    strSetValue = string.Format("{0},{1}", txtRemotPort.Text, txtSockALocalPort.Text);
                    if (param == null || param.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.Net)
                        {
                            recData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SOCK1, strSetValue), TimeSpan.FromSeconds(6), 3);
                            sRcv = oc.ParseSetRcvData(recData);
                            if (sRcv.orderStatus == orderStatus.OK)
                            {
                                QueryParam thisparam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.SOCK1);
                                if (thisparam != null)
                                {
                                    thisparam.param = strSetValue;
                                }
                            }
                            else if (sRcv.orderStatus == orderStatus.Timeout)
                            {
                                TimeoutHint();
                                return;
                            }
                        }
                    }
                }

                // Index 0 only sends HEARTON0 off. Indices 1 and 2 send the heartbeat mode and its
                // data but do not send HEARTON0.
                if (cmbHeartbeatEn.SelectedIndex == 0)
                {
                    // With no heartbeat selection (-1), none of the three branches runs and no
                    // heartbeat command is sent at all.
                    param = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.HEARTON0);
                    strSetValue = cOFF;
                    if (param == null || param.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.Net)
                        {
                            recData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.HEARTON0, strSetValue), TimeSpan.FromSeconds(6), 3);
                            sRcv = oc.ParseSetRcvData(recData);
                            if (sRcv.orderStatus == orderStatus.OK)
                            {
                                QueryParam thisparam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.HEARTON0);
                                if (thisparam != null)
                                {
                                    thisparam.param = strSetValue;
                                }
                            }
                            else if (sRcv.orderStatus == orderStatus.Timeout)
                            {
                                TimeoutHint();
                                return;
                            }
                        }
                    }
                }
                else if (cmbHeartbeatEn.SelectedIndex == 1)
                {
                    // Network heartbeat: the mode goes first, then the interval, then the data.
                    param = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.HEARTMOD);
                    // The CAN branch writes the same HEARTMOD key with "CAN", so switching between
                    // network and CAN heartbeat always makes this compare fail and resends the
                    // mode.
                    strSetValue = "NET";
                    if (param == null || param.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.Net)
                        {
                            recData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.HEARTMOD, strSetValue), TimeSpan.FromSeconds(6), 3);
                            sRcv = oc.ParseSetRcvData(recData);
                            if (sRcv.orderStatus == orderStatus.OK)
                            {
                                QueryParam thisparam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.HEARTMOD);
                                if (thisparam != null)
                                {
                                    thisparam.param = strSetValue;
                                }
                            }
                            else if (sRcv.orderStatus == orderStatus.Timeout)
                            {
                                TimeoutHint();
                                return;
                            }
                        }
                    }

                    param = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.HEARTIV);
                    // The network heartbeat interval comes from txtHeartbeatTime. The CAN branch
                    // writes the same HEARTIV key from txtHeartbeatCAN, so the cache holds
                    // whichever was sent last.
                    strSetValue = txtHeartbeatTime.Text;
                    if (param == null || param.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.Net)
                        {
                            recData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.HEARTIV, strSetValue), TimeSpan.FromSeconds(6), 3);
                            sRcv = oc.ParseSetRcvData(recData);
                            if (sRcv.orderStatus == orderStatus.OK)
                            {
                                QueryParam thisparam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.HEARTIV);
                                if (thisparam != null)
                                {
                                    thisparam.param = strSetValue;
                                }
                            }
                            else if (sRcv.orderStatus == orderStatus.Timeout)
                            {
                                TimeoutHint();
                                return;
                            }
                        }
                    }

                    // Both keys read txtHeartbeatData. Data type index 0 sends it under HEARTDT,
                    // and any other index sends it under HEARTHEX.
                    if (cmbHeartbeatDtType.SelectedIndex == 0)
                    {
                        // Each data key has its own cache entry, so the text is compared only with
                        // what HEARTDT last accepted, not with the HEARTHEX entry.
                        param = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.HEARTDT);
                        strSetValue = txtHeartbeatData.Text;
                        if (param == null || param.param != strSetValue)
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.Net)
                            {
                                recData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.HEARTDT, strSetValue), TimeSpan.FromSeconds(6), 3);
                                sRcv = oc.ParseSetRcvData(recData);
                                if (sRcv.orderStatus == orderStatus.OK)
                                {
                                    QueryParam thisparam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.HEARTDT);
                                    if (thisparam != null)
                                    {
                                        thisparam.param = strSetValue;
                                    }
                                }
                                else if (sRcv.orderStatus == orderStatus.Timeout)
                                {
                                    TimeoutHint();
                                    return;
                                }
                            }
                        }
                    }
                    else
                    {
                        // The same text as the HEARTDT branch, compared only with the HEARTHEX
                        // entry.
                        param = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.HEARTHEX);
                        strSetValue = txtHeartbeatData.Text;
                        if (param == null || param.param != strSetValue)
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.Net)
                            {
                                recData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.HEARTHEX, strSetValue), TimeSpan.FromSeconds(6), 3);
                                sRcv = oc.ParseSetRcvData(recData);
                                if (sRcv.orderStatus == orderStatus.OK)
                                {
                                    QueryParam thisparam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.HEARTHEX);
                                    if (thisparam != null)
                                    {
                                        thisparam.param = strSetValue;
                                    }
                                }
                                else if (sRcv.orderStatus == orderStatus.Timeout)
                                {
                                    TimeoutHint();
                                    return;
                                }
                            }
                        }
                    }
                }
                else if (cmbHeartbeatEn.SelectedIndex == 2)
                {
                    // CAN heartbeat: sends the mode and interval, then a single packed CAN frame
                    // under CANFR.
                    param = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.HEARTMOD);
                    // CAN mode sends no HEARTDT or HEARTHEX. The frame data travels inside the
                    // CANFR text built below.
                    strSetValue = "CAN";
                    if (param == null || param.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.Net)
                        {
                            recData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.HEARTMOD, strSetValue), TimeSpan.FromSeconds(6), 3);
                            sRcv = oc.ParseSetRcvData(recData);
                            if (sRcv.orderStatus == orderStatus.OK)
                            {
                                QueryParam thisparam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.HEARTMOD);
                                if (thisparam != null)
                                {
                                    thisparam.param = strSetValue;
                                }
                            }
                            else if (sRcv.orderStatus == orderStatus.Timeout)
                            {
                                TimeoutHint();
                                return;
                            }
                        }
                    }

                    param = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.HEARTIV);
                    strSetValue = txtHeartbeatCAN.Text;
                    if (param == null || param.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.Net)
                        {
                            recData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.HEARTIV, strSetValue), TimeSpan.FromSeconds(6), 3);
                            sRcv = oc.ParseSetRcvData(recData);
                            if (sRcv.orderStatus == orderStatus.OK)
                            {
                                QueryParam thisparam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.HEARTIV);
                                if (thisparam != null)
                                {
                                    thisparam.param = strSetValue;
                                }
                            }
                            else if (sRcv.orderStatus == orderStatus.Timeout)
                            {
                                TimeoutHint();
                                return;
                            }
                        }
                    }

                    // The header byte starts at 0. Bit 0x80 is set from cmbHeartFrame, bit 0x40
                    // from cmbHeartFrameType, and the data length goes in the low bits. Because
                    // the start is 0, the &= lines only make sure their bit is clear.
                    byte high = 0;
                    //帧ID
                    if (cmbHeartFrame.SelectedIndex == 0)
                    {
                        high &= 0x7F;
                    }
                    else
                    {
                        // Any frame choice other than index 0, including -1, sets bit 7.
                        high |= 0x80;
                    }

                    //帧格式
                    if (cmbHeartFrameType.SelectedIndex == 0)
                    {
                        high &= 0xBF;
                    }
                    else
                    {
                        // Any format choice other than index 0, including -1, sets bit 6.
                        high |= 0x40;
                    }

                    // The low bits hold the data length in bytes, taken as hex text length divided
                    // by 2 with integer division. For example, "11223344" is 8 characters, which
                    // gives 4, and with frame index 1 and format index 0 the byte becomes 0x80 |
                    // 0x04 = 0x84. An odd length drops the last half byte from the count.
                    high = (byte)(high | (txtHeartFrameData.Text.Length / 2));

                    // Looked up after the header byte is built. When the ID fits in 8 characters
                    // and the data in 16, the text compared below is exactly 26 characters long.
                    param = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.CANFR);

                    // Builds the CANFR string as two hex digits for the header byte, then the ID
                    // left-padded to 8 characters, then the data right-padded to 16 characters.
                    // For example, header 0x84, ID "123" and data "11223344" give "84" +
                    // "00000123" + "1122334400000000". Convert.ToString(byte, 16) writes lowercase
                    // hex. PadLeft and PadRight only add characters and never cut, so longer input
                    // makes a longer string.
                    strSetValue = Convert.ToString(high, 16).PadLeft(2, '0') + txtHeartFrameID.Text.PadLeft(8, '0') + txtHeartFrameData.Text.PadRight(16, '0');

                    // The compare is ordinal and case-sensitive, so header text "c8" and "C8"
                    // count as different values and the frame would be sent again.
                    if (param == null || param.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.Net)
                        {
                            recData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.CANFR, strSetValue), TimeSpan.FromSeconds(6), 3);
                            sRcv = oc.ParseSetRcvData(recData);
                            if (sRcv.orderStatus == orderStatus.OK)
                            {
                                QueryParam thisparam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.CANFR);
                                if (thisparam != null)
                                {
                                    thisparam.param = strSetValue;
                                }
                            }
                            else if (sRcv.orderStatus == orderStatus.Timeout)
                            {
                                TimeoutHint();
                                return;
                            }
                        }
                    }
                }

                // Registration index 0 is off, 1 is MAC and 2 is USR.
                if (cmbRegisterEn.SelectedIndex == 0)
                {
                    strSetValue = cOFF;
                }
                else if (cmbRegisterEn.SelectedIndex == 1)
                {
                    strSetValue = "MAC";
                }
                else if (cmbRegisterEn.SelectedIndex == 2)
                {
                    strSetValue = "USR";
                }

                // With no registration selection, strSetValue still holds the text of the last
                // heartbeat or socket command sent or built, and that text is compared here as
                // REGEN.
                param = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.REGEN);

                if (param == null || param.param != strSetValue)
                {
                    if (ConnectConfig.Instance.Type == ConnectType.Net)
                    {
                        recData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.REGEN, strSetValue), TimeSpan.FromSeconds(6), 3);
                        sRcv = oc.ParseSetRcvData(recData);
                        if (sRcv.orderStatus == orderStatus.OK)
                        {
                            QueryParam thisparam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.REGEN);
                            if (thisparam != null)
                            {
                                thisparam.param = strSetValue;
                            }
                        }
                        else if (sRcv.orderStatus == orderStatus.Timeout)
                        {
                            TimeoutHint();
                            return;
                        }
                    }
                }

                // The send policy (FIRST, EVERY or ALL) is sent only while registration is
                // enabled.
                if (cmbRegisterEn.SelectedIndex != 0)
                {
                    // Runs for indices 1 and 2 and also for -1, since only index 0 is excluded.
                    if (cmbRegisterSend.SelectedIndex == 0)
                    {
                        strSetValue = "FIRST";
                    }
                    else if (cmbRegisterSend.SelectedIndex == 1)
                    {
                        strSetValue = "EVERY";
                    }
                    else if (cmbRegisterSend.SelectedIndex == 2)
                    {
                        strSetValue = "ALL";
                    }

                    // With no send-policy selection, the REGEN text set just above is carried over
                    // and compared as REGTYP.
                    param = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.REGTYP);

                    if (param == null || param.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.Net)
                        {
                            recData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.REGTYP, strSetValue), TimeSpan.FromSeconds(6), 3);
                            sRcv = oc.ParseSetRcvData(recData);
                            if (sRcv.orderStatus == orderStatus.OK)
                            {
                                QueryParam thisparam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.REGTYP);
                                if (thisparam != null)
                                {
                                    thisparam.param = strSetValue;
                                }
                            }
                            else if (sRcv.orderStatus == orderStatus.Timeout)
                            {
                                TimeoutHint();
                                return;
                            }
                        }
                    }
                }

                // Custom registration data is sent only for USR. Type index 0 sends txtRegisterDt
                // under REGDT, and any other index sends the same text under REGDTHEX.
                if (cmbRegisterEn.SelectedIndex == 2)
                {
                    // Index 0 picks the REGDT key. Any other index, including -1, picks REGDTHEX.
                    if (cmbRegisterType.SelectedIndex == 0)
                    {
                        param = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.REGDT);

                        // The text is sent unchanged, and nothing here checks that it fits the
                        // chosen key.
                        strSetValue = txtRegisterDt.Text;
                        if (param == null || param.param != strSetValue)
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.Net)
                            {
                                recData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.REGDT, strSetValue), TimeSpan.FromSeconds(6), 3);
                                sRcv = oc.ParseSetRcvData(recData);
                                if (sRcv.orderStatus == orderStatus.OK)
                                {
                                    QueryParam thisparam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.REGDT);
                                    if (thisparam != null)
                                    {
                                        thisparam.param = strSetValue;
                                    }
                                }
                                else if (sRcv.orderStatus == orderStatus.Timeout)
                                {
                                    TimeoutHint();
                                    return;
                                }
                            }
                        }
                    }
                    else
                    {
                        param = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.REGDTHEX);

                        strSetValue = txtRegisterDt.Text;
                        if (param == null || param.param != strSetValue)
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.Net)
                            {
                                recData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.REGDTHEX, strSetValue), TimeSpan.FromSeconds(6), 3);
                                sRcv = oc.ParseSetRcvData(recData);
                                if (sRcv.orderStatus == orderStatus.OK)
                                {
                                    QueryParam thisparam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.REGDTHEX);
                                    if (thisparam != null)
                                    {
                                        thisparam.param = strSetValue;
                                    }
                                }
                                else if (sRcv.orderStatus == orderStatus.Timeout)
                                {
                                    TimeoutHint();
                                    return;
                                }
                            }
                        }
                    }
                }

                // Work mode comes from three radio buttons. If none is checked, the previous value
                // is carried over.
                if (rbNormal.Checked)
                {
                    strSetValue = "NORMAL";
                }
                else if (rbListen.Checked)
                {
                    strSetValue = "SILENT";
                }
                else if (rbLoop.Checked)
                {
                    strSetValue = "LOOPBACK";
                }

                // With none of the three radios checked, the text carried over from the
                // registration sections is compared as DOMMOD.
                param = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.DOMMOD);

                if (param == null || param.param != strSetValue)
                {
                    if (ConnectConfig.Instance.Type == ConnectType.Net)
                    {
                        recData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.DOMMOD, strSetValue), TimeSpan.FromSeconds(6), 3);
                        sRcv = oc.ParseSetRcvData(recData);
                        if (sRcv.orderStatus == orderStatus.OK)
                        {
                            QueryParam thisparam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.DOMMOD);
                            if (thisparam != null)
                            {
                                thisparam.param = strSetValue;
                            }
                        }
                        else if (sRcv.orderStatus == orderStatus.Timeout)
                        {
                            TimeoutHint();
                            return;
                        }
                    }
                }


                // Both boxes are sent as raw text. For example, length "1024" and time "10" give
                // "1024,10".
                param = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.PACKTM);
                // Packing length and time are joined as "length,time".
                strSetValue = string.Format("{0},{1}", txtPackLenth.Text, txtPackTime.Text);

                if (param == null || param.param != strSetValue)
                {
                    if (ConnectConfig.Instance.Type == ConnectType.Net)
                    {
                        recData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.PACKTM, strSetValue), TimeSpan.FromSeconds(6), 3);
                        sRcv = oc.ParseSetRcvData(recData);
                        if (sRcv.orderStatus == orderStatus.OK)
                        {
                            QueryParam thisparam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.PACKTM);
                            if (thisparam != null)
                            {
                                thisparam.param = strSetValue;
                            }
                        }
                        else if (sRcv.orderStatus == orderStatus.Timeout)
                        {
                            TimeoutHint();
                            return;
                        }
                    }
                }

                // DHCPEN is driven by rbY/rbN, separately from the DHCP/STATIC choice in NETPRM
                // above.
                if (rbY.Checked)
                {
                    strSetValue = cON;
                }
                else if (rbN.Checked)
                {
                    strSetValue = cOFF;
                }

                // With neither rbY nor rbN checked, the PACKTM text is carried into this compare.
                param = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.DHCPEN);

                if (param == null || param.param != strSetValue)
                {
                    if (ConnectConfig.Instance.Type == ConnectType.Net)
                    {
                        recData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.DHCPEN, strSetValue), TimeSpan.FromSeconds(6), 3);
                        sRcv = oc.ParseSetRcvData(recData);
                        if (sRcv.orderStatus == orderStatus.OK)
                        {
                            QueryParam thisparam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.DHCPEN);
                            if (thisparam != null)
                            {
                                thisparam.param = strSetValue;
                            }
                        }
                        else if (sRcv.orderStatus == orderStatus.Timeout)
                        {
                            TimeoutHint();
                            return;
                        }
                    }
                }

                param = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.RSTIM);
                // Sent as the raw text of txtRSTIM and compared only with the RSTIM entry.
                strSetValue = txtRSTIM.Text;
                if (param == null || param.param != strSetValue)
                {
                    if (ConnectConfig.Instance.Type == ConnectType.Net)
                    {
                        recData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.RSTIM, strSetValue), TimeSpan.FromSeconds(6), 3);
                        sRcv = oc.ParseSetRcvData(recData);
                        if (sRcv.orderStatus == orderStatus.OK)
                        {
                            QueryParam thisparam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.RSTIM);
                            if (thisparam != null)
                            {
                                thisparam.param = strSetValue;
                            }
                        }
                        else if (sRcv.orderStatus == orderStatus.Timeout)
                        {
                            TimeoutHint();
                            return;
                        }
                    }
                }

                // The last command of the run. It is the only one whose OK reply also changes
                // local settings outside the parameter cache.
                param = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.FDSWORD);
                // Search port and keyword are sent as "port,keyword".
                strSetValue = string.Format("{0},{1}", txtsearhport.Text, txtKeyWord.Text);
                if (param == null || param.param != strSetValue)
                {
                    if (ConnectConfig.Instance.Type == ConnectType.Net)
                    {
                        recData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.FDSWORD, strSetValue), TimeSpan.FromSeconds(6), 3);
                        sRcv = oc.ParseSetRcvData(recData);
                        if (sRcv.orderStatus == orderStatus.OK)
                        {
                            QueryParam thisparam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.FDSWORD);
                            if (thisparam != null)
                            {
                                thisparam.param = strSetValue;
                            }
                            // The ini file is written only after the device accepts FDSWORD. If
                            // the value matches the cache, nothing is sent and the ini is left as
                            // it was.
                            OperateIniFile.WriteIniPara("Search", "Keyword", txtKeyWord.Text);
                            // Both ini values are read straight from the text boxes, matching the
                            // two halves of the FDSWORD text just accepted.
                            OperateIniFile.WriteIniPara("Search", "port", txtsearhport.Text);
                        }
                        else if (sRcv.orderStatus == orderStatus.Timeout)
                        {
                            // A timeout here leaves the ini file unchanged, because the writes
                            // happen only in the OK branch.
                            TimeoutHint();
                            return;
                        }
                    }
                }
                #endregion  

                // setFlag is cleared when the whole sequence completes (and by each early return).
                setFlag = false;

            }
            catch (Exception ex)
            {
                // The exception is discarded without logging. The only effect is clearing setFlag
                // so the next Set can run.
                setFlag = false;
            }
        }
    }

}
