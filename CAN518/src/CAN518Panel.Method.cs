/*
 * Writes the converter's settings from the panel's controls to the device, building one
 * comma-separated text value for each parameter command. Over UDP each value is sent through
 * udpSocketDeviceManager and its reply awaited; after a successful reply the matching entry in
 * publicFun.lisqueryParams is updated. Over serial each value is compared with that cache, and
 * changed values are queued in OrderCmd.lisSendOrders for tmrSendTimer_Tick to send. Both paths
 * follow a similar order: mode and CAN settings, addressing, work type and filters, sockets A and
 * B, heartbeat, registration, timing and search settings, Modbus, the four table transfers, then
 * SAVE. The setFlag field marks a run in progress and shuts out overlapping queries, sets and
 * searches.
 */
using System;
using System.Data;
using System.Linq;
using System.Net.Sockets;
using System.Net;
using System.Windows.Forms;
using ContentCore.Util;
using Localization;
using ContentCore.Models;
using ContentCore.Events;
using Control = System.Windows.Forms.Control;
using IPAddress = System.Net.IPAddress;

namespace CAN518
{
    using ContentCore;
    public partial class CAN518Panel
    {
        #region 公共方法

        /// <summary>
        /// 设置参数。
        /// </summary>
        public override async void SetParam()
        {
            // The error counter is reset first so that each run starts counting failed parameters
            // from zero, even when the guard below returns at once.
            SetErrParamNum = 0;
            // Only one query, set or search may run at a time, because they all share the same
            // connector and parameter cache; a second click while one is running does nothing.
            if (queryFlag || setFlag || isSearch)
                return;
            // The form fields are checked before setFlag is raised, so a check that stops here
            // never leaves the panel marked as busy.
            CheckFormat();
            // setFlag stays true for the whole async run. It is cleared after the save command on
            // the network path, when the serial queue is empty, by an early return, or in the catch
            // block.
            setFlag = true;


            // This method is async void, so no caller can observe a failure. The catch at the end
            // is the only place that clears setFlag when an exception is thrown, for example from
            // a Substring on a short cached value.
            try
            {
                // Over the network each value is sent and its reply awaited before the next one.
                // Over serial the values are only queued with AddSave and sent later by the timer.
                if (ConnectConfig.Instance.Type == ConnectType.UDP)
                {
                    // Without a selected device there is no address to send to, so nothing is
                    // sent.
                    if (!CheckDevNotNull()) return;

                    // The connector is rebound on every run to the current device's IP and port
                    // and the chosen local port, because CurrentDev is cleared at the end of each
                    // network run.
                    udpSocketDeviceManager.InitConnector(IPAddress.Parse(CurrentDev.LocalIP), LocalPort, IPAddress.Parse(CurrentDev.IP), CurrentDev.DevPort);

                    // strSetValue is reused for every parameter in turn. Each block must assign it
                    // before its send, or the previous block's value is what goes out.
                    String strSetValue = "0";
                    //模块模式
                    //串口转以太网或者CAN转以太网
                    if (rbNet.Checked)
                    {
                        // "NET" puts the module into network mode and "UART" into serial mode. The
                        // same rbNet radio is read again further down. It decides whether the
                        // interface type is sent, whether the direction text names NET or UART,
                        // and, on the serial path, whether the addressing, socket and heartbeat
                        // values are queued at all.
                        strSetValue = "NET";
                    }
                    else
                    {
                        // UART is chosen whenever rbNet is unchecked, so this value does not read
                        // rbSerial. rbSerial is read later, for the UART parameter block and for
                        // the Modbus mode.
                        strSetValue = "UART";
                    }

                    // Inside the UDP branch this repeated test is always true, so the send below
                    // always runs. Every later block in this branch wraps its send in the same
                    // test, and every one of them is likewise always entered.
                    if (ConnectConfig.Instance.Type == ConnectType.UDP)
                    {
                        // Every network command uses the same pattern: a 6 second wait with 3
                        // passed as the last argument. ParseSetRcvData then turns the raw reply
                        // into a status.
                        byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.VALUE, strSetValue), TimeSpan.FromSeconds(6), 3);
                        // ParseSetRcvData reduces the raw reply bytes to a NetRcv, and its
                        // orderStatus picks the branch. A status that is neither SENDSUCCESS nor
                        // RCVTIMEOUT matches neither test: the cache is left unchanged and the run
                        // moves on to the next parameter. The mode under VALUE is sent on every
                        // run, with no comparison to the cache.
                        NetRcv r = oc.ParseSetRcvData(e);
                        // After a successful reply the cached copy in lisqueryParams is updated.
                        // Later comparisons against the cache then treat this value as already on
                        // the device and skip resending it.
                        if (r.orderStatus == orderStatus.SENDSUCCESS)
                        {

                            // Find returns null when the parameter was never read from the device;
                            // the null check then skips the cache update.
                            var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE; });
                            // The entry changed here is the one that the comparisons further down
                            // read. Writing param here is what lets a later run see that the
                            // device already holds this value.
                            if (item != null)
                                item.param = strSetValue;

                        }
                        else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                        {
                            // A reply timeout ends the whole run here. None of the later
                            // parameters, table transfers or the SAVE command are sent, and values
                            // that earlier blocks already set on the device stay set but unsaved.
                            // Every block below handles a timeout the same way.
                            TimeoutHint();
                            // This return also skips the step at the end of the network path that
                            // clears CurrentDev.
                            return;
                        }
                    }




                    //以太网类型
                    //串口转以太网或者CAN转以太网
                    if (rbNet.Checked)
                    {
                        // The interface type is sent only when the network mode is selected,
                        // because it chooses between serial-to-Ethernet and CAN-to-Ethernet.
                        if (rbUart2Net.Checked)
                        {
                            // On the serial path, rbUart2Net also decides whether the UART
                            // parameter block VALUE14 is queued while network mode is selected;
                            // rbCan2Net has no such second use.
                            strSetValue = "U2N";
                        }
                        else if (rbCan2Net.Checked)
                        {
                            strSetValue = "C2N";
                        }
                        if (ConnectConfig.Instance.Type == ConnectType.UDP)
                        {
                            // Like the mode, VALUE1 is sent on every run in network mode, with no
                            // comparison to the cached value, so an unchanged interface type still
                            // costs one round trip.
                            byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.VALUE1, strSetValue), TimeSpan.FromSeconds(6), 3);
                            NetRcv r = oc.ParseSetRcvData(e);
                            if (r.orderStatus == orderStatus.SENDSUCCESS)
                            {

                                // The cache is updated only after a successful reply, so a status
                                // other than SENDSUCCESS leaves the old VALUE1 in place for the
                                // next run's comparisons.
                                var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE1; });
                                if (item != null)
                                    item.param = strSetValue;

                            }
                            else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                            {
                                TimeoutHint();
                                return;
                            }
                        }
                    }

                    // itemP is reused for every parameter. Each block first looks up its own cache
                    // entry into itemP and then builds the new value. The send is skipped only
                    // when that entry exists and already equals the new value.
                    QueryParam itemP;
                    //CAN工作模式
                    //选择常规CAN模式
                    if (rdbtnCAN.Checked)
                    {
                        // "0,0" selects classic CAN. The CAN FD branch below sends "1,…" under the
                        // same command.
                        strSetValue = "0,0";
                        // In classic mode the VALUE2 string is fixed and carries no form data, so
                        // it goes out unchanged on every run with no cache check.
                        if (ConnectConfig.Instance.Type == ConnectType.UDP)
                        {
                            byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.VALUE2, strSetValue), TimeSpan.FromSeconds(6), 3);
                            NetRcv r = oc.ParseSetRcvData(e);
                            if (r.orderStatus == orderStatus.SENDSUCCESS)
                            {

                                var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE2; });
                                if (item != null)
                                    item.param = strSetValue;
                            }
                            else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                            {
                                TimeoutHint();
                                return;
                            }
                        }

                        //CAN波特率
                        //CAN透传帧类型与CAN透传ID
                        itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE3; });
                        // strBaudRate becomes the first field of the VALUE3 string that is built
                        // just below from the rate, the CAN ID text and the frame-type code.
                        string strBaudRate;
                        if (rbCANBaud.Checked)
                        {
                            // The combo text carries a unit suffix that the device does not take,
                            // so "500K" becomes "500". A custom rate is sent as the word "custom",
                            // and its timing is sent separately under VALUE12.
                            strBaudRate = cmbCANBaud.Text.Replace("K", "");
                        }
                        else
                        {
                            strBaudRate = "custom";
                        }
                        // Index 0 of cmbFrameType appends "NDTF" and index 1 appends "EDTF". These
                        // four letters are also what the filter test below compares, as the last
                        // four characters of the old and new strings.
                        if (cmbFrameType.SelectedIndex == 0)
                        {
                            // The format is rate,ID,frame type. For example, 500K with ID 123 and
                            // the standard type gives "500,123,NDTF".
                            strSetValue = string.Format("{0},{1},{2}", strBaudRate, txtCANID.Text, "NDTF");
                        }
                        else if (cmbFrameType.SelectedIndex == 1)
                        {
                            strSetValue = string.Format("{0},{1},{2}", strBaudRate, txtCANID.Text, "EDTF");
                        }


                        // VALUE3 is sent on every run, whether or not it matches the cache. itemP
                        // was looked up before this send, so it holds the cached VALUE3 entry that
                        // the filter test reads.
                        if (ConnectConfig.Instance.Type == ConnectType.UDP)
                        {
                            byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.VALUE3, strSetValue), TimeSpan.FromSeconds(6), 3);
                            NetRcv r = oc.ParseSetRcvData(e);
                            if (r.orderStatus == orderStatus.SENDSUCCESS)
                            {

                                var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE3; });
                                if (item != null)
                                    item.param = strSetValue;
                            }
                            else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                            {
                                TimeoutHint();
                                return;
                            }

                            //滤波器设置
                            if (itemP != null && itemP.param.Substring(itemP.param.Length - 4) == strSetValue.Substring(strSetValue.Length - 4))
                            {
                                // The same VALUE20 command also carries the frame-tail settings in
                                // protocol mode further down. A later send of VALUE20 replaces
                                // this one.
                                strSetValue = "0,2";
                                // The reset goes out only when the cached VALUE3 and the new
                                // string end in the same four characters, which are the frame-type
                                // code. For example, cached "250,100,NDTF" and new "500,123,NDTF"
                                // both end in "NDTF", so "0,2" is sent; a cached "250,100,EDTF"
                                // would skip it. With no cached entry itemP is null and nothing is
                                // sent.
                                e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.VALUE20, strSetValue), TimeSpan.FromSeconds(6), 3);
                                // e and r are reused from the VALUE3 send just above. A timeout on
                                // this reset ends the run like any other timeout, after VALUE3 has
                                // already been applied.
                                r = oc.ParseSetRcvData(e);
                                if (r.orderStatus == orderStatus.SENDSUCCESS)
                                {

                                    var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE20; });
                                    if (item != null)
                                        item.param = strSetValue;
                                }
                                else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                                {
                                    TimeoutHint();
                                    return;
                                }
                            }
                        }


                        //自定义CAN波特率
                        if (rbCANBaudcustomize.Checked)
                        {
                            // itemP now moves to the VALUE12 entry, so from here on it no longer
                            // refers to VALUE3.
                            itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE12; });
                            // All four timing fields (BS1, BS2, BRP, SJW) are required. If one is
                            // empty the run stops here, before the remaining parameters are sent.
                            if (string.IsNullOrEmpty(txtBS1.Text) || string.IsNullOrEmpty(txtBS2.Text) || string.IsNullOrEmpty(txtBRP.Text) || string.IsNullOrEmpty(txtSJW.Text))
                            {
                                // The warning is written through logger.Trace from two localized
                                // strings joined together, and no message box is shown. Everything
                                // sent before this point stays on the device unsaved, because SAVE
                                // is never reached.
                                logger.Trace(LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warn);
                                // The busy flag has to be cleared by hand here. A plain return
                                // does not pass through the catch block, which is the other place
                                // where it is cleared.
                                setFlag = false;
                                return;
                            }
                            // The four fields are joined in the order BS1,BS2,BRP,SJW. For
                            // example, the boxes 13, 2, 6 and 1 give "13,2,6,1". The text is taken
                            // exactly as typed, and this method does not check it as a number.
                            strSetValue = string.Format("{0},{1},{2},{3}", txtBS1.Text, txtBS2.Text, txtBRP.Text, txtSJW.Text);
                            // The custom timing is sent only when it differs from the cached value
                            // or nothing is cached. The mode commands above are sent every time
                            // without this check.
                            if (itemP == null || itemP.param != strSetValue)
                            {
                                // On the network path a matching cache entry means no send at all,
                                // so an unchanged custom timing costs no round trip to the device.
                                if (ConnectConfig.Instance.Type == ConnectType.UDP)
                                {
                                    byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.VALUE12, strSetValue), TimeSpan.FromSeconds(6), 3);
                                    NetRcv r = oc.ParseSetRcvData(e);
                                    if (r.orderStatus == orderStatus.SENDSUCCESS)
                                    {

                                        var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE12; });
                                        if (item != null)
                                            item.param = strSetValue;

                                    }
                                    else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                                    {
                                        TimeoutHint();
                                        return;
                                    }
                                }
                            }
                        }


                    }
                    //工作模式切换
                    //选择CANFD模式
                    else
                    {
                        // "1" selects CAN FD in the first field of VALUE2.
                        string strMode = "1";


                        // Speed index 0 is sent without a data rate, giving "1,0". Other indexes
                        // append the data rate: for example, index 2 with 2000K gives "1,2,2000",
                        // and a custom rate gives "1,2,custom".
                        if (cmbCANFDSpeed.SelectedIndex == 0)
                        {
                            // Index 0 produces "1,0" because SelectedIndex.ToString() gives "0".
                            // No data rate follows, and neither cmbDataBaud nor rbCANFDBaud is
                            // read in this case.
                            strSetValue = string.Format("{0},{1}", strMode, cmbCANFDSpeed.SelectedIndex.ToString());
                        }
                        else
                        {
                            string strBaudData;
                            // When rbCANFDBaud is checked, a preset data rate comes from
                            // cmbDataBaud. Otherwise the word "custom" is sent, and the data-phase
                            // timing goes out under VALUE13 further down.
                            if (rbCANFDBaud.Checked)
                            {
                                // This strips the unit suffix in the same way as the classic rate:
                                // "2000K" becomes "2000", which then becomes the third field of
                                // VALUE2.
                                strBaudData = cmbDataBaud.Text.Replace("K", "");
                                strSetValue = string.Format("{0},{1},{2}", strMode, cmbCANFDSpeed.SelectedIndex.ToString(), strBaudData);
                            }
                            else
                            {
                                strBaudData = "custom";
                                strSetValue = string.Format("{0},{1},{2}", strMode, cmbCANFDSpeed.SelectedIndex.ToString(), strBaudData);
                            }
                        }
                        // As in classic mode, VALUE2 is sent on every CAN FD run with no cache
                        // comparison, whichever speed index is chosen.
                        if (ConnectConfig.Instance.Type == ConnectType.UDP)
                        {
                            byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.VALUE2, strSetValue), TimeSpan.FromSeconds(6), 3);
                            NetRcv r = oc.ParseSetRcvData(e);
                            if (r.orderStatus == orderStatus.SENDSUCCESS)
                            {

                                var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE2; });
                                if (item != null)
                                    item.param = strSetValue;
                            }
                            else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                            {
                                TimeoutHint();
                                return;
                            }
                        }

                        //CAN波特率
                        //CAN透传帧类型与CAN透传ID
                        itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE3; });
                        // In CAN FD mode the arbitration rate comes from cmbZHBaud and is always a
                        // preset; custom arbitration timing goes separately under VALUE12.
                        string strBaud = cmbZHBaud.Text.Replace("K", "");
                        if (cmbFrameType.SelectedIndex == 0)
                        {
                            // In CAN FD mode VALUE3 has the same rate,ID,type shape as in classic
                            // mode, for example "1000,123,NDTF". Only the source of the rate
                            // differs.
                            strSetValue = string.Format("{0},{1},{2}", strBaud, txtCANID.Text, "NDTF");
                        }
                        else if (cmbFrameType.SelectedIndex == 1)
                        {
                            strSetValue = string.Format("{0},{1},{2}", strBaud, txtCANID.Text, "EDTF");
                        }

                        if (ConnectConfig.Instance.Type == ConnectType.UDP)
                        {
                            // itemP was looked up just before this send, so the filter test below
                            // compares the new string with the VALUE3 entry that was cached before
                            // it.
                            byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.VALUE3, strSetValue), TimeSpan.FromSeconds(6), 3);
                            NetRcv r = oc.ParseSetRcvData(e);
                            if (r.orderStatus == orderStatus.SENDSUCCESS)
                            {

                                var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE3; });
                                if (item != null)
                                    item.param = strSetValue;
                            }
                            else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                            {
                                TimeoutHint();
                                return;
                            }

                            //滤波器设置
                            if (itemP != null && itemP.param.Substring(itemP.param.Length - 4) == strSetValue.Substring(strSetValue.Length - 4))
                            {
                                // This is the same reset as in classic mode: "0,2" under VALUE20,
                                // sent only when the frame-type suffix of the cached VALUE3
                                // matches that of the new one.
                                strSetValue = "0,2";
                                e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.VALUE20, strSetValue), TimeSpan.FromSeconds(6), 3);
                                r = oc.ParseSetRcvData(e);
                                if (r.orderStatus == orderStatus.SENDSUCCESS)
                                {

                                    var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE20; });
                                    if (item != null)
                                        item.param = strSetValue;
                                }
                                else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                                {
                                    TimeoutHint();
                                    return;
                                }
                            }
                        }


                        //自定义仲裁CAN波特率
                        if (ckbRandomZH.Checked)
                        {
                            // The arbitration timing uses the Z-suffixed text boxes and the same
                            // VALUE12 command as the classic custom timing. At most one of the two
                            // sets is sent in a run, because the classic and CAN FD branches
                            // exclude each other.
                            itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE12; });
                            // An empty field here stops the run after VALUE2 and VALUE3 have
                            // already been sent and accepted.
                            if (string.IsNullOrEmpty(txtBS1Z.Text) || string.IsNullOrEmpty(txtBS2Z.Text) || string.IsNullOrEmpty(txtBRPZ.Text) || string.IsNullOrEmpty(txtSJWZ.Text))
                            {
                                logger.Trace(LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warn);
                                setFlag = false;
                                return;
                            }
                            // The layout is the same BS1,BS2,BRP,SJW order as the classic timing,
                            // so for example the Z boxes 13, 2, 6 and 1 give "13,2,6,1".
                            strSetValue = string.Format("{0},{1},{2},{3}", txtBS1Z.Text, txtBS2Z.Text, txtBRPZ.Text, txtSJWZ.Text);
                            if (itemP == null || itemP.param != strSetValue)
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.UDP)
                                {
                                    byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.VALUE12, strSetValue), TimeSpan.FromSeconds(6), 3);
                                    NetRcv r = oc.ParseSetRcvData(e);
                                    if (r.orderStatus == orderStatus.SENDSUCCESS)
                                    {

                                        var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE12; });
                                        if (item != null)
                                            item.param = strSetValue;

                                    }
                                    else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                                    {
                                        TimeoutHint();
                                        return;
                                    }
                                }
                            }
                        }

                        //自定义数据CAN波特率
                        itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE13; });
                        // Unlike the arbitration timing, the data-phase timing is required on
                        // every CAN FD run. It is needed even when cmbCANFDSpeed is at index 0 and
                        // no data rate was sent in VALUE2.
                        if (string.IsNullOrEmpty(txtBS1D.Text) || string.IsNullOrEmpty(txtBS2D.Text) || string.IsNullOrEmpty(txtBRPD.Text) || string.IsNullOrEmpty(txtSJWD.Text))
                        {
                            logger.Trace(LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warn);
                            setFlag = false;
                            return;
                        }
                        // The D-suffixed boxes form the VALUE13 string in the same BS1,BS2,BRP,SJW
                        // order, and it is sent only when it differs from the cached entry.
                        strSetValue = string.Format("{0},{1},{2},{3}", txtBS1D.Text, txtBS2D.Text, txtBRPD.Text, txtSJWD.Text);
                        if (itemP == null || itemP.param != strSetValue)
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.UDP)
                            {
                                byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.VALUE13, strSetValue), TimeSpan.FromSeconds(6), 3);
                                NetRcv r = oc.ParseSetRcvData(e);
                                if (r.orderStatus == orderStatus.SENDSUCCESS)
                                {

                                    var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE13; });
                                    if (item != null)
                                        item.param = strSetValue;

                                }
                                else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                                {
                                    TimeoutHint();
                                    return;
                                }
                            }
                        }
                    }

                    //动态IP分配
                    //IP分配方式
                    //子网掩码
                    //默认网关
                    itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE15; });
                    // The IP, mask and gateway must all be filled in, even for DHCP, because all
                    // three are part of the VALUE15 string.
                    if (string.IsNullOrEmpty(((Control)txtStaticIP).Text) || string.IsNullOrEmpty(((Control)txtSubnetMask).Text) || string.IsNullOrEmpty(((Control)txtGateWayAddr).Text))
                    {
                        // This warning is built from the INTERFACE_SET_WANN key instead of
                        // INTERFACE_SET_BS. The panel is then freed and the run ends in the same
                        // way as in the timing checks.
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_WANN") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warn);
                        setFlag = false;
                        return;
                    }
                    // Index 0 of cmbIPAddrType gives DHCP and any other index gives STATIC. Both
                    // forms carry the same three address fields after the keyword, in the order
                    // IP, mask, gateway.
                    if (cmbIPAddrType.SelectedIndex == 0)
                    {
                        strSetValue = string.Format("{0},{1},{2},{3}", "DHCP", ((Control)txtStaticIP).Text, ((Control)txtSubnetMask).Text, ((Control)txtGateWayAddr).Text);
                    }
                    else
                    {
                        strSetValue = string.Format("{0},{1},{2},{3}", "STATIC", ((Control)txtStaticIP).Text, ((Control)txtSubnetMask).Text, ((Control)txtGateWayAddr).Text);
                    }
                    // On the network path the cached VALUE15 is compared exactly. The serial path
                    // trims the cached value first, so trailing spaces in a cached value cause a
                    // send here but not a queued order there.
                    if (itemP == null || itemP.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.UDP)
                        {
                            byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.VALUE15, strSetValue), TimeSpan.FromSeconds(6), 3);
                            NetRcv r = oc.ParseSetRcvData(e);
                            if (r.orderStatus == orderStatus.SENDSUCCESS)
                            {

                                var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE15; });
                                if (item != null)
                                    item.param = strSetValue;
                            }
                            else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                            {
                                TimeoutHint();
                                return;
                            }
                        }
                    }

                    //DNS服务器
                    itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE16; });
                    // The DNS text is sent as-is, and an empty box is sent as an empty value
                    // whenever it differs from the cache.
                    strSetValue = ((Control)txtDNS).Text;
                    // An empty DNS box matches an empty cached value, so in that case nothing is
                    // sent. A missing cache entry always causes a send.
                    if (itemP == null || itemP.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.UDP)
                        {
                            byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.VALUE16, strSetValue), TimeSpan.FromSeconds(6), 3);
                            NetRcv r = oc.ParseSetRcvData(e);
                            if (r.orderStatus == orderStatus.SENDSUCCESS)
                            {

                                var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE16; });
                                if (item != null)
                                    item.param = strSetValue;

                            }
                            else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                            {
                                TimeoutHint();
                                return;
                            }
                        }
                    }

                    //工作类型
                    //转换方向
                    //传输类型
                    if (cmbTMODE.SelectedIndex == 0)
                    {
                        // cmbTMODE indexes 0 to 4 map to TRANS, TPRTL, PROTOL, MODBUS and USER.
                        // The same index later picks the extra settings: 0 and 4 send the frame ID
                        // and data flags, 1 sends the frame tail, and 4 also sends the user header
                        // and tail.
                        strSetValue = "TRANS";
                    }
                    else if (cmbTMODE.SelectedIndex == 1)
                    {
                        strSetValue = "TPRTL";
                    }
                    else if (cmbTMODE.SelectedIndex == 2)
                    {
                        strSetValue = "PROTOL";
                    }
                    else if (cmbTMODE.SelectedIndex == 3)
                    {
                        strSetValue = "MODBUS";
                    }
                    else if (cmbTMODE.SelectedIndex == 4)
                    {
                        strSetValue = "USER";
                    }

                    // The work type goes under VALUE18 and is compared with its cached entry, so
                    // switching back to the mode the device already reports sends nothing.
                    itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE18; });
                    if (itemP == null || itemP.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.UDP)
                        {
                            byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.VALUE18, strSetValue), TimeSpan.FromSeconds(6), 3);
                            NetRcv r = oc.ParseSetRcvData(e);
                            if (r.orderStatus == orderStatus.SENDSUCCESS)
                            {

                                var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE18; });
                                if (item != null)
                                    item.param = strSetValue;

                            }
                            else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                            {
                                TimeoutHint();
                                return;
                            }
                        }
                    }

                    //透传模式
                    if (cmbTMODE.SelectedIndex == 0 || cmbTMODE.SelectedIndex == 4)
                    {
                        //帧ID
                        //CAN数据
                        itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE19; });
                        // Each flag becomes the text "1" or "0", taken from cbMSGID for the frame
                        // ID and from cbMSG for the CAN data.
                        string strFrameID, strCANDate;
                        if (cbMSGID.Checked)
                        {
                            strFrameID = "1";
                        }
                        else
                        {
                            strFrameID = "0";
                        }
                        if (cbMSG.Checked)
                        {
                            strCANDate = "1";
                        }
                        else
                        {
                            strCANDate = "0";
                        }
                        // For example, frame ID on and CAN data off gives "1,0". The pair is sent
                        // only when it differs from the cached VALUE19 entry.
                        strSetValue = string.Format("{0},{1}", strFrameID, strCANDate);
                        if (itemP == null || itemP.param != strSetValue)
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.UDP)
                            {
                                byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.VALUE19, strSetValue), TimeSpan.FromSeconds(6), 3);
                                NetRcv r = oc.ParseSetRcvData(e);
                                if (r.orderStatus == orderStatus.SENDSUCCESS)
                                {

                                    var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE19; });
                                    if (item != null)
                                        item.param = strSetValue;

                                }
                                else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                                {
                                    TimeoutHint();
                                    return;
                                }
                            }
                        }
                    }


                    //协议传输
                    if (cmbTMODE.SelectedIndex == 1)
                    {
                        //帧尾长度、帧尾内容
                        itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE20; });
                        // This uses the same VALUE20 command as the filter reset above. In
                        // protocol mode this value is sent last.
                        strSetValue = string.Format("{0},{1}", cmbMARKlocation.Text, cmbMARKLength.Text);
                        // This value is compared with the VALUE20 cache. That entry may already
                        // hold "0,2" if the filter reset succeeded earlier in this run, in which
                        // case any other tail string differs and is sent.
                        if (itemP == null || itemP.param != strSetValue)
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.UDP)
                            {
                                byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.VALUE20, strSetValue), TimeSpan.FromSeconds(6), 3);
                                NetRcv r = oc.ParseSetRcvData(e);
                                if (r.orderStatus == orderStatus.SENDSUCCESS)
                                {

                                    var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE20; });
                                    if (item != null)
                                        item.param = strSetValue;

                                }
                                else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                                {
                                    TimeoutHint();
                                    return;
                                }
                            }
                        }

                    }

                    //用户传输
                    if (cmbTMODE.SelectedIndex == 4)
                    {
                        //用户传输头、用户传输尾
                        itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE21; });
                        // The header and tail are joined as typed with one comma between them. For
                        // example, "AA" and "BB" give "AA,BB".
                        strSetValue = string.Format("{0},{1}", txtUDMHT1.Text, txtUDMHT2.Text);
                        if (itemP == null || itemP.param != strSetValue)
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.UDP)
                            {
                                byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.VALUE21, strSetValue), TimeSpan.FromSeconds(6), 3);
                                NetRcv r = oc.ParseSetRcvData(e);
                                if (r.orderStatus == orderStatus.SENDSUCCESS)
                                {

                                    var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE21; });
                                    if (item != null)
                                        item.param = strSetValue;

                                }
                                else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                                {
                                    TimeoutHint();
                                    return;
                                }
                            }
                        }
                    }

                    //转换方向
                    if (cmbTRDIR.SelectedIndex == 0)
                    {
                        // cmbTRDIR index 0 gives BOTHWAY in either mode. Indexes 1 and 2 name CAN
                        // and the other side, with NET when rbNet is checked and UART otherwise.
                        // For example, index 2 in serial mode gives "UART-CAN".
                        strSetValue = "BOTHWAY";
                    }
                    else if (cmbTRDIR.SelectedIndex == 1)
                    {
                        if (rbNet.Checked)
                        {
                            strSetValue = "CAN-NET";
                        }
                        else
                        {
                            strSetValue = "CAN-UART";
                        }
                    }
                    else if (cmbTRDIR.SelectedIndex == 2)
                    {
                        if (rbNet.Checked)
                        {
                            strSetValue = "NET-CAN";
                        }
                        else
                        {
                            strSetValue = "UART-CAN";
                        }
                    }
                    // On this path the direction is sent after the work type and its mode-specific
                    // extras. The serial path queues VALUE17 before VALUE18.
                    itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE17; });
                    if (itemP == null || itemP.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.UDP)
                        {
                            byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.VALUE17, strSetValue), TimeSpan.FromSeconds(6), 3);
                            NetRcv r = oc.ParseSetRcvData(e);
                            if (r.orderStatus == orderStatus.SENDSUCCESS)
                            {

                                var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE17; });
                                if (item != null)
                                    item.param = strSetValue;

                            }
                            else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                            {
                                TimeoutHint();
                                return;
                            }
                        }
                    }

                    //CAN过滤模式
                    if (cmbCANLT.SelectedIndex == 0)
                    {
                        // Index 0 turns CAN filtering off with the cOFF constant. Indexes 1 and 2
                        // send the same NDTF and EDTF codes that the filter rows below use for
                        // standard and extended entries. Index 3 sends "USER", and the custom list
                        // is then sent entry by entry.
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
                        strSetValue = "USER";
                    }
                    // The filter mode is compared with the VALUE22 cache, but the custom list
                    // below is sent whether or not the mode itself changed.
                    itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE22; });
                    if (itemP == null || itemP.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.UDP)
                        {
                            byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.VALUE22, strSetValue), TimeSpan.FromSeconds(6), 3);
                            NetRcv r = oc.ParseSetRcvData(e);
                            if (r.orderStatus == orderStatus.SENDSUCCESS)
                            {

                                var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE22; });
                                if (item != null)
                                    item.param = strSetValue;

                            }
                            else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                            {
                                TimeoutHint();
                                return;
                            }
                        }
                    }


                    //自定义CAN过滤
                    if (cmbCANLT.SelectedIndex == 3)
                    {
                        // ToTable with distinct true keeps one row for each Type and ID pair, so
                        // duplicate filter rows are sent once. It also replaces dtFrameListInfo
                        // with the reduced table, which the grid is bound to again.
                        DataView dv = new DataView(dtFrameListInfo);
                        dtFrameListInfo = dv.ToTable(true, "Type", "ID");
                        RefreshDataTable();
                        // The loop runs over the reduced table, so the number of round trips
                        // equals the number of distinct Type and ID pairs.
                        for (int i = 0; i < dtFrameListInfo.Rows.Count; i++)
                        {
                            // A DBNull cell's ToString() gives an empty string, so blank cells
                            // reach the emptiness check below as "" rather than throwing.
                            string strType = dtFrameListInfo.Rows[i]["Type"].ToString();
                            string strID = dtFrameListInfo.Rows[i]["ID"].ToString();
                            // Rows with an empty type or ID are skipped without a message.
                            if (!String.IsNullOrEmpty(strType) && !String.IsNullOrEmpty(strID))
                            {
                                // The type column may hold the Chinese or the English label, so
                                // both are matched. A type matching neither label is not sent.
                                if (strType.Contains("标准") | strType.Contains("Standard"))
                                {
                                    // For example, a row with type "Standard" and ID "1A0" gives
                                    // "NDTF,1A0".
                                    strSetValue = "NDTF" + "," + strID;
                                    // Every filter entry is sent on every run, with no comparison
                                    // to the cache, because the cache holds only one CUSTOMFILT
                                    // value.
                                    byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.CUSTOMFILT, strSetValue), TimeSpan.FromSeconds(6), 3);
                                    // Each filter row costs one round trip. A timeout on any row
                                    // ends the run, and the rows sent before it stay on the
                                    // device.
                                    NetRcv r = oc.ParseSetRcvData(e);
                                    if (r.orderStatus == orderStatus.SENDSUCCESS)
                                    {

                                        var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.CUSTOMFILT; });
                                        if (item != null)
                                            item.param = strSetValue;

                                    }
                                    else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                                    {
                                        TimeoutHint();
                                        return;
                                    }
                                }
                                else if (strType.Contains("扩展") | strType.Contains("Extended"))
                                {

                                    // For example, a row with type "Extended" and ID "18FF0001"
                                    // gives "EDTF,18FF0001". The cache keeps only the last entry
                                    // that was accepted.
                                    strSetValue = "EDTF" + "," + strID;
                                    byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.CUSTOMFILT, strSetValue), TimeSpan.FromSeconds(6), 3);
                                    NetRcv r = oc.ParseSetRcvData(e);
                                    if (r.orderStatus == orderStatus.SENDSUCCESS)
                                    {

                                        var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.CUSTOMFILT; });
                                        if (item != null)
                                            item.param = strSetValue;

                                    }
                                    else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                                    {
                                        TimeoutHint();
                                        return;
                                    }
                                }
                            }
                        }
                    }





                    //开启SOCKETA
                    if (chbSOCKA.Checked)
                    {
                        // Turning socket A on is sent on every run, with no cache comparison,
                        // before any of its connection settings.
                        strSetValue = cON;
                        if (ConnectConfig.Instance.Type == ConnectType.UDP)
                        {
                            byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SOCKETA, strSetValue), TimeSpan.FromSeconds(6), 3);
                            NetRcv r = oc.ParseSetRcvData(e);
                            if (r.orderStatus == orderStatus.SENDSUCCESS)
                            {

                                var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETA; });
                                if (item != null)
                                    item.param = strSetValue;

                            }
                            else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                            {
                                TimeoutHint();
                                return;
                            }
                        }
                        //TCPclient
                        if (rdbtnTcpclient.Checked)
                        {
                            //连接模式
                            itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETATYPE; });
                            // A TCP client carries the remote server and port: "TCPC,server,port".
                            strSetValue = string.Format("{0},{1},{2}", "TCPC", txtServerIp.Text, txtRemotPort.Text);
                            if (itemP == null || itemP.param != strSetValue)
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.UDP)
                                {
                                    // The socket A type string is sent only when it differs from
                                    // the cache, so an unchanged server and port cost no round
                                    // trip.
                                    byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SOCKETATYPE, strSetValue), TimeSpan.FromSeconds(6), 3);
                                    NetRcv r = oc.ParseSetRcvData(e);
                                    if (r.orderStatus == orderStatus.SENDSUCCESS)
                                    {

                                        var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETATYPE; });
                                        if (item != null)
                                            item.param = strSetValue;

                                    }
                                    else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                                    {
                                        TimeoutHint();
                                        return;
                                    }
                                }
                            }
                            //本地端口、目的端口
                            itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETAPORT; });
                            // The port pair is ordered remote port first, then local port.
                            strSetValue = string.Format("{0},{1}", txtRemotPort.Text, txtSockALocalPort.Text);
                            // txtRemotPort feeds both this port pair and the SOCKETATYPE string
                            // above, so changing the remote port alone causes both sends.
                            if (itemP == null || itemP.param != strSetValue)
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.UDP)
                                {
                                    byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SOCKETAPORT, strSetValue), TimeSpan.FromSeconds(6), 3);
                                    NetRcv r = oc.ParseSetRcvData(e);
                                    if (r.orderStatus == orderStatus.SENDSUCCESS)
                                    {

                                        var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETAPORT; });
                                        if (item != null)
                                            item.param = strSetValue;

                                    }
                                    else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                                    {
                                        TimeoutHint();
                                        return;

                                    }
                                }
                            }
                            //短链接
                            itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETASTL; });
                            // Index 0 means short connection off; any other index means on.
                            if (cmbShortLink.SelectedIndex == 0)
                            {
                                strSetValue = cOFF;
                            }
                            else
                            {
                                strSetValue = cON;
                            }
                            if (itemP == null || itemP.param != strSetValue)
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.UDP)
                                {
                                    byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SOCKETASTL, strSetValue), TimeSpan.FromSeconds(6), 3);
                                    NetRcv r = oc.ParseSetRcvData(e);
                                    if (r.orderStatus == orderStatus.SENDSUCCESS)
                                    {

                                        var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETASTL; });
                                        if (item != null)
                                            item.param = strSetValue;

                                    }
                                    else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                                    {
                                        TimeoutHint();
                                        return;
                                    }
                                }
                            }
                            //短链接时间
                            itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETASHTIM; });
                            // The short-connection time is compared and sent even when
                            // cmbShortLink is at index 0 and short connection is off.
                            strSetValue = txtTCshtime.Text;
                            if (itemP == null || itemP.param != strSetValue)
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.UDP)
                                {
                                    byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SOCKETASHTIM, strSetValue), TimeSpan.FromSeconds(6), 3);
                                    NetRcv r = oc.ParseSetRcvData(e);
                                    if (r.orderStatus == orderStatus.SENDSUCCESS)
                                    {

                                        var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETASHTIM; });
                                        if (item != null)
                                            item.param = strSetValue;
                                    }
                                    else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                                    {
                                        TimeoutHint();
                                        return;
                                    }
                                }
                            }

                        }

                        //TCPserver
                        else if (rdbtnTcpServer.Checked)
                        {
                            //服务器模式
                            itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETATYPE; });
                            // Server modes put the device's own IP (DevIp) and the local port in
                            // place of a remote address.
                            strSetValue = string.Format("{0},{1},{2}", "TCPS", DevIp, txtSockALocalPort.Text);
                            // DevIp is read as it stands at this moment. The server string takes
                            // nothing from txtServerIp or txtRemotPort, so for example a local
                            // port of 20108 gives "TCPS,<DevIp>,20108".
                            if (itemP == null || itemP.param != strSetValue)
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.UDP)
                                {
                                    byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SOCKETATYPE, strSetValue), TimeSpan.FromSeconds(6), 3);
                                    NetRcv r = oc.ParseSetRcvData(e);
                                    if (r.orderStatus == orderStatus.SENDSUCCESS)
                                    {

                                        var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETATYPE; });
                                        if (item != null)
                                            item.param = strSetValue;

                                    }
                                    else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                                    {
                                        TimeoutHint();
                                        return;
                                    }
                                }
                            }

                            //最大连接个数、踢出策略
                            itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETATCNUM; });
                            // The maximum connection count is the raw text of txtTCnumber,
                            // compared and sent as a string.
                            strSetValue = txtTCnumber.Text;
                            if (itemP == null || itemP.param != strSetValue)
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.UDP)
                                {
                                    byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SOCKETATCNUM, strSetValue), TimeSpan.FromSeconds(6), 3);
                                    NetRcv r = oc.ParseSetRcvData(e);
                                    if (r.orderStatus == orderStatus.SENDSUCCESS)
                                    {

                                        var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETATCNUM; });
                                        if (item != null)
                                            item.param = strSetValue;
                                    }
                                    else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                                    {
                                        TimeoutHint();
                                        return;
                                    }
                                }
                            }
                            //踢出策略
                            itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETATTKTG; });
                            // The kick strategy is sent as the combo's displayed text rather than
                            // its index, so the device receives exactly the string the combo
                            // shows.
                            strSetValue = cmbKickKeep.Text;
                            if (itemP == null || itemP.param != strSetValue)
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.UDP)
                                {
                                    byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SOCKETATTKTG, strSetValue), TimeSpan.FromSeconds(6), 3);
                                    NetRcv r = oc.ParseSetRcvData(e);
                                    if (r.orderStatus == orderStatus.SENDSUCCESS)
                                    {

                                        var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETATTKTG; });
                                        if (item != null)
                                            item.param = strSetValue;

                                    }
                                    else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                                    {
                                        TimeoutHint();
                                        return;
                                    }
                                }
                            }
                        }

                        //UDPclient
                        else if (rdbtnUdpClient.Checked)
                        {
                            //UDP单播组播自定义选择
                            //协议类型
                            if (cmbUDP.SelectedIndex == 0)
                            {
                                // cmbUDP index 0 gives "UDPC" and any other index gives "MULT".
                                // Both carry the server text and remote port, like the TCP client
                                // string.
                                strSetValue = string.Format("{0},{1},{2}", "UDPC", txtServerIp.Text, txtRemotPort.Text);
                            }
                            else
                            {
                                strSetValue = string.Format("{0},{1},{2}", "MULT", txtServerIp.Text, txtRemotPort.Text);
                            }
                            itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETATYPE; });
                            if (itemP == null || itemP.param != strSetValue)
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.UDP)
                                {
                                    byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SOCKETATYPE, strSetValue), TimeSpan.FromSeconds(6), 3);
                                    NetRcv r = oc.ParseSetRcvData(e);
                                    if (r.orderStatus == orderStatus.SENDSUCCESS)
                                    {

                                        var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETATYPE; });
                                        if (item != null)
                                            item.param = strSetValue;

                                    }
                                    else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                                    {
                                        TimeoutHint();
                                        return;
                                    }
                                }
                            }
                            //本地端口与目的端口
                            itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETAPORT; });
                            // The UDP client uses the same remote,local port pair and the same
                            // SOCKETAPORT command as the TCP client.
                            strSetValue = string.Format("{0},{1}", txtRemotPort.Text, txtSockALocalPort.Text);
                            if (itemP == null || itemP.param != strSetValue)
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.UDP)
                                {
                                    byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SOCKETAPORT, strSetValue), TimeSpan.FromSeconds(6), 3);
                                    NetRcv r = oc.ParseSetRcvData(e);
                                    if (r.orderStatus == orderStatus.SENDSUCCESS)
                                    {

                                        var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETAPORT; });
                                        if (item != null)
                                            item.param = strSetValue;

                                    }
                                    else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                                    {
                                        TimeoutHint();
                                        return;
                                    }
                                }
                            }
                            //UDP数据来自
                            itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.NDATAFROM; });
                            // Only indexes 0 and 1 assign a value. Any other index resends
                            // whatever strSetValue last held.
                            if (cmbUdpdatafrom.SelectedIndex == 0)
                            {
                                strSetValue = cOFF;
                            }
                            else if (cmbUdpdatafrom.SelectedIndex == 1)
                            {
                                strSetValue = cON;
                            }
                            // The data-source value is compared with the NDATAFROM cache, so an
                            // unchanged selection sends nothing.
                            if (itemP == null || itemP.param != strSetValue)
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.UDP)
                                {
                                    byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.NDATAFROM, strSetValue), TimeSpan.FromSeconds(6), 3);
                                    NetRcv r = oc.ParseSetRcvData(e);
                                    if (r.orderStatus == orderStatus.SENDSUCCESS)
                                    {

                                        var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.NDATAFROM; });
                                        if (item != null)
                                            item.param = strSetValue;
                                    }
                                    else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                                    {
                                        TimeoutHint();
                                        return;
                                    }
                                }
                            }

                        }

                        //UDPserver
                        else
                        {
                            //工作类型
                            itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETATYPE; });
                            // The UDP server string takes the same shape as the TCP server one:
                            // "UDPS", then DevIp, then the local port.
                            strSetValue = string.Format("{0},{1},{2}", "UDPS", DevIp, txtSockALocalPort.Text);
                            if (itemP == null || itemP.param != strSetValue)
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.UDP)
                                {
                                    byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SOCKETATYPE, strSetValue), TimeSpan.FromSeconds(6), 3);
                                    NetRcv r = oc.ParseSetRcvData(e);
                                    if (r.orderStatus == orderStatus.SENDSUCCESS)
                                    {

                                        var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETATYPE; });
                                        if (item != null)
                                            item.param = strSetValue;
                                    }
                                    else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                                    {
                                        TimeoutHint();
                                        return;
                                    }
                                }
                            }
                            //本地端口与目的端口
                            itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETAPORT; });
                            // The UDP server still sends the remote,local port pair, so
                            // txtRemotPort is read in this mode too.
                            strSetValue = string.Format("{0},{1}", txtRemotPort.Text, txtSockALocalPort.Text);
                            if (itemP == null || itemP.param != strSetValue)
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.UDP)
                                {
                                    byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SOCKETAPORT, strSetValue), TimeSpan.FromSeconds(6), 3);
                                    NetRcv r = oc.ParseSetRcvData(e);
                                    if (r.orderStatus == orderStatus.SENDSUCCESS)
                                    {

                                        var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETAPORT; });
                                        if (item != null)
                                            item.param = strSetValue;
                                    }
                                    else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                                    {
                                        TimeoutHint();
                                        return;
                                    }
                                }
                            }
                        }

                    }
                    //SOCKETA关闭
                    else
                    {
                        // When socket A is unchecked, only the off command is sent, on every run.
                        // Its type, ports and other settings are left on the device as they were.
                        strSetValue = cOFF;
                        if (ConnectConfig.Instance.Type == ConnectType.UDP)
                        {
                            byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SOCKETA, strSetValue), TimeSpan.FromSeconds(6), 3);
                            NetRcv r = oc.ParseSetRcvData(e);
                            if (r.orderStatus == orderStatus.SENDSUCCESS)
                            {

                                var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETA; });
                                if (item != null)
                                    item.param = strSetValue;

                            }
                            else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                            {
                                TimeoutHint();
                                return;
                            }
                        }
                    }



                    //开启SOCKETB
                    if (chbSOCKB.Checked)
                    {
                        // Socket B is switched on every run, like socket A. It has only TCP client
                        // and UDP client branches, so with neither B radio checked the on command
                        // is the only socket B send.
                        strSetValue = cON;
                        if (ConnectConfig.Instance.Type == ConnectType.UDP)
                        {
                            byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SOCKETB, strSetValue), TimeSpan.FromSeconds(6), 3);
                            NetRcv r = oc.ParseSetRcvData(e);
                            if (r.orderStatus == orderStatus.SENDSUCCESS)
                            {

                                var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETB; });
                                if (item != null)
                                    item.param = strSetValue;

                            }
                            else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                            {
                                TimeoutHint();
                                return;
                            }
                        }
                        //TCPclient
                        if (rdbtnTcpclientB.Checked)
                        {
                            //连接模式
                            itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETBTYPE; });
                            // The string has the same shape as socket A's client string, but it is
                            // built from the B-suffixed boxes and sent under SOCKETBTYPE.
                            strSetValue = string.Format("{0},{1},{2}", "TCPC", txtServerIpB.Text, txtRemotPortB.Text);
                            if (itemP == null || itemP.param != strSetValue)
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.UDP)
                                {
                                    byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SOCKETBTYPE, strSetValue), TimeSpan.FromSeconds(6), 3);
                                    NetRcv r = oc.ParseSetRcvData(e);
                                    if (r.orderStatus == orderStatus.SENDSUCCESS)
                                    {

                                        var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETBTYPE; });
                                        if (item != null)
                                            item.param = strSetValue;
                                    }
                                    else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                                    {
                                        TimeoutHint();
                                        return;
                                    }
                                }
                            }
                            //本地端口、目的端口
                            itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETBPORT; });
                            // The socket B port pair is in remote,local order as well, built from
                            // txtRemotPortB and txtSockBLocalPort.
                            strSetValue = string.Format("{0},{1}", txtRemotPortB.Text, txtSockBLocalPort.Text);
                            if (itemP == null || itemP.param != strSetValue)
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.UDP)
                                {
                                    byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SOCKETBPORT, strSetValue), TimeSpan.FromSeconds(6), 3);
                                    NetRcv r = oc.ParseSetRcvData(e);
                                    if (r.orderStatus == orderStatus.SENDSUCCESS)
                                    {

                                        var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETBPORT; });
                                        if (item != null)
                                            item.param = strSetValue;
                                    }
                                    else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                                    {
                                        TimeoutHint();
                                        return;
                                    }
                                }
                            }
                            //短链接
                            itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETBSTL; });
                            // cmbShortLinkB index 0 means off and any other index means on, the
                            // same as for socket A.
                            if (cmbShortLinkB.SelectedIndex == 0)
                            {
                                strSetValue = cOFF;
                            }
                            else
                            {
                                strSetValue = cON;
                            }
                            if (itemP == null || itemP.param != strSetValue)
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.UDP)
                                {
                                    byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SOCKETBSTL, strSetValue), TimeSpan.FromSeconds(6), 3);
                                    NetRcv r = oc.ParseSetRcvData(e);
                                    if (r.orderStatus == orderStatus.SENDSUCCESS)
                                    {

                                        var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETBSTL; });
                                        if (item != null)
                                            item.param = strSetValue;
                                    }
                                    else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                                    {
                                        TimeoutHint();
                                        return;
                                    }
                                }
                            }
                            //短链接时间
                            itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETBSHTIM; });
                            // As for socket A, the short-connection time is sent whenever it
                            // differs from the cache, even with short connection off.
                            strSetValue = txtTCshtimeB.Text;
                            if (itemP == null || itemP.param != strSetValue)
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.UDP)
                                {
                                    byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SOCKETBSHTIM, strSetValue), TimeSpan.FromSeconds(6), 3);
                                    NetRcv r = oc.ParseSetRcvData(e);
                                    if (r.orderStatus == orderStatus.SENDSUCCESS)
                                    {

                                        var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETBSHTIM; });
                                        if (item != null)
                                            item.param = strSetValue;
                                    }
                                    else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                                    {
                                        TimeoutHint();
                                        return;

                                    }
                                }
                            }

                        }

                        //UDPclient
                        else if (rdbtnUdpClientB.Checked)
                        {
                            //UDP单播组播自定义选择
                            //协议类型
                            if (cmbUDPB.SelectedIndex == 0)
                            {
                                // cmbUDPB index 0 gives "UDPC" and any other index gives "MULT",
                                // built from the socket B server and remote port.
                                strSetValue = string.Format("{0},{1},{2}", "UDPC", txtServerIpB.Text, txtRemotPortB.Text);
                            }
                            else
                            {
                                strSetValue = string.Format("{0},{1},{2}", "MULT", txtServerIpB.Text, txtRemotPortB.Text);
                            }
                            itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETBTYPE; });
                            if (itemP == null || itemP.param != strSetValue)
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.UDP)
                                {
                                    byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SOCKETBTYPE, strSetValue), TimeSpan.FromSeconds(6), 3);
                                    NetRcv r = oc.ParseSetRcvData(e);
                                    if (r.orderStatus == orderStatus.SENDSUCCESS)
                                    {

                                        var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETBTYPE; });
                                        if (item != null)
                                            item.param = strSetValue;
                                    }
                                    else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                                    {
                                        TimeoutHint();
                                        return;
                                    }
                                }
                            }
                            //本地端口与目的端口
                            itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETBPORT; });
                            strSetValue = string.Format("{0},{1}", txtRemotPortB.Text, txtSockBLocalPort.Text);
                            if (itemP == null || itemP.param != strSetValue)
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.UDP)
                                {
                                    byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SOCKETBPORT, strSetValue), TimeSpan.FromSeconds(6), 3);
                                    NetRcv r = oc.ParseSetRcvData(e);
                                    if (r.orderStatus == orderStatus.SENDSUCCESS)
                                    {

                                        var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETBPORT; });
                                        if (item != null)
                                            item.param = strSetValue;
                                    }
                                    else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                                    {
                                        TimeoutHint();
                                        return;
                                    }
                                }
                            }
                            //UDP数据来自
                            itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.BDATAFROM; });
                            // As for socket A, only indexes 0 and 1 of cmbUdpdatafromB assign a
                            // value here.
                            if (cmbUdpdatafromB.SelectedIndex == 0)
                            {
                                strSetValue = cOFF;
                            }
                            else if (cmbUdpdatafromB.SelectedIndex == 1)
                            {
                                strSetValue = cON;
                            }
                            if (itemP == null || itemP.param != strSetValue)
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.UDP)
                                {
                                    byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.BDATAFROM, strSetValue), TimeSpan.FromSeconds(6), 3);
                                    NetRcv r = oc.ParseSetRcvData(e);
                                    if (r.orderStatus == orderStatus.SENDSUCCESS)
                                    {

                                        var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.BDATAFROM; });
                                        if (item != null)
                                            item.param = strSetValue;
                                    }
                                    else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                                    {
                                        TimeoutHint();
                                        return;
                                    }
                                }
                            }

                        }

                    }
                    //SOCKETB关闭
                    else
                    {
                        // With socket B unchecked, only the off command is sent, on every run, and
                        // its other settings stay as they are.
                        strSetValue = cOFF;
                        if (ConnectConfig.Instance.Type == ConnectType.UDP)
                        {
                            byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SOCKETB, strSetValue), TimeSpan.FromSeconds(6), 3);
                            NetRcv r = oc.ParseSetRcvData(e);
                            if (r.orderStatus == orderStatus.SENDSUCCESS)
                            {

                                var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETB; });
                                if (item != null)
                                    item.param = strSetValue;
                            }
                            else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                            {
                                TimeoutHint();
                                return;
                            }
                        }
                    }



                    //设置心跳类型
                    if (cmbHeartbeatEn.SelectedIndex == 0)
                    {
                        // Index 0 sends only HEARTEN off. The heartbeat channel, time and data are
                        // not touched, so the device keeps their old values.
                        itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.HEARTEN; });
                        strSetValue = cOFF;
                        if (itemP == null || itemP.param != strSetValue)
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.UDP)
                            {
                                byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.HEARTEN, strSetValue), TimeSpan.FromSeconds(6), 3);
                                NetRcv r = oc.ParseSetRcvData(e);
                                if (r.orderStatus == orderStatus.SENDSUCCESS)
                                {

                                    var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.HEARTEN; });
                                    if (item != null)
                                        item.param = strSetValue;

                                }
                                else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                                {
                                    TimeoutHint();
                                    return;
                                }
                            }
                        }

                    }
                    else if (cmbHeartbeatEn.SelectedIndex == 1 || cmbHeartbeatEn.SelectedIndex == 2)
                    {
                        //心跳传输方式
                        itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.HEART; });
                        // Indexes 1 and 2 set the heartbeat channel through HEART as NET or UART.
                        // HEARTEN itself is not sent in these cases.
                        if (cmbHeartbeatEn.SelectedIndex == 1)
                        {
                            strSetValue = "NET";
                        }
                        else
                        {
                            strSetValue = "UART";
                        }
                        if (itemP == null || itemP.param != strSetValue)
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.UDP)
                            {
                                byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.HEART, strSetValue), TimeSpan.FromSeconds(6), 3);
                                NetRcv r = oc.ParseSetRcvData(e);
                                if (r.orderStatus == orderStatus.SENDSUCCESS)
                                {

                                    var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.HEART; });
                                    if (item != null)
                                        item.param = strSetValue;
                                }
                                else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                                {
                                    TimeoutHint();
                                    return;
                                }
                            }
                        }
                        //心跳发送时间
                        itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.HEARTTIME; });
                        // The heartbeat interval is sent as typed in txtHeartbeatTime and compared
                        // with the HEARTTIME cache.
                        strSetValue = txtHeartbeatTime.Text;
                        if (itemP == null || itemP.param != strSetValue)
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.UDP)
                            {
                                byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.HEARTTIME, strSetValue), TimeSpan.FromSeconds(6), 3);
                                NetRcv r = oc.ParseSetRcvData(e);
                                if (r.orderStatus == orderStatus.SENDSUCCESS)
                                {

                                    var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.HEARTTIME; });
                                    if (item != null)
                                        item.param = strSetValue;
                                }
                                else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                                {
                                    TimeoutHint();
                                    return;
                                }
                            }
                        }

                        //心跳数据类型
                        if (cmbHeartbeatDtType.SelectedIndex == 0)
                        {
                            // Index 0 sends the text under HEARTDATA, and any other index sends
                            // the same box under HEARTHEX. Only one of the two commands is
                            // compared and sent per run.
                            itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.HEARTDATA; });
                            strSetValue = txtHeartbeatData.Text;
                            if (itemP == null || itemP.param != strSetValue)
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.UDP)
                                {
                                    byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.HEARTDATA, strSetValue), TimeSpan.FromSeconds(6), 3);
                                    NetRcv r = oc.ParseSetRcvData(e);
                                    if (r.orderStatus == orderStatus.SENDSUCCESS)
                                    {

                                        var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.HEARTDATA; });
                                        if (item != null)
                                            item.param = strSetValue;
                                    }
                                    else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                                    {
                                        TimeoutHint();
                                        return;
                                    }
                                }
                            }
                        }
                        else
                        {
                            itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.HEARTHEX; });
                            strSetValue = txtHeartbeatData.Text;
                            if (itemP == null || itemP.param != strSetValue)
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.UDP)
                                {
                                    byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.HEARTHEX, strSetValue), TimeSpan.FromSeconds(6), 3);
                                    NetRcv r = oc.ParseSetRcvData(e);
                                    if (r.orderStatus == orderStatus.SENDSUCCESS)
                                    {

                                        var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.HEARTHEX; });
                                        if (item != null)
                                            item.param = strSetValue;
                                    }
                                    else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                                    {
                                        TimeoutHint();
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    //CAN数据帧心跳
                    else if (cmbHeartbeatEn.SelectedIndex == 3)
                    {
                        //心跳传输方式
                        itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.HEART; });
                        // Index 3 puts the heartbeat on the CAN channel. Its interval comes from
                        // txtHeartbeatCAN rather than from txtHeartbeatTime.
                        strSetValue = "CAN";
                        if (itemP == null || itemP.param != strSetValue)
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.UDP)
                            {
                                byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.HEART, strSetValue), TimeSpan.FromSeconds(6), 3);
                                NetRcv r = oc.ParseSetRcvData(e);
                                if (r.orderStatus == orderStatus.SENDSUCCESS)
                                {

                                    var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.HEART; });
                                    if (item != null)
                                        item.param = strSetValue;
                                }
                                else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                                {
                                    TimeoutHint();
                                    return;
                                }
                            }
                        }
                        //心跳发送时间
                        itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.HEARTTIME; });
                        strSetValue = txtHeartbeatCAN.Text;
                        if (itemP == null || itemP.param != strSetValue)
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.UDP)
                            {
                                byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.HEARTTIME, strSetValue), TimeSpan.FromSeconds(6), 3);
                                NetRcv r = oc.ParseSetRcvData(e);
                                if (r.orderStatus == orderStatus.SENDSUCCESS)
                                {

                                    var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.HEARTTIME; });
                                    if (item != null)
                                        item.param = strSetValue;
                                }
                                else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                                {
                                    TimeoutHint();
                                    return;
                                }
                            }
                        }
                        //CAN心跳数据

                        byte canData = 0;
                        // canData starts at 0, so the AND masks leave it at 0 and only the OR
                        // branches set a bit. Bit 7 follows cmbHeartFrame and bit 6 follows
                        // cmbHeartFrameType.
                        if (cmbHeartFrame.SelectedIndex == 0)
                        {
                            canData &= 0x7F;
                        }
                        else
                        {
                            canData |= 0x80;
                        }
                        if (cmbHeartFrameType.SelectedIndex == 0)
                        {
                            canData &= 0xBF;
                        }
                        else
                        {
                            canData |= 0x40;
                        }
                        // For example, data "11223344" is 4 bytes; with both combos at index 1
                        // this gives 0x80|0x40|4 = 0xC4. Data longer than the low bits can hold
                        // would spill into the flag bits.
                        canData = (byte)(canData | txtHeartFrameData.Text.Length / 2);
                        // The HEARTCAN cache entry is looked up before the string is built, so the
                        // comparison is against the value held before this run.
                        itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.HEARTCAN; });
                        // The frame is sent as the header in two lowercase hex digits, the ID
                        // left-padded to 8 digits, and the data right-padded to 16 digits. For
                        // example: "c4" + "00000123" + "1122334400000000".
                        strSetValue = Convert.ToString(canData, 16).PadLeft(2, '0') + txtHeartFrameID.Text.PadLeft(8, '0') + txtHeartFrameData.Text.PadRight(16, '0');
                        // Convert.ToString writes the header in lowercase and the comparison is
                        // ordinal. A cached string that differs only in letter case therefore
                        // counts as different and is sent again.
                        if (itemP == null || itemP.param != strSetValue)
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.UDP)
                            {
                                byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.HEARTCAN, strSetValue), TimeSpan.FromSeconds(6), 3);
                                NetRcv r = oc.ParseSetRcvData(e);
                                if (r.orderStatus == orderStatus.SENDSUCCESS)
                                {

                                    var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.HEARTCAN; });
                                    if (item != null)
                                        item.param = strSetValue;
                                }
                                else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                                {
                                    TimeoutHint();
                                    return;
                                }
                            }
                        }
                    }


                    //注册包类型
                    if (cmbRegisterEn.SelectedIndex == 0)
                    {
                        // cmbRegisterEn index 0 turns the registration packet off, index 1 selects
                        // "MAC", and index 2 selects "USR", which uses the custom data sent below.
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
                    // The registration type is compared with the REGTYPE cache before sending,
                    // like most settings in this part.
                    itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.REGTYPE; });
                    if (itemP == null || itemP.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.UDP)
                        {
                            byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.REGTYPE, strSetValue), TimeSpan.FromSeconds(6), 3);
                            NetRcv r = oc.ParseSetRcvData(e);
                            if (r.orderStatus == orderStatus.SENDSUCCESS)
                            {

                                var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.REGTYPE; });
                                if (item != null)
                                    item.param = strSetValue;
                            }
                            else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                            {
                                TimeoutHint();
                                return;
                            }
                        }
                    }
                    // The send timing (first, every, all) applies only while a registration packet
                    // is enabled.
                    if (cmbRegisterEn.SelectedIndex != 0)
                    {

                        //发送类型
                        if (cmbRegisterSend.SelectedIndex == 0)
                        {
                            // cmbRegisterSend indexes 0, 1 and 2 give FIRST, EVERY and ALL, sent
                            // under REGSETY.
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
                        itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.REGSETY; });
                        if (itemP == null || itemP.param != strSetValue)
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.UDP)
                            {
                                byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.REGSETY, strSetValue), TimeSpan.FromSeconds(6), 3);
                                NetRcv r = oc.ParseSetRcvData(e);
                                if (r.orderStatus == orderStatus.SENDSUCCESS)
                                {

                                    var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.REGSETY; });
                                    if (item != null)
                                        item.param = strSetValue;
                                }
                                else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                                {
                                    TimeoutHint();
                                    return;
                                }
                            }
                        }
                    }

                    //自定义注册包
                    if (cmbRegisterEn.SelectedIndex == 2)
                    {
                        // Custom data is sent only for USR. cmbRegisterType index 0 sends
                        // txtRegisterDt under REGDT, and any other index sends the same box under
                        // REGHEX.
                        if (cmbRegisterType.SelectedIndex == 0)
                        {
                            itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.REGDT; });
                            strSetValue = txtRegisterDt.Text;
                            if (itemP == null || itemP.param != strSetValue)
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.UDP)
                                {
                                    byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.REGDT, strSetValue), TimeSpan.FromSeconds(6), 3);
                                    NetRcv r = oc.ParseSetRcvData(e);
                                    if (r.orderStatus == orderStatus.SENDSUCCESS)
                                    {

                                        var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.REGDT; });
                                        if (item != null)
                                            item.param = strSetValue;
                                    }
                                    else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                                    {
                                        TimeoutHint();
                                        return;
                                    }
                                }
                            }
                        }
                        else
                        {
                            itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.REGHEX; });
                            strSetValue = txtRegisterDt.Text;
                            if (itemP == null || itemP.param != strSetValue)
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.UDP)
                                {
                                    byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.REGHEX, strSetValue), TimeSpan.FromSeconds(6), 3);
                                    NetRcv r = oc.ParseSetRcvData(e);
                                    if (r.orderStatus == orderStatus.SENDSUCCESS)
                                    {

                                        var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.REGHEX; });
                                        if (item != null)
                                            item.param = strSetValue;
                                    }
                                    else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                                    {
                                        TimeoutHint();
                                        return;
                                    }
                                }
                            }
                        }

                    }


                    //收发帧类型
                    if (rbNormal.Checked)
                    {
                        // rbNormal, rbListen and rbLoop give NORMAL, SILENT and LOOPBACK for the
                        // frame type under FRMTYP.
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
                    // The frame type is compared with the FRMTYP cache, so an unchanged selection
                    // sends nothing.
                    itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.FRMTYP; });
                    if (itemP == null || itemP.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.UDP)
                        {
                            byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.FRMTYP, strSetValue), TimeSpan.FromSeconds(6), 3);
                            NetRcv r = oc.ParseSetRcvData(e);
                            if (r.orderStatus == orderStatus.SENDSUCCESS)
                            {
                                var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.FRMTYP; });
                                if (item != null)
                                    item.param = strSetValue;
                            }
                            else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                            {
                                TimeoutHint();
                                return;
                            }
                        }
                    }
                    //CAN自定义分包
                    //CAN分包大小、CAN分包时间
                    itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.PACKINGSET; });
                    // The packing size and time are joined as typed. For example, "200" and "10"
                    // give "200,10".
                    strSetValue = string.Format("{0},{1}", txtPackLenth.Text, txtPackTime.Text);
                    if (itemP == null || itemP.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.UDP)
                        {
                            byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.PACKINGSET, strSetValue), TimeSpan.FromSeconds(6), 3);
                            NetRcv r = oc.ParseSetRcvData(e);
                            if (r.orderStatus == orderStatus.SENDSUCCESS)
                            {

                                var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.PACKINGSET; });
                                if (item != null)
                                    item.param = strSetValue;
                            }
                            else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                            {
                                TimeoutHint();
                                return;
                            }
                        }
                    }

                    //CAN透传使能
                    if (rbY.Checked)
                    {
                        // rbY sends cON and rbN sends cOFF under SUPPLEMENTARY.
                        strSetValue = cON;
                    }
                    else if (rbN.Checked)
                    {
                        strSetValue = cOFF;
                    }
                    itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SUPPLEMENTARY; });
                    if (itemP == null || itemP.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.UDP)
                        {
                            byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SUPPLEMENTARY, strSetValue), TimeSpan.FromSeconds(6), 3);
                            NetRcv r = oc.ParseSetRcvData(e);
                            if (r.orderStatus == orderStatus.SENDSUCCESS)
                            {

                                var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SUPPLEMENTARY; });
                                if (item != null)
                                    item.param = strSetValue;
                            }
                            else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                            {
                                TimeoutHint();
                                return;
                            }
                        }
                    }

                    //CAN数据重传时间
                    //CAN数据响应时间
                    itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.RETRANSMISITIM; });
                    // The retransmit time and the response time below are each sent as typed and
                    // compared with their own cache entry.
                    strSetValue = txtRSTIM.Text;
                    if (itemP == null || itemP.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.UDP)
                        {
                            byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.RETRANSMISITIM, strSetValue), TimeSpan.FromSeconds(6), 3);
                            NetRcv r = oc.ParseSetRcvData(e);
                            if (r.orderStatus == orderStatus.SENDSUCCESS)
                            {

                                var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.RETRANSMISITIM; });
                                if (item != null)
                                    item.param = strSetValue;

                            }
                            else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                            {
                                TimeoutHint();
                                return;
                            }
                        }
                    }
                    // The response time is handled in its own block, so a timeout on the
                    // retransmit time stops the run before this is reached.
                    itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.RESPONSETMIE; });
                    strSetValue = txtRCTIM.Text;
                    if (itemP == null || itemP.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.UDP)
                        {
                            byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.RESPONSETMIE, strSetValue), TimeSpan.FromSeconds(6), 3);
                            NetRcv r = oc.ParseSetRcvData(e);
                            if (r.orderStatus == orderStatus.SENDSUCCESS)
                            {

                                var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.RESPONSETMIE; });
                                if (item != null)
                                    item.param = strSetValue;
                            }
                            else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                            {
                                TimeoutHint();
                                return;
                            }
                        }
                    }

                    //搜索端口
                    //搜索关键字
                    itemP = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SEARCHKEY; });
                    // The search settings are joined as port,keyword. For example, "48899" and
                    // "key" give "48899,key".
                    strSetValue = string.Format("{0},{1}", txtsearhport.Text, txtKeyWord.Text);
                    if (itemP == null || itemP.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.UDP)
                        {
                            byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SEARCHKEY, strSetValue), TimeSpan.FromSeconds(6), 3);
                            NetRcv r = oc.ParseSetRcvData(e);
                            if (r.orderStatus == orderStatus.SENDSUCCESS)
                            {

                                var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SEARCHKEY; });
                                if (item != null)
                                    item.param = strSetValue;
                                // The search keyword and port are written to the local ini file
                                // only after the device accepts them. This keeps the local search
                                // settings in line with the device.
                                OperateIniFile.WriteIniPara("Search", "Keyword", txtKeyWord.Text);
                                // Both are written to the Search section, under the keys Keyword
                                // and port. They are written only in this success branch, so a
                                // rejected or timed-out value leaves the ini file as it was.
                                OperateIniFile.WriteIniPara("Search", "port", txtsearhport.Text);
                            }
                            else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                            {
                                TimeoutHint();
                                return;

                            }
                        }
                    }
                    //MODBUS使能
                    if (rbMDBSENON.Checked)
                    {
                        // rbMDBSENON decides both this enable value and whether the Modbus mode
                        // below is sent.
                        strSetValue = cON;
                    }
                    else
                    {
                        strSetValue = cOFF;
                    }
                    // Modbus enable is sent on every run, without comparing to the cache.
                    if (ConnectConfig.Instance.Type == ConnectType.UDP)
                    {
                        byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.MDBSENABLED, strSetValue), TimeSpan.FromSeconds(6), 3);
                        NetRcv r = oc.ParseSetRcvData(e);
                        if (r.orderStatus == orderStatus.SENDSUCCESS)
                        {

                            var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.MDBSENABLED; });
                            if (item != null)
                                item.param = strSetValue;

                        }
                        else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                        {
                            TimeoutHint();
                            return;
                        }
                    }

                    //MODBUS模式
                    if (rbMDBSENON.Checked)
                    {
                        // With Modbus on, serial mode gives RTUM at cmbMDBSMOD index 0 and RTUS
                        // otherwise. Network mode gives TCPM for a socket A TCP client and TCPS
                        // for a socket A TCP server.
                        if (rbSerial.Checked)
                        {
                            if (cmbMDBSMOD.SelectedIndex == 0)
                            {
                                strSetValue = "RTUM";
                            }
                            else
                            {
                                strSetValue = "RTUS";
                            }
                        }
                        else if (rbNet.Checked)
                        {
                            if (rdbtnTcpclient.Checked)
                            {
                                strSetValue = "TCPM";
                            }
                            else if (rdbtnTcpServer.Checked)
                            {
                                strSetValue = "TCPS";
                            }
                        }
                        // The Modbus mode is sent on every run while Modbus is on, without a cache
                        // comparison. With Modbus off, neither the mode nor its cache entry is
                        // touched.
                        byte[] e = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.MDBSMOD, strSetValue), TimeSpan.FromSeconds(6), 3);
                        NetRcv r = oc.ParseSetRcvData(e);
                        if (r.orderStatus == orderStatus.SENDSUCCESS)
                        {

                            var item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.MDBSMOD; });
                            if (item != null)
                                item.param = strSetValue;

                        }
                        else if (r.orderStatus == orderStatus.RCVTIMEOUT)
                        {
                            TimeoutHint();
                            return;
                        }
                    }



                    //CAN与MODBUS转换的主站表格
                    await SendMasterTableToDevice();

                    //CAN与MODBUS转换的从站表格
                    await SendDetailTableToDevice();

                    //CAN与MODBUS转换的主站表格接收保存
                    await RcvMasterTableToDevice();

                    //CAN与MODBUS转换的从站表格接收保存
                    await RcvDetailTableToDevice();

                    //执行
                    byte[] b = await udpSocketDeviceManager.SendWaitRecv(oc.NetSetBtn(Cmd.SAVE), TimeSpan.FromSeconds(6), 3);
                    // The SAVE reply is parsed into n, but no branch reads its status. The lines
                    // after it run whatever the device answered.
                    NetRcv n = oc.ParseSetRcvData(b);
                    // setFlag is released only after the tables and SAVE have been awaited, so
                    // SetParam's guard keeps a second run out while they are in flight.
                    setFlag = false;
                    // CurrentDev is cleared, so the next run needs a device selected again before
                    // CheckDevNotNull lets it through.
                    CurrentDev = null;

                }
                else if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                {
                    SetErrParamNum = 0;
                    // Over serial, every change is compared against values read from the device.
                    // With nothing read yet, the user is told to read the parameters first.
                    if (publicFun.lisqueryParams.Count == 0)
                    {
                        // The message uses the localized ParamsNoRead text under the fixed window
                        // title, and the run ends before anything is queued.
                        MyMessageBox.Show(this, LanguageManager.Instance.getLocaltionStr("ParamsNoRead"), "CAN FD ETH RS232/RS485 Converter");
                        setFlag = false;
                        return;
                    }




                    // Orders left from an earlier run are dropped, so that the timer sends only
                    // this run's queue.
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        // Clearing happens before any AddSave call, so the queue built below holds
                        // this run's orders only.
                        OrderCmd.lisSendOrders.Clear();
                    }
                    QueryParam item;
                    // strSetValue is reused for every queued parameter, as on the network path.
                    string strSetValue = "0";
                    if (rbNet.Checked)
                    {
                        strSetValue = "NET";
                    }
                    else
                    {
                        strSetValue = "UART";
                    }
                    // Over serial the mode is compared with the cache before it is queued. The
                    // network path sends it on every run.
                    item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE; });
                    //数据存储
                    if (item == null || item.param != strSetValue)
                    {
                        // Over serial, AddSave only queues the order; nothing is sent until the
                        // timer runs below.
                        if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                            oc.AddSave(Cmd.VALUE, strSetValue);
                    }
                    // VALUE1 is queued in network mode with no cache comparison, the same as the
                    // network path's behaviour.
                    if (rbNet.Checked)
                    {
                        if (rbUart2Net.Checked)
                        {
                            strSetValue = "U2N";
                        }
                        else if (rbCan2Net.Checked)
                        {
                            strSetValue = "C2N";
                        }
                        if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                            oc.AddSave(Cmd.VALUE1, strSetValue);
                    }
                    // The classic-mode VALUE2 "0,0" is queued on every run with no cache
                    // comparison.
                    if (rdbtnCAN.Checked)
                    {
                        //发送命令
                        oc.AddSave(Cmd.VALUE2, "0,0");
                        // item is fetched before VALUE3 is queued. This path never writes the
                        // cache, so the entry still holds the value read from the device.
                        item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE3; });
                        string strBaudRate;
                        if (rbCANBaud.Checked)
                        {
                            strBaudRate = cmbCANBaud.Text.Replace("K", "");
                        }
                        else
                        {
                            strBaudRate = "custom";
                        }
                        if (cmbFrameType.SelectedIndex == 0)
                        {
                            strSetValue = string.Format("{0},{1},{2}", strBaudRate, txtCANID.Text, "NDTF");
                        }
                        else if (cmbFrameType.SelectedIndex == 1)
                        {
                            strSetValue = string.Format("{0},{1},{2}", strBaudRate, txtCANID.Text, "EDTF");
                        }
                        //数据存储
                        if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                        {
                            // VALUE3 is queued on every run with no cache comparison, ahead of the
                            // filter reset test.
                            oc.AddSave(Cmd.VALUE3, strSetValue);
                            // This is the same frame-type test as on the network path, but item is
                            // the cached VALUE3 read before queuing. A null item skips it; a value
                            // shorter than four characters throws into the catch.
                            if (item != null && item.param.Substring(item.param.Length - 4) == strSetValue.Substring(strSetValue.Length - 4))
                            {
                                // The filter reset is queued right after VALUE3, so the timer
                                // sends it in that order.
                                oc.AddSave(Cmd.VALUE20, "0,2");
                            }
                        }
                        // Custom classic timing is needed only when rbCANBaudcustomize is checked,
                        // and it uses the same required-field check as the network path.
                        if (rbCANBaudcustomize.Checked)
                        {
                            item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE12; });
                            if (string.IsNullOrEmpty(txtBS1.Text) || string.IsNullOrEmpty(txtBS2.Text) || string.IsNullOrEmpty(txtBRP.Text) || string.IsNullOrEmpty(txtSJW.Text))
                            {
                                logger.Trace(LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warn);
                                setFlag = false;
                                return;
                            }
                            strSetValue = string.Format("{0},{1},{2},{3}", txtBS1.Text, txtBS2.Text, txtBRP.Text, txtSJW.Text);
                            // The custom timing is queued only when it differs from the cached
                            // VALUE12 or no entry exists.
                            if (item == null || item.param != strSetValue)
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                    oc.AddSave(Cmd.VALUE12, strSetValue);
                            }
                        }
                    }
                    else
                    {
                        // "1" selects CAN FD as the first field of VALUE2, as on the network path.
                        string strMode = "1";

                        //发送命令
                        if (cmbCANFDSpeed.SelectedIndex == 0)
                        {
                            strSetValue = string.Format("{0},{1}", strMode, cmbCANFDSpeed.SelectedIndex.ToString());
                        }
                        else
                        {
                            string strBaudData;
                            if (rbCANFDBaud.Checked)
                            {
                                strBaudData = cmbDataBaud.Text.Replace("K", "");
                                strSetValue = string.Format("{0},{1},{2}", strMode, cmbCANFDSpeed.SelectedIndex.ToString(), strBaudData);
                            }
                            else
                            {
                                strBaudData = "custom";
                                strSetValue = string.Format("{0},{1},{2}", strMode, cmbCANFDSpeed.SelectedIndex.ToString(), strBaudData);
                            }
                        }
                        // The CAN FD VALUE2 is queued on every run with no cache comparison,
                        // whichever speed index is chosen.
                        oc.AddSave(Cmd.VALUE2, strSetValue);
                        item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE3; });
                        // The arbitration rate comes from cmbZHBaud with the K suffix removed, as
                        // on the network path.
                        string strBaud = cmbZHBaud.Text.Replace("K", "");
                        if (cmbFrameType.SelectedIndex == 0)
                        {
                            strSetValue = string.Format("{0},{1},{2}", strBaud, txtCANID.Text, "NDTF");
                        }
                        else if (cmbFrameType.SelectedIndex == 1)
                        {
                            strSetValue = string.Format("{0},{1},{2}", strBaud, txtCANID.Text, "EDTF");
                        }
                        //数据存储

                        if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                        {
                            // This uses the same four-character frame-type test and "0,2" reset as
                            // the classic branch above.
                            oc.AddSave(Cmd.VALUE3, strSetValue);
                            if (item != null && item.param.Substring(item.param.Length - 4) == strSetValue.Substring(strSetValue.Length - 4))
                            {
                                oc.AddSave(Cmd.VALUE20, "0,2");
                            }
                        }



                        // The custom arbitration timing uses the Z-suffixed boxes and is queued
                        // under VALUE12.
                        if (ckbRandomZH.Checked)
                        {
                            item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE12; });
                            if (string.IsNullOrEmpty(txtBS1Z.Text) || string.IsNullOrEmpty(txtBS2Z.Text) || string.IsNullOrEmpty(txtBRPZ.Text) || string.IsNullOrEmpty(txtSJWZ.Text))
                            {
                                logger.Trace(LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warn);
                                setFlag = false;
                                return;
                            }
                            strSetValue = string.Format("{0},{1},{2},{3}", txtBS1Z.Text, txtBS2Z.Text, txtBRPZ.Text, txtSJWZ.Text);
                            if (item == null || item.param != strSetValue)
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                    oc.AddSave(Cmd.VALUE12, strSetValue);
                            }
                        }
                        // The data-phase timing is required on every CAN FD run. An empty box ends
                        // the run with nothing sent, because the queue has not been started.
                        item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE13; });
                        if (string.IsNullOrEmpty(txtBS1D.Text) || string.IsNullOrEmpty(txtBS2D.Text) || string.IsNullOrEmpty(txtBRPD.Text) || string.IsNullOrEmpty(txtSJWD.Text))
                        {
                            logger.Trace(LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warn);
                            setFlag = false;
                            return;
                        }
                        strSetValue = string.Format("{0},{1},{2},{3}", txtBS1D.Text, txtBS2D.Text, txtBRPD.Text, txtSJWD.Text);
                        if (item == null || item.param != strSetValue)
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                oc.AddSave(Cmd.VALUE13, strSetValue);
                        }
                    }

                    // The UART settings apply in serial mode, or in network mode when
                    // serial-to-network is chosen. The order is baud, data bits, stop bits,
                    // parity, then RS type.
                    if (rbSerial.Checked || rbNet.Checked && rbUart2Net.Checked)
                    {
                        // The five combo texts are joined in the order baud,data bits,stop
                        // bits,parity,RS type, exactly as displayed.
                        item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE14; });
                        strSetValue = string.Format("{0},{1},{2},{3},{4}", cmbBaudRate.Text, cmbData.Text, cmbStop.Text, cmbCheck.Text, cmbUARTRS.Text);
                        // The cached value is trimmed before comparing, so trailing spaces in the
                        // device reply do not cause a resend.
                        if (item == null || item.param.Trim() != strSetValue)
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                oc.AddSave(Cmd.VALUE14, strSetValue);
                        }
                    }

                    // IP and DNS are queued only in network mode. The network path sends them in
                    // every mode.
                    if (rbNet.Checked)
                    {
                        // Addressing uses the same DHCP or STATIC string as the network path, but
                        // only in network mode and with a trimmed comparison.
                        item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE15; });
                        if (cmbIPAddrType.SelectedIndex == 0)
                        {
                            strSetValue = string.Format("{0},{1},{2},{3}", "DHCP", ((Control)txtStaticIP).Text, ((Control)txtSubnetMask).Text, ((Control)txtGateWayAddr).Text);
                        }
                        else
                        {
                            strSetValue = string.Format("{0},{1},{2},{3}", "STATIC", ((Control)txtStaticIP).Text, ((Control)txtSubnetMask).Text, ((Control)txtGateWayAddr).Text);
                        }
                        // Trimming the cached value means a value stored with a trailing space
                        // still matches the form's string and is not queued again.
                        if (item == null || item.param.Trim() != strSetValue)
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                oc.AddSave(Cmd.VALUE15, strSetValue);
                        }
                        item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE16; });
                        // An empty DNS box is queued when the trimmed cached value is not empty.
                        strSetValue = ((Control)txtDNS).Text;
                        if (item == null || item.param.Trim() != strSetValue)
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                oc.AddSave(Cmd.VALUE16, strSetValue);
                        }
                    }

                    //工作类型
                    //转换方向
                    //传输类型
                    item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE17; });
                    // The direction is looked up and built before the work type, so VALUE17 is
                    // queued ahead of VALUE18 on this path.
                    if (cmbTRDIR.SelectedIndex == 0)
                    {
                        strSetValue = "BOTHWAY";
                    }
                    else if (cmbTRDIR.SelectedIndex == 1)
                    {
                        if (rbNet.Checked)
                        {
                            strSetValue = "CAN-NET";
                        }
                        else
                        {
                            strSetValue = "CAN-UART";
                        }
                    }
                    else if (cmbTRDIR.SelectedIndex == 2)
                    {
                        if (rbNet.Checked)
                        {
                            strSetValue = "NET-CAN";
                        }
                        else
                        {
                            strSetValue = "UART-CAN";
                        }
                    }
                    // The direction is queued only when it differs from the cached VALUE17.
                    if (item == null || item.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                            oc.AddSave(Cmd.VALUE17, strSetValue);
                    }
                    // These are the same TRANS to USER mapping and the same index-driven extras as
                    // on the network path.
                    if (cmbTMODE.SelectedIndex == 0)
                    {
                        strSetValue = "TRANS";
                    }
                    else if (cmbTMODE.SelectedIndex == 1)
                    {
                        strSetValue = "TPRTL";
                    }
                    else if (cmbTMODE.SelectedIndex == 2)
                    {
                        strSetValue = "PROTOL";
                    }
                    else if (cmbTMODE.SelectedIndex == 3)
                    {
                        strSetValue = "MODBUS";
                    }
                    else if (cmbTMODE.SelectedIndex == 4)
                    {
                        strSetValue = "USER";
                    }

                    // The work type is queued only when it differs from the cached VALUE18.
                    item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE18; });
                    if (item == null || item.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                            oc.AddSave(Cmd.VALUE18, strSetValue);
                    }
                    // The frame ID and data flags are queued only for indexes 0 and 4, as on the
                    // network path.
                    if (cmbTMODE.SelectedIndex == 0 || cmbTMODE.SelectedIndex == 4)
                    {
                        //帧ID
                        //CAN数据
                        item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE19; });
                        string strFrameID, strCANDate;
                        if (cbMSGID.Checked)
                        {
                            strFrameID = "1";
                        }
                        else
                        {
                            strFrameID = "0";
                        }
                        if (cbMSG.Checked)
                        {
                            strCANDate = "1";
                        }
                        else
                        {
                            strCANDate = "0";
                        }
                        // For example, both flags checked gives "1,1".
                        strSetValue = string.Format("{0},{1}", strFrameID, strCANDate);
                        if (item == null || item.param != strSetValue)
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                oc.AddSave(Cmd.VALUE19, strSetValue);
                        }
                    }
                    // The queued "0,2" filter reset does not change the cache, so the tail is
                    // compared with the device's value. In protocol mode both VALUE20 orders can
                    // end up queued, the reset first and then the tail.
                    if (cmbTMODE.SelectedIndex == 1)
                    {
                        //帧尾长度、帧尾内容
                        item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE20; });
                        strSetValue = string.Format("{0},{1}", cmbMARKlocation.Text, cmbMARKLength.Text);
                        if (item == null || item.param != strSetValue)
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                oc.AddSave(Cmd.VALUE20, strSetValue);
                        }
                    }
                    // The user header and tail are queued under VALUE21 only for index 4.
                    if (cmbTMODE.SelectedIndex == 4)
                    {
                        //用户传输头、用户传输尾
                        item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE21; });
                        strSetValue = string.Format("{0},{1}", txtUDMHT1.Text, txtUDMHT2.Text);
                        if (item == null || item.param != strSetValue)
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                oc.AddSave(Cmd.VALUE21, strSetValue);
                        }
                    }
                    // These are the same four filter modes as on the network path, queued under
                    // VALUE22.
                    if (cmbCANLT.SelectedIndex == 0)
                    {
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
                        strSetValue = "USER";
                    }
                    // The filter mode is queued only when it differs from the cache.
                    item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.VALUE22; });
                    if (item == null || item.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                            oc.AddSave(Cmd.VALUE22, strSetValue);
                    }
                    if (cmbCANLT.SelectedIndex == 3)
                    {
                        // The table is reduced to distinct Type and ID pairs here too, and the
                        // grid is refreshed before the rows are queued.
                        DataView dv = new DataView(dtFrameListInfo);
                        dtFrameListInfo = dv.ToTable(true, "Type", "ID");
                        RefreshDataTable();
                        for (int i = 0; i < dtFrameListInfo.Rows.Count; i++)
                        {
                            string strType = dtFrameListInfo.Rows[i]["Type"].ToString();
                            string strID = dtFrameListInfo.Rows[i]["ID"].ToString();
                            if (!String.IsNullOrEmpty(strType) && !String.IsNullOrEmpty(strID))
                            {
                                if (strType.Contains("标准") | strType.Contains("Standard"))
                                {
                                    // Each custom filter row is queued with no cache comparison,
                                    // prefixed with NDTF for standard entries or EDTF for extended
                                    // ones.
                                    oc.AddSave(Cmd.CUSTOMFILT, "NDTF" + "," + strID);
                                }

                                else if (strType.Contains("扩展") | strType.Contains("Extended"))
                                {
                                    oc.AddSave(Cmd.CUSTOMFILT, "EDTF" + "," + strID);
                                }
                            }
                        }

                    }
                    // The packet length is queued only on the serial path.
                    item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.PACKLEN; });
                    // The packing length is queued whatever the network or serial mode selection
                    // is, and it is compared with a trimmed cached value.
                    strSetValue = txtPACKLEN.Text;
                    if (item == null || item.param.Trim() != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                            oc.AddSave(Cmd.PACKLEN, strSetValue);
                    }
                    // Sockets, heartbeat, registration, frame type and the other settings up to
                    // the search key are queued only in network mode.
                    if (rbNet.Checked)
                    {
                        {
                            // Turning socket A on is compared with the cache here. The network
                            // path sends it on every run.
                            if (chbSOCKA.Checked)
                            {
                                strSetValue = cON;
                                item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETA; });
                                if (item == null || item.param != strSetValue)
                                {
                                    if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                        oc.AddSave(Cmd.SOCKETA, strSetValue);
                                }

                                //TCPclient
                                if (rdbtnTcpclient.Checked)
                                {
                                    //连接模式
                                    item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETATYPE; });
                                    // The socket A client string has the same shape as on the
                                    // network path and is queued only when it changes.
                                    strSetValue = string.Format("{0},{1},{2}", "TCPC", txtServerIp.Text, txtRemotPort.Text);
                                    if (item == null || item.param != strSetValue)
                                    {
                                        if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                            oc.AddSave(Cmd.SOCKETATYPE, strSetValue);
                                    }
                                    //本地端口、目的端口
                                    item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETAPORT; });
                                    strSetValue = string.Format("{0},{1}", txtRemotPort.Text, txtSockALocalPort.Text);
                                    if (item == null || item.param != strSetValue)
                                    {
                                        if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                            oc.AddSave(Cmd.SOCKETAPORT, strSetValue);
                                    }
                                    //短链接
                                    item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETASTL; });
                                    if (cmbShortLink.SelectedIndex == 0)
                                    {
                                        strSetValue = cOFF;
                                    }
                                    else
                                    {
                                        strSetValue = cON;
                                    }
                                    if (item == null || item.param != strSetValue)
                                    {
                                        if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                            oc.AddSave(Cmd.SOCKETASTL, strSetValue);
                                    }
                                    //短链接时间
                                    item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETASHTIM; });
                                    // The short-connection time is queued whenever it differs,
                                    // even with short connection off.
                                    strSetValue = txtTCshtime.Text;
                                    if (item == null || item.param != strSetValue)
                                    {
                                        if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                            oc.AddSave(Cmd.SOCKETASHTIM, strSetValue);
                                    }

                                }
                                //TCPserver
                                else if (rdbtnTcpServer.Checked)
                                {
                                    //服务器模式
                                    item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETATYPE; });
                                    // The TCP server string uses DevIp and the local port, as on
                                    // the network path.
                                    strSetValue = string.Format("{0},{1},{2}", "TCPS", DevIp, txtSockALocalPort.Text);
                                    if (item == null || item.param != strSetValue)
                                    {
                                        if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                            oc.AddSave(Cmd.SOCKETATYPE, strSetValue);
                                    }
                                    //最大连接个数、踢出策略
                                    item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETATCNUM; });
                                    strSetValue = txtTCnumber.Text;
                                    if (item == null || item.param != strSetValue)
                                    {
                                        if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                            oc.AddSave(Cmd.SOCKETATCNUM, strSetValue);
                                    }
                                    //踢出策略
                                    item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETATTKTG; });
                                    // The kick strategy is queued as the combo's displayed text.
                                    strSetValue = cmbKickKeep.Text;
                                    if (item == null || item.param != strSetValue)
                                    {
                                        if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                            oc.AddSave(Cmd.SOCKETATTKTG, strSetValue);
                                    }
                                }
                                //UDPclient
                                else if (rdbtnUdpClient.Checked)
                                {
                                    //UDP单播组播自定义选择
                                    //协议类型
                                    if (cmbUDP.SelectedIndex == 0)
                                    {
                                        // cmbUDP index 0 gives UDPC and any other index gives
                                        // MULT.
                                        strSetValue = string.Format("{0},{1},{2}", "UDPC", txtServerIp.Text, txtRemotPort.Text);
                                    }
                                    else
                                    {
                                        strSetValue = string.Format("{0},{1},{2}", "MULT", txtServerIp.Text, txtRemotPort.Text);
                                    }
                                    item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETATYPE; });
                                    if (item == null || item.param != strSetValue)
                                    {
                                        if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                            oc.AddSave(Cmd.SOCKETATYPE, strSetValue);
                                    }
                                    //本地端口与目的端口
                                    item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETAPORT; });
                                    strSetValue = string.Format("{0},{1}", txtRemotPort.Text, txtSockALocalPort.Text);
                                    if (item == null || item.param != strSetValue)
                                    {
                                        if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                            oc.AddSave(Cmd.SOCKETAPORT, strSetValue);
                                    }
                                    //UDP数据来自
                                    item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.NDATAFROM; });
                                    // Only indexes 0 and 1 assign a value here, as on the network
                                    // path.
                                    if (cmbUdpdatafrom.SelectedIndex == 0)
                                    {
                                        strSetValue = cOFF;
                                    }
                                    else if (cmbUdpdatafrom.SelectedIndex == 1)
                                    {
                                        strSetValue = cON;
                                    }
                                    if (item == null || item.param != strSetValue)
                                    {
                                        if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                            oc.AddSave(Cmd.NDATAFROM, strSetValue);
                                    }
                                }
                                //UDPserver
                                else
                                {
                                    //工作类型
                                    item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETATYPE; });
                                    // The UDP server string uses DevIp and the local port.
                                    strSetValue = string.Format("{0},{1},{2}", "UDPS", DevIp, txtSockALocalPort.Text);
                                    if (item == null || item.param != strSetValue)
                                    {
                                        if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                            oc.AddSave(Cmd.SOCKETATYPE, strSetValue);
                                    }
                                    //本地端口与目的端口
                                    item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETAPORT; });
                                    strSetValue = string.Format("{0},{1}", txtRemotPort.Text, txtSockALocalPort.Text);
                                    if (item == null || item.param != strSetValue)
                                    {
                                        if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                            oc.AddSave(Cmd.SOCKETAPORT, strSetValue);
                                    }

                                }

                            }
                            else
                            {
                                // The socket A off command is queued on every run with no cache
                                // comparison.
                                strSetValue = cOFF;
                                if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                    oc.AddSave(Cmd.SOCKETA, strSetValue);
                            }



                            if (chbSOCKB.Checked)
                            {
                                // Socket B on is queued on every run with no cache comparison,
                                // unlike socket A on this path.
                                strSetValue = cON;
                                if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                    oc.AddSave(Cmd.SOCKETB, strSetValue);
                                //TCPclient
                                if (rdbtnTcpclientB.Checked)
                                {
                                    //连接模式
                                    item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETBTYPE; });
                                    // The socket B client string is built from the B-suffixed
                                    // boxes.
                                    strSetValue = string.Format("{0},{1},{2}", "TCPC", txtServerIpB.Text, txtRemotPortB.Text);
                                    if (item == null || item.param != strSetValue)
                                    {
                                        if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                            oc.AddSave(Cmd.SOCKETBTYPE, strSetValue);
                                    }
                                    //本地端口、目的端口
                                    item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETBPORT; });
                                    strSetValue = string.Format("{0},{1}", txtRemotPortB.Text, txtSockBLocalPort.Text);
                                    if (item == null || item.param != strSetValue)
                                    {
                                        if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                            oc.AddSave(Cmd.SOCKETBPORT, strSetValue);
                                    }
                                    //短链接
                                    item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETBSTL; });
                                    if (cmbShortLinkB.SelectedIndex == 0)
                                    {
                                        strSetValue = cOFF;
                                    }
                                    else
                                    {
                                        strSetValue = cON;
                                    }
                                    if (item == null || item.param != strSetValue)
                                    {
                                        if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                            oc.AddSave(Cmd.SOCKETBSTL, strSetValue);
                                    }
                                    //短链接时间
                                    item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETBSHTIM; });
                                    // The socket B short-connection time is queued whenever it
                                    // differs.
                                    strSetValue = txtTCshtimeB.Text;
                                    if (item == null || item.param != strSetValue)
                                    {
                                        if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                            oc.AddSave(Cmd.SOCKETBSHTIM, strSetValue);
                                    }
                                }

                                //UDPclient
                                else if (rdbtnUdpClientB.Checked)
                                {
                                    //UDP单播组播自定义选择
                                    //协议类型
                                    if (cmbUDPB.SelectedIndex == 0)
                                    {
                                        // cmbUDPB index 0 gives UDPC and any other index gives
                                        // MULT.
                                        strSetValue = string.Format("{0},{1},{2}", "UDPC", txtServerIpB.Text, txtRemotPortB.Text);
                                    }
                                    else
                                    {
                                        strSetValue = string.Format("{0},{1},{2}", "MULT", txtServerIpB.Text, txtRemotPortB.Text);
                                    }
                                    item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETBTYPE; });
                                    if (item == null || item.param != strSetValue)
                                    {
                                        if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                            oc.AddSave(Cmd.SOCKETBTYPE, strSetValue);
                                    }
                                    //本地端口与目的端口
                                    item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SOCKETBPORT; });
                                    strSetValue = string.Format("{0},{1}", txtRemotPortB.Text, txtSockBLocalPort.Text);
                                    if (item == null || item.param != strSetValue)
                                    {
                                        if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                            oc.AddSave(Cmd.SOCKETBPORT, strSetValue);
                                    }
                                    //UDP数据来自
                                    item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.BDATAFROM; });
                                    // Only indexes 0 and 1 of cmbUdpdatafromB assign a value.
                                    if (cmbUdpdatafromB.SelectedIndex == 0)
                                    {
                                        strSetValue = cOFF;
                                    }
                                    else if (cmbUdpdatafromB.SelectedIndex == 1)
                                    {
                                        strSetValue = cON;
                                    }
                                    if (item == null || item.param != strSetValue)
                                    {
                                        if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                            oc.AddSave(Cmd.BDATAFROM, strSetValue);
                                    }
                                }
                            }
                            else
                            {
                                // The socket B off command is queued on every run.
                                strSetValue = cOFF;
                                if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                    oc.AddSave(Cmd.SOCKETB, strSetValue);
                            }
                        }

                        // Heartbeat index 0 queues only HEARTEN off, as on the network path.
                        if (cmbHeartbeatEn.SelectedIndex == 0)
                        {
                            item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.HEARTEN; });
                            strSetValue = cOFF;
                            if (item == null || item.param != strSetValue)
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                    oc.AddSave(Cmd.HEARTEN, strSetValue);
                            }
                        }
                        else if (cmbHeartbeatEn.SelectedIndex == 1 || cmbHeartbeatEn.SelectedIndex == 2)
                        {
                            //心跳传输方式
                            item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.HEART; });
                            // Indexes 1 and 2 queue the channel as NET or UART under HEART.
                            if (cmbHeartbeatEn.SelectedIndex == 1)
                            {
                                strSetValue = "NET";
                            }
                            else
                            {
                                strSetValue = "UART";
                            }
                            if (item == null || item.param != strSetValue)
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                    oc.AddSave(Cmd.HEART, strSetValue);
                            }
                            //心跳发送时间
                            item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.HEARTTIME; });
                            // The heartbeat interval is queued as typed when it differs.
                            strSetValue = txtHeartbeatTime.Text;
                            if (item == null || item.param != strSetValue)
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                    oc.AddSave(Cmd.HEARTTIME, strSetValue);
                            }
                            //心跳数据类型
                            if (cmbHeartbeatDtType.SelectedIndex == 0)
                            {
                                // Index 0 queues HEARTDATA, and any other index queues HEARTHEX,
                                // both from txtHeartbeatData.
                                item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.HEARTDATA; });
                                strSetValue = txtHeartbeatData.Text;
                                if (item == null || item.param != strSetValue)
                                {
                                    if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                        oc.AddSave(Cmd.HEARTDATA, strSetValue);
                                }
                            }
                            else
                            {
                                item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.HEARTHEX; });
                                strSetValue = txtHeartbeatData.Text;
                                if (item == null || item.param != strSetValue)
                                {
                                    if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                        oc.AddSave(Cmd.HEARTHEX, strSetValue);
                                }
                            }
                        }
                        //CAN数据帧心跳
                        else if (cmbHeartbeatEn.SelectedIndex == 3)
                        {
                            //心跳传输方式
                            item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.HEART; });
                            // The CAN heartbeat channel is queued as "CAN" under HEART.
                            strSetValue = "CAN";
                            if (item == null || item.param != strSetValue)
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                    oc.AddSave(Cmd.HEART, strSetValue);
                            }
                            //心跳发送时间
                            item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.HEARTTIME; });
                            strSetValue = txtHeartbeatCAN.Text;
                            if (item == null || item.param != strSetValue)
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                    oc.AddSave(Cmd.HEARTTIME, strSetValue);
                            }
                            //CAN心跳数据
                            byte canData = 0;
                            // This is the same header byte as on the network path: bit 7 from
                            // cmbHeartFrame, bit 6 from cmbHeartFrameType, and the data byte count
                            // in the low bits.
                            if (cmbHeartFrame.SelectedIndex == 0)
                            {
                                canData &= 0x7F;
                            }
                            else
                            {
                                canData |= 0x80;
                            }
                            if (cmbHeartFrameType.SelectedIndex == 0)
                            {
                                canData &= 0xBF;
                            }
                            else
                            {
                                canData |= 0x40;
                            }
                            canData = (byte)(canData | txtHeartFrameData.Text.Length / 2);
                            item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.HEARTCAN; });
                            // The same lowercase header, 8-digit ID and 16-digit data layout as on
                            // the network path.
                            strSetValue = Convert.ToString(canData, 16).PadLeft(2, '0') + txtHeartFrameID.Text.PadLeft(8, '0') + txtHeartFrameData.Text.PadRight(16, '0');
                            if (item == null || item.param != strSetValue)
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                    oc.AddSave(Cmd.HEARTCAN, strSetValue);
                            }
                        }
                        //注册包使能
                        if (cmbRegisterEn.SelectedIndex == 0)
                        {
                            // Registration type index 0 is off, 1 is MAC, and 2 is USR.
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
                        item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.REGTYPE; });
                        if (item == null || item.param != strSetValue)
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                oc.AddSave(Cmd.REGTYPE, strSetValue);
                        }
                        // The send timing is queued only while registration is enabled.
                        if (cmbRegisterEn.SelectedIndex != 0)
                        {
                            //发送类型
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
                            item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.REGSETY; });
                            if (item == null || item.param != strSetValue)
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                    oc.AddSave(Cmd.REGSETY, strSetValue);
                            }
                        }
                        //自定义注册包
                        if (cmbRegisterEn.SelectedIndex == 2)
                        {


                            // For USR, cmbRegisterType index 0 queues REGDT and any other index
                            // queues REGHEX.
                            if (cmbRegisterType.SelectedIndex == 0)
                            {
                                item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.REGDT; });
                                strSetValue = txtRegisterDt.Text;
                                if (item == null || item.param != strSetValue)
                                {
                                    if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                        oc.AddSave(Cmd.REGDT, strSetValue);
                                }
                            }
                            else
                            {
                                item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.REGHEX; });
                                strSetValue = txtRegisterDt.Text;
                                if (item == null || item.param != strSetValue)
                                {
                                    if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                        oc.AddSave(Cmd.REGHEX, strSetValue);
                                }
                            }

                        }

                        //收发帧类型
                        if (rbNormal.Checked)
                        {
                            // This is the same frame-type mapping as on the network path.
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
                        item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.FRMTYP; });
                        if (item == null || item.param != strSetValue)
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                oc.AddSave(Cmd.FRMTYP, strSetValue);
                        }
                        //CAN自定义分包
                        //CAN分包大小、CAN分包时间
                        item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.PACKINGSET; });
                        // The packing size and time are queued as size,time when they differ.
                        strSetValue = string.Format("{0},{1}", txtPackLenth.Text, txtPackTime.Text);
                        if (item == null || item.param != strSetValue)
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                oc.AddSave(Cmd.PACKINGSET, strSetValue);
                        }
                        //CAN透传使能
                        if (rbY.Checked)
                        {
                            // rbY gives cON and rbN gives cOFF under SUPPLEMENTARY.
                            strSetValue = cON;
                        }
                        else if (rbN.Checked)
                        {
                            strSetValue = cOFF;
                        }
                        item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SUPPLEMENTARY; });
                        if (item == null || item.param != strSetValue)
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                oc.AddSave(Cmd.SUPPLEMENTARY, strSetValue);
                        }
                        //CAN数据重传时间
                        //CAN数据响应时间
                        item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.RETRANSMISITIM; });
                        // The retransmit time and response time are each queued when they differ.
                        strSetValue = txtRSTIM.Text;
                        if (item == null || item.param != strSetValue)
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                oc.AddSave(Cmd.RETRANSMISITIM, strSetValue);
                        }
                        item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.RESPONSETMIE; });
                        strSetValue = txtRCTIM.Text;
                        if (item == null || item.param != strSetValue)
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                oc.AddSave(Cmd.RESPONSETMIE, strSetValue);
                        }
                        //搜索端口
                        //搜索关键字
                        item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.SEARCHKEY; });
                        // The search settings are queued here, but the ini file is not written on
                        // this path.
                        strSetValue = string.Format("{0},{1}", txtsearhport.Text, txtKeyWord.Text);
                        if (item == null || item.param != strSetValue)
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                oc.AddSave(Cmd.SEARCHKEY, strSetValue);
                        }
                    }

                    //MODBUS使能
                    if (rbMDBSENON.Checked)
                    {
                        // Modbus enable is compared with the cache here. The network path sends it
                        // on every run.
                        strSetValue = cON;
                    }
                    else
                    {
                        strSetValue = cOFF;
                    }
                    item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.MDBSENABLED; });
                    if (item == null || item.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                            oc.AddSave(Cmd.MDBSENABLED, strSetValue);
                    }
                    //MODBUS模式
                    if (rbMDBSENON.Checked)
                    {
                        // This is the same Modbus mode mapping as on the network path.
                        if (rbSerial.Checked)
                        {
                            if (cmbMDBSMOD.SelectedIndex == 0)
                            {
                                strSetValue = "RTUM";
                            }
                            else
                            {
                                strSetValue = "RTUS";
                            }
                        }
                        else if (rbNet.Checked)
                        {
                            if (rdbtnTcpclient.Checked)
                            {
                                strSetValue = "TCPM";
                            }
                            else if (rdbtnTcpServer.Checked)
                            {
                                strSetValue = "TCPS";
                            }
                        }
                        // The Modbus mode is queued only when it differs from the cache. The
                        // network path sends it on every run.
                        item = publicFun.lisqueryParams.Find(delegate (QueryParam tx) { return tx.cmd == Cmd.MDBSMOD; });
                        if (item == null || item.param != strSetValue)
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.SERIAL)
                                oc.AddSave(Cmd.MDBSMOD, strSetValue);
                        }
                    }

                    //CAN与MODBUS转换的主站表格
                    await SendMasterTableToDevice();

                    //CAN与MODBUS转换的从站表格
                    await SendDetailTableToDevice();

                    //CAN与MODBUS转换的主站表格接收保存
                    await RcvMasterTableToDevice();

                    //CAN与MODBUS转换的从站表格接收保存
                    await RcvDetailTableToDevice();

                    //执行
                    oc.AddSaveS(Cmd.SAVE);

                    // The connection type test is always true inside the serial branch, so only
                    // the queue count decides between the two cases.
                    if (OrderCmd.lisSendOrders.Count > 0 && ConnectConfig.Instance.Type == ConnectType.SERIAL)
                    {
                        // The timer handler is called directly to send the first queued order at
                        // once; later orders are expected to follow from it. setFlag stays set
                        // until that sending ends.
                        tmrSendTimer_Tick(null, null);

                    }
                    else if (OrderCmd.lisSendOrders.Count == 0 && ConnectConfig.Instance.Type == ConnectType.SERIAL)
                    {
                        // With nothing queued there is nothing to wait for, so the panel is freed
                        // here.
                        setFlag = false;
                    }
                }
                else
                    setFlag = false;
            }
            catch
            {
                // Any exception ends the run and frees the panel. No message is shown and the
                // error counter is not updated.
                setFlag = false;
            }
        }
        #endregion
    }
}
