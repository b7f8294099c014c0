/*
 * Event handlers and helpers for a device configuration panel. They send commands either through a
 * serial port or over UDP to the selected device, depending on ConnectConfig.Instance.Type. Serial
 * orders queued in OrderCmd.lisSendOrders are driven one at a time by tmrSendTimer_Tick, which
 * writes, resends and times them out. Network calls each rebind udpSocketDeviceManager to
 * CurrentDev and LocalPort, then await SendWaitRecv and parse the reply with oc. The frame filter
 * list lives in dtFrameListInfo, bound to dgvADDLIST through RefreshDataTable, and the query, set,
 * clear and delete buttons keep it in step with the device. The queryFlag, setFlag and isSearch
 * flags block a device search while another operation is running.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ContentCore;
using Localization;
using ContentCore.Util;
using ContentCore.Models;
using ContentCore.Api;
using UserControls;
using ContentCore.Events;
using System.Threading;
using System.Net;
using System.Diagnostics;
using ContentCore.Communication;

namespace CAN115
{
    public partial class CAN115Panel : BaseContent
    {
        #region **委托区**
        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="msg">发送的消息</param>
        /// <param name="hex">是否以 hex 形式发送</param>
        public override async void SendFromUI(string msg, bool hex = false)
        {
            // The serial branch writes the text straight to the port. The network branch wraps it
            // in a UDP request and waits for one reply.
            if (ConnectConfig.Instance.Type == ConnectType.COM)
            {
                if (CommandSender.Instance == null)
                    return;
                if (CommandSender.Instance.IsOpen)
                {
                    // Pending queued orders are dropped before this manual write. On its next tick
                    // tmrSendTimer_Tick then sees an empty queue and only resets its flags.
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    CommandSender.Instance.Write(msg, hex);
                }
                else
                {
                    // With the port closed nothing is written; only a trace entry is produced.
                    logger.Trace("", TraceType.COMNotOpen);
                }
            }
            else if (ConnectConfig.Instance.Type == ConnectType.Net)
            {
                string SendText = msg;
                if (hex)
                {
                    // In hex mode the text is converted with publicFun.ConvertHexToString before
                    // framing and UTF-8 encoding.
                    SendText = publicFun.ConvertHexToString(SendText);
                }

                // Every network command must end in CRLF. For example "abc" becomes "abc\r\n",
                // while text that already ends in CRLF is left unchanged.
                if (!SendText.EndsWith("\r\n"))
                {
                    SendText = SendText + "\r\n";
                }
                var SendBytes = Encoding.UTF8.GetBytes(SendText);
                // Without a selected device the method returns before anything is sent.
                if (!CheckDevNotNull())
                    return;
                // The connector is rebound on every send. It uses the LocalPort field, which
                // SearchDevice assigns.
                udpSocketDeviceManager.InitConnector(IPAddress.Parse(CurrentDev.LocalIP), LocalPort, IPAddress.Parse(CurrentDev.IP), CurrentDev.DevPort);
                // The reply is awaited for up to 6 seconds. A null result is treated as no reply.
                byte[] recvMsg = await udpSocketDeviceManager.SendWaitRecv(SendBytes, TimeSpan.FromSeconds(6), 1);
                if (recvMsg != null)
                {
                    string getstr = System.Text.Encoding.UTF8.GetString(recvMsg, 0, recvMsg.Length);
                    // Any reply containing "ERR" anywhere is logged as an error; everything else
                    // is logged as received network data.
                    if (getstr.Contains("ERR"))
                    {
                        logger.Trace(getstr, TraceType.Error);
                    }
                    else
                    {
                        logger.Trace(getstr, TraceType.NetRcv);
                    }
                }
                else
                {
                    // When no reply arrives, the localized Select_Dev_INFO message is logged.
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("Select_Dev_INFO"), TraceType.NetMsg);
                }
            }
        }
        public override void ConnectNet()
        {
            if (!CheckDevNotNull())
                return;
            // The port returned here is held only in a local variable and is not stored in
            // LocalPort, which later sends use.
            var localPort = IPAndPortHelper.GetFirstAvailablePort(5000);
            udpSocketDeviceManager.InitConnector(IPAddress.Parse(CurrentDev.LocalIP), localPort, IPAddress.Parse(CurrentDev.IP), CurrentDev.DevPort);

            // Setting the type to Net makes SendFromUI take the UDP branch.
            ConnectConfig.Instance.Type = ConnectType.Net;
            logger.Trace(LanguageManager.Instance.getLocaltionStr("ConnectNet"), TraceType.NetMsg);
        }

        public override void CloseNet()
        {
            // The connector is closed unconditionally. The close message is logged only when the
            // panel was in network mode.
            udpSocketDeviceManager.CloseConnector();
            if (ConnectConfig.Instance.Type == ConnectType.Net)
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("CloseNet"), TraceType.NetMsg);
            }
            // The type is reset to NULL whatever the previous mode was, so this also leaves COM
            // mode.
            ConnectConfig.Instance.Type = ConnectType.NULL;
        }

        /// <summary>
        /// 搜索设备
        /// </summary>
        public override async void SearchDevice()
        {
            // Re-entry guard: a search is ignored while a query, a set or another search is in
            // progress. The device list, table and current selection are then emptied.
            if (queryFlag || setFlag || isSearch) return;
            isSearch = true;
            CurrentDev = null;
            lisDevices.Clear();
            dtDevice.Rows.Clear();
            dgv_devices.Refresh();

            setFlag = false;
            queryFlag = false;

            try
            {
                // The token cancels itself 2000 ms after it is created and is handed to
                // StartSearch.
                var cts = new CancellationTokenSource(TimeSpan.FromMilliseconds(2000));
                // LocalPort is picked again for every search. All later UDP sends in this panel
                // bind to this value.
                LocalPort = IPAndPortHelper.GetFirstAvailablePort(5000);
                string Keyword = OperateIniFile.ReadInIPara("Search", "Keyword");
                // int.Parse throws if the ini value is missing or not numeric. The catch below
                // logs the error and resets isSearch so that a new search can start.
                int port = int.Parse(OperateIniFile.ReadInIPara("Search", "port"));
                // The broadcast payload is "Keyword:port"; for example keyword "dev" and port 1000
                // give "dev:1000". AddSearchedDevice is passed as the callback.
                await broadcastManager.StartSearch(cts.Token, AddSearchedDevice, $"{Keyword}:{port}", LocalPort);
                isSearch = false;
            }
            catch (Exception er)
            {
                isSearch = false;
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("lang_msg_SearchDevErr"), er.Message), TraceType.Error);
            }
        }

        #endregion
        #region **自定义区**

        /// <summary>
        /// Keeps dgvADDLIST in step with dtFrameListInfo. An empty table unbinds the grid, an
        /// unbound grid is bound, and otherwise the grid is unbound and rebound so it rereads the
        /// table. Rebinding also matters because other handlers replace dtFrameListInfo with a new
        /// table instance.
        /// </summary>
        private void RefreshDataTable()
        {
            if (dtFrameListInfo.Rows.Count == 0)
            {
                dgvADDLIST.DataSource = null;
            }
            else if (dgvADDLIST.DataSource == null)
            {
                dgvADDLIST.DataSource = dtFrameListInfo;
            }
            else if (dtFrameListInfo.Rows.Count > 0)
            {
                dgvADDLIST.DataSource = null;
                dgvADDLIST.DataSource = dtFrameListInfo;
            }
            else
            {
                dgvADDLIST.Invalidate();
            }
        }
        /// <summary>
        /// Same binding logic as RefreshDataTable, applied to the device grid and dtDevice.
        /// </summary>
        private void RefreshDevDataTable()
        {
            if (dtDevice.Rows.Count == 0)
                dgv_devices.DataSource = null;
            else if (dgv_devices.DataSource == null)
                dgv_devices.DataSource = dtDevice;
            else if (dtDevice.Rows.Count > 0)
            {
                dgv_devices.DataSource = null;
                dgv_devices.DataSource = dtDevice;
            }
            else
                dgv_devices.Invalidate();
        }

        private void cmbIPAddrType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 disables all four static address fields; any other index enables them.
            if (cmbIPAddrType.SelectedIndex == 0)
            {
                txtStaticIP.Enabled = false;
                txtSubnetMask.Enabled = false;
                txtGateWayAddr.Enabled = false;
                txtDNS.Enabled = false;
            }
            else
            {
                txtStaticIP.Enabled = true;
                txtSubnetMask.Enabled = true;
                txtGateWayAddr.Enabled = true;
                txtDNS.Enabled = true;
            }
        }
        /// <summary>
        /// 网络模式下不同工作模式禁用不同选项
        /// </summary>
        private void rdbtnTcpclient_CheckedChanged(object sender, EventArgs e)
        {
            // Every mode-specific field is disabled first, then the checked radio button
            // re-enables its own subset. If none of the four buttons is checked, everything stays
            // disabled.
            txtServerIp.Enabled = false;
            txtRemotPort.Enabled = false;
            txtSockALocalPort.Enabled = false;
            cmbShortLink.Enabled = false;
            txtTCshtime.Enabled = false;
            txtTCnumber.Enabled = false;
            cmbKickKeep.Enabled = false;
            cmbUdpdatafrom.Enabled = false;
            cmbUDP.Enabled = false;
            txtRCTIM.Enabled = false; //重连间隔最大时长 禁用
            if (rdbtnTcpclient.Checked)
            {
                txtServerIp.Enabled = true;
                txtRemotPort.Enabled = true;
                txtSockALocalPort.Enabled = true;
                cmbShortLink.Enabled = true;
                txtTCshtime.Enabled = true;
                txtRCTIM.Enabled = true; //重连间隔最大时长 启用
            }
            else if (rdbtnTcpServer.Checked)
            {
                txtSockALocalPort.Enabled = true;
                txtTCnumber.Enabled = true;
                cmbKickKeep.Enabled = true;
            }
            else if (rdbtnUdpClient.Checked)
            {
                txtServerIp.Enabled = true;
                txtRemotPort.Enabled = true;
                txtSockALocalPort.Enabled = true;
                cmbUdpdatafrom.Enabled = true;
                cmbUDP.Enabled = true;
            }
            else if (rdbtnUdpServer.Checked)
            {
                txtServerIp.Enabled = true;
                txtRemotPort.Enabled = true;
                txtSockALocalPort.Enabled = true;
            }
        }

        /// <summary>
        /// 串口超时
        /// </summary>
        private void tmrSendTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped while a tick runs so the Thread.Sleep calls and port writes
            // cannot overlap the next tick. It is restarted in the finally block.
            tmrSendTimer.Enabled = false;
            try
            {
                // An empty queue ends the cycle. SetFail is logged only when SetErrParamNum is
                // above zero, then the counter is set to -1 and both busy flags are cleared.
                if (OrderCmd.lisSendOrders.Count == 0)
                {
                    if (SetErrParamNum > 0)
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("SetFail"), TraceType.SentDataTracking);
                    }
                    SetErrParamNum = -1;
                    queryFlag = false;
                    setFlag = false;
                    return;
                }
                // Only the head order is handled on each tick. Its status moves from waitSend to
                // sending, and then on to Received or Error.
                var sendOrder = OrderCmd.lisSendOrders[0];
                switch (sendOrder.orderstatus)
                {
                    // First transmission: the resend counter is zeroed and the order is marked as
                    // sending before it is written after a 100 ms pause.
                    case orderStatus.Order_waitSend:
                        orderSendNum = 0;
                        sendOrder.orderstatus = orderStatus.Order_sending;
                        Thread.Sleep(100);

                        CommandSender.Instance.Write(sendOrder.SentText, false);
                        break;
                    // Once the head order is marked Received, the whole queue is cleared, not just
                    // the head.
                    case orderStatus.Order_Received:
                        OrderCmd.lisSendOrders.Clear();
                        break;
                    case orderStatus.Order_sending:
                        // Resends happen while orderSendNum is below SentNum. With SentNum 2 there
                        // is the first write, then two more on later ticks (counter 1, then 2).
                        // The tick after that finds 2 < 2 false and marks the order Error, and the
                        // following tick handles the Error.
                        if (orderSendNum < sendOrder.SentNum)
                        {
                            orderSendNum++;
                            Thread.Sleep(100);

                            CommandSender.Instance.Write(sendOrder.SentText, false);
                        }
                        else
                            sendOrder.orderstatus = orderStatus.Order_Error;
                        break;
                    case orderStatus.Order_Error:
                        // On timeout the queue and busy flags are cleared. The command text is
                        // logged with CR and LF stripped, followed by the SendTimeout message.
                        OrderCmd.lisSendOrders.Clear();
                        queryFlag = false;
                        setFlag = false;
                        logger.Trace(sendOrder.SentText.Replace("\r", "").Replace("\n", "") + LanguageManager.Instance.getLocaltionStr("SendTimeout"), TraceType.Error);
                        break;
                }
            }
            catch
            {
                // Exceptions in a tick are swallowed. The finally block still runs, so the timer
                // keeps ticking.
                return;
            }
            finally
            {
                // Enabled is set through Invoke so that the change runs on the control's UI
                // thread.
                MethodInvoker invoker = () => tmrSendTimer.Enabled = true;
                Invoke(invoker);
            }
        }

        /// <summary>
        /// Returns the text between "\" plus splitstr and the "\r\n\r\nOK" terminator, as extracted
        /// by publicFun.MidStrEx_New. Any exception yields an empty string.
        /// </summary>
        public string ParseQueryRcv(string rcv, string splitstr)
        {
            try
            {
                return publicFun.MidStrEx_New(rcv, "\\" + splitstr, "\r\n\r\nOK");
            }
            catch
            {
                return "";
            }
        }
        public void AddPage(string strName)
        {
            // The Hashtable indexer returns null for a missing key, so an unknown name removes
            // nothing and adds no page.
            TabPage page = (TabPage)htPages[strName];
            htPages.Remove(strName);
            if (page != null)
            {
                tabConn.TabPages.Add(page);
            }
        }
        /// <summary>
        /// Hides the first tab whose Name matches and caches it in htPages for AddPage.
        /// Hashtable.Add throws if that name is already cached, and a name with no matching tab
        /// does nothing.
        /// </summary>
        public void DeletePage(string strName)
        {
            foreach (TabPage tb in tabConn.TabPages)
            {
                if (tb.Name == strName)
                {
                    tabConn.TabPages.Remove(tb);
                    htPages.Add(strName, tb);
                    break;
                }
            }
        }
        #endregion
        #region **窗体事件**
        /// <summary>
        /// 初始化界面参数
        /// </summary>
        private void LG210PanelNew_Load(object sender, EventArgs e)
        {
            // UIinit runs first, then the first connection tab is selected.
            UIinit();

            tabConn.SelectedIndex = 0;
        }
        private void txtWakeup_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only numeric characters and Backspace get through. char.IsNumber also accepts
            // non-ASCII numeric characters.
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// 字符串类型控件，禁用输入中文
        /// </summary>
        private void ChinaNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typed characters in the CJK ideograph range 0x4E00–0x9FA5 are blocked. Text pasted
            // in is not filtered here.
            if ((e.KeyChar >= 0x4e00 && e.KeyChar <= 0x9FA5))
            {
                e.Handled = true;
            }
        }

        private void gp_MouseClick(object sender, MouseEventArgs e)
        {
            // A click only writes an empty trace entry of the SerialPortMsg type.
            logger.Trace("", TraceType.SerialPortMsg);
        }

        private void txtRegInfo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, ASCII and other upper- or lower-case letters, Enter and Backspace are
            // allowed. A character that follows a Ctrl+V or Ctrl+C flagged in KeyDown also gets
            // through, because KeyDown fires before KeyPress. The flags are cleared after every
            // KeyPress, so they cover only that one character.
            if (!char.IsNumber(e.KeyChar) && !char.IsUpper(e.KeyChar) && !char.IsLower(e.KeyChar) && e.KeyChar != '\r' && e.KeyChar != '\b' && !isCrtlV && !isCrtlC)
            {
                e.Handled = true;
            }
            isCrtlV = false;
            isCrtlC = false;
        }
        private void txtRegInfo_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData is compared exactly, so a combination with Shift or Alt added does not set
            // the flags.
            if (e.KeyData== (Keys.V | Keys.Control))
            {
                isCrtlV = true;
            }
            if (e.KeyData == (Keys.C | Keys.Control))
            {
                isCrtlC = true;
            }
        }
        private void txtChannel1Rate_KeyDown(object sender, KeyEventArgs e)
        {
            // Same paste and copy flagging as txtRegInfo_KeyDown, kept in separate flags for the
            // channel rate box.
            if (e.KeyData == (Keys.V | Keys.Control))
            {
                isChannelCrtlV = true;
            }
            if (e.KeyData == (Keys.C | Keys.Control))
            {
                isChannelCrtlC = true;
            }
        }

        private void txtChannel1Rate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits only, plus Enter, Backspace and one character after a flagged Ctrl+V or
            // Ctrl+C. Both flags are reset after each key.
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != '\r' && e.KeyChar != '\b' && !isChannelCrtlV && !isChannelCrtlC)
            {
                e.Handled = true;
            }
            isChannelCrtlV = false;
            isChannelCrtlC = false;
        }

        /// <summary>
        /// 校验子网掩码输入格式必须合理
        /// </summary>
        private void txtSubnetMask_Validating(object sender, CancelEventArgs e)
        {
            // An empty mask is logged and replaced with 255.255.255.0.
            if (string.IsNullOrEmpty(txtSubnetMask.Text))
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0.0.0.0~255.255.255.255", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_SUBNET_MASK"), "255.255.255.0"), TraceType.Error);
                txtSubnetMask.Text = "255.255.255.0";
            }
            else
            {
                try
                {
                    // The parsed address is not used; the parse only serves as a format check. Any
                    // text IPAddress.Parse accepts passes.
                    IPAddress address = IPAddress.Parse(txtSubnetMask.Text);
                }
                catch
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0.0.0.0~255.255.255.255", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_SUBNET_MASK"), "255.255.255.0"), TraceType.Error);
                    txtSubnetMask.Text = "255.255.255.0";
                }
            }
        }
        /// <summary>
        /// 校验通信设置的远程（服务器）端口，范围1~65535，默认1883
        /// </summary>
        private void txtServerPort_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // Parsing and writing the value back normalizes the text, so "0080" becomes "80".
                // A value outside 1–65535 resets to 1883, and text that is not numeric reaches the
                // general catch with the same reset.
                int inPortNum = int.Parse(txtRemotPort.Text);
                txtRemotPort.Text = inPortNum.ToString();

                if (inPortNum > 65535 || inPortNum <= 0)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~65535", LanguageManager.Instance.getLocaltionStr("SERVER_SET_Remoteport"), "1883"), TraceType.Error);
                    txtRemotPort.Text = 1883.ToString();
                }
            }
            catch (SEHException)
            {

            }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~65535", LanguageManager.Instance.getLocaltionStr("SERVER_SET_Remoteport"), "1883"), TraceType.Error);
                txtRemotPort.Text = 1883.ToString();
            }
        }
        /// <summary>
        /// 校验网络端口，范围为1~65535，默认1234
        /// </summary>
        private void txtSockALocalPort_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // Same normalize-then-range check as the remote port, but the fallback here is
                // 1234 for both out-of-range and non-numeric input.
                int localPortNum = int.Parse(txtSockALocalPort.Text);
                txtSockALocalPort.Text = localPortNum.ToString();

                if (localPortNum < 1 || localPortNum > 65535)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~65535", LanguageManager.Instance.getLocaltionStr("SERVER_SET_Localport"), "1234"), TraceType.Error);
                    txtSockALocalPort.Text = 1234.ToString();
                }
            }
            catch (SEHException)
            {

            }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~65535", LanguageManager.Instance.getLocaltionStr("SERVER_SET_Localport"), "1234"), TraceType.Error);
                txtSockALocalPort.Text = 1234.ToString();
            }
        }
        /// <summary>
        /// 校验IP地址设置输入 静态IP 格式
        /// </summary>
        private void txtStaticIP_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                Regex reg1 = new Regex(@"[\u4e00-\u9fff]");
                if (reg1.Match(txtStaticIP.Text).Success)
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_STATICIP") + LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET"), TraceType.Error);
                }
            }
            catch (SEHException)
            {

            }
            catch
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_STATICIP") + LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET"), TraceType.Error);
            }
        }

        /// <summary>
        /// 校验通信设置 网关 格式
        /// </summary>

        private void txtGateWayAddr_Validating_1(object sender, CancelEventArgs e)
        {
            try
            {
                // Same check as the static IP field: the error is only logged and the text stays
                // unchanged.
                Regex reg1 = new Regex(@"[\u4e00-\u9fff]");
                if (reg1.Match(txtGateWayAddr.Text).Success)
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_GATEWAY_ADDRESS") + LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET"), TraceType.Error);
                }
            }
            catch (SEHException)
            {

            }
            catch
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_GATEWAY_ADDRESS") + LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET"), TraceType.Error);
            }
        }

        /// <summary>
        /// 校验服务器设置 IP 格式
        /// </summary>
        private void txtServerIp_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // Same check again for the server IP; the text is not otherwise validated.
                Regex reg1 = new Regex(@"[\u4e00-\u9fff]");
                if (reg1.Match(txtServerIp.Text).Success)
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_SERVER_IP") + LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET"), TraceType.Error);
                }
            }
            catch (SEHException)
            {

            }
            catch
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_SERVER_IP") + LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET"), TraceType.Error);
            }
        }
        private void rdbtnCAN_CheckedChanged(object sender, EventArgs e)
        {
        }
        //CAN波特率模式选择定制
        private void rbCANBaud_CheckedChanged(object sender, EventArgs e)
        {
            // The fixed-rate option hides the custom panel. The custom option shows it and derives
            // the rate from BS1, BS2 and BRP.
            if (rbCANBaud.Checked)
            {
                pnlCANBAUD.Visible = false;
            }
            else if (rbCANBaudcustomize.Checked)
            {
                pnlCANBAUD.Visible = true;
                // The rate is computed only when all three fields are filled and BRP is not the
                // literal "0". int.Parse is not guarded here, so text that is not numeric throws.
                if (!string.IsNullOrEmpty(txtBS1.Text) && !string.IsNullOrEmpty(txtBS2.Text) && !string.IsNullOrEmpty(txtBRP.Text) && txtBRP.Text != "0")
                {
                    int a = int.Parse(txtBS1.Text);
                    int b = int.Parse(txtBS2.Text);
                    int c = int.Parse(txtBRP.Text);
                    // Integer division runs before the result becomes a double, so the value is
                    // already truncated. For example BS1 13, BS2 2 and BRP 5 give 60000 / (16 * 5)
                    // = 750.
                    double BaudRate = (60000 / ((1 + a + b) * c));
                    Math.Floor(BaudRate);
                    txtCANBaudcustomize.Text = Math.Floor(BaudRate).ToString();
                }
            }
        }
        private void txtCANID_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // The ID is parsed as hexadecimal. Convert.ToInt32 in base 16 wraps values with
                // the top bit set to negatives, so "FFFFFFFF" gives -1 and is caught by the < 0
                // test.
                int inPortNum = Convert.ToInt32(txtCANID.Text, 16);

                // Index 0 limits the ID to 0x7FF, the 11-bit CAN standard range. Index 1 allows up
                // to 0x1FFFFFFF, the 29-bit extended range. Other indices are not range-checked.
                if (cmbFrameType.SelectedIndex == 0)
                {
                    if (inPortNum > 0x7FF | inPortNum < 0)
                    {
                        logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0-7FF", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_CANID"), "0"), TraceType.Error);
                        txtCANID.Text = 0.ToString();
                    }
                }
                else if (cmbFrameType.SelectedIndex == 1)
                {
                    if (inPortNum > 0x1FFFFFFF | inPortNum < 0)
                    {
                        logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0-1FFFFFFF", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_CANID"), "0"), TraceType.Error);
                        txtCANID.Text = 0.ToString();
                    }
                }
            }
            catch (SEHException)
            {

            }
            catch
            {
                // Text that cannot be parsed resets the ID to 0 without a log entry.
                txtCANID.Text = 0.ToString();
            }
        }

        private void cmbTMODE_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 enables the MARK options and index 0 enables the two message checkboxes.
            // Every other index disables both groups.
            if (cmbTMODE.SelectedIndex == 1)
            {
                cmbMARKLength.Enabled = true;
                cmbMARKlocation.Enabled = true;
            }
            else
            {
                cmbMARKLength.Enabled = false;
                cmbMARKlocation.Enabled = false;
            }
            if (cmbTMODE.SelectedIndex == 0)
            {
                cbMSGID.Enabled = true;
                cbMSG.Enabled = true;
            }
            else
            {
                cbMSGID.Enabled = false;
                cbMSG.Enabled = false;
            }
        }

        /// <summary>
        /// 过滤规则 设置
        /// </summary>
        private void cmbCANLT_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only filter rule index 3 allows the list panel to be edited.
            if (cmbCANLT.SelectedIndex == 3)
            {
                pnlADDLIST.Enabled = true;
            }
            else
            {
                pnlADDLIST.Enabled = false;
            }
        }
        //MARK偏移长度与frame类型联动
        private void cmbMARKLength_Click(object sender, EventArgs e)
        {
            // The list is rebuilt on every click. Index 0 gives the strings "1" and "2", index 1
            // gives the integers 1–4, and any other frame type leaves the list empty.
            cmbMARKLength.Items.Clear();
            if (cmbFrameType.SelectedIndex == 0)
            {
                cmbMARKLength.Items.Add("1");
                cmbMARKLength.Items.Add("2");
            }
            else if (cmbFrameType.SelectedIndex == 1)
            {
                for (int i = 0; i < 4; i++)
                {
                    cmbMARKLength.Items.Add(i + 1);
                }
            }
        }
        #endregion
        #region**帧过滤
        /// <summary>
        /// Removes filter rules from the device. Duplicate and blank rows are dropped, then each
        /// row from last to first is sent with the rdbtnWMOD11_CheckedChanged command and removed.
        /// Walking backwards keeps the remaining indices valid after each RemoveAt.
        /// </summary>
        private async void btnClear_Click(object sender, EventArgs e)
        {
            if (!CheckDevNotNull())
                return;

            DataView dataView = new DataView(dtFrameListInfo);
            // ToTable with distinct set to true returns a new table with unique Type/ID pairs. It
            // replaces the field, so the grid shows it only after RefreshDataTable rebinds.
            dtFrameListInfo = dataView.ToTable(true, "Type", "ID");
            //去空白行，防止添加进去
            if (dtFrameListInfo.Rows.Count > 0)
            {
                for (int j = dtFrameListInfo.Rows.Count - 1; j >= 0; j--)
                {
                    DataRow row = dtFrameListInfo.Rows[j];
                    bool IsNull = true;
                    foreach (DataColumn column in dtFrameListInfo.Columns)
                    {
                        // A row counts as blank only when both columns convert to empty strings.
                        // DBNull converts to an empty string too.
                        if (!string.IsNullOrEmpty(row[column].ToString()) && !string.IsNullOrEmpty(row[column].ToString()))
                        {
                            IsNull = false;
                            break;
                        }
                    }
                    if (IsNull)
                        dtFrameListInfo.Rows.RemoveAt(j);

                }
            }
            udpSocketDeviceManager.InitConnector(IPAddress.Parse(CurrentDev.LocalIP), LocalPort, IPAddress.Parse(CurrentDev.IP), CurrentDev.DevPort);
            if (dtFrameListInfo.Rows.Count > 0)
            {
                for (int i = dtFrameListInfo.Rows.Count - 1; i >= 0; i--)
                {
                    string temp1 = dtFrameListInfo.Rows[i]["Type"].ToString();
                    string temp2 = dtFrameListInfo.Rows[i]["ID"].ToString();
                    string strSetValue;
                    // The type text is matched against the Chinese or English label; anything else
                    // counts as extended. For example Standard with ID 123 gives "NDTF,123".
                    if (temp1.Contains("标准") | temp1.Contains("Standard"))
                    {
                        strSetValue = "NDTF" + "," + temp2;
                    }
                    else
                    {
                        strSetValue = "EDTF" + "," + temp2;
                    }
                    // A successful reply stores the value in the matching lisqueryParams entry. A
                    // row is removed for any status other than Error.
                    byte[] revBuf = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.rdbtnWMOD11_CheckedChanged, strSetValue), TimeSpan.FromSeconds(6), 3);
                    NetRcv data = oc.ParseSetRcvData(revBuf);
                    if (data.orderStatus == orderStatus.Order_Success)
                    {
                        var SetParam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.rdbtnWMOD11_CheckedChanged);
                        if (SetParam != null)
                        {
                            SetParam.param = strSetValue;

                        }
                    }
                    else if (data.orderStatus == orderStatus.Order_Error)
                    {
                        // On Error the loop stops, leaving the rows not yet sent in the table and
                        // the grid not refreshed.
                        TimeoutHint();
                        return;
                    }
                    dtFrameListInfo.Rows.RemoveAt(i);
                }
            }
            RefreshDataTable();
        }

        /// <summary>
        /// 帧过滤：查询 --先把dt内容改变
        /// </summary>
        private async void btnQuery_Click(object sender, EventArgs e)
        {
            if (!CheckDevNotNull())
                return;
            // Zero means no setting has failed yet. The serial timer logs SetFail only when this
            // counter is above zero.
            SetErrParamNum = 0;

            udpSocketDeviceManager.InitConnector(IPAddress.Parse(CurrentDev.LocalIP), LocalPort, IPAddress.Parse(CurrentDev.IP), CurrentDev.DevPort);
            // The query reply replaces the table contents only on success. An Error status shows
            // the timeout hint.
            byte[] revBuf = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.rdbtnWMOD10_CheckedChanged), TimeSpan.FromSeconds(6), 3);
            NetRcv data = oc.ParseQueryRcvData(revBuf, Cmd.rdbtnWMOD10_CheckedChanged);
            if (data.orderStatus == orderStatus.Order_Success)
            {
                dtFrameListInfo.Rows.Clear();
                // "NULL" anywhere in the payload means the device holds no rules. The table stays
                // empty and the method returns before RefreshDataTable.
                if (data.paramData.Contains("NULL"))
                {
                    return;
                }
                // LF is removed and the payload is split on CR, one rule per line. For example
                // "NDTF,100\r\nEDTF,1ABC" gives a standard row "100" and an extended row "1ABC".
                string[] temp = data.paramData.Replace("\n", "").Split('\r');
                int length = temp.Count();
                for (int i = 0; i < length; i++)
                {
                    if (!string.IsNullOrEmpty(temp[i]))
                    {
                        string[] temppara = temp[i].Split(',');
                        string temp1;
                        // Any prefix other than NDTF is shown as an extended frame.
                        if (temppara[0] == "NDTF")
                        {
                            temp1 = LanguageManager.Instance.getLocaltionStr("CONVERSION_SET_STANDARD_FRAMES");
                        }
                        else
                        {
                            temp1 = LanguageManager.Instance.getLocaltionStr("CONVERSION_SET_EXTENDED_FRAMES");
                        }
                        //或直接赋值
                        dtFrameListInfo.Rows.Add(new Object[] { temp1, temppara[1] });
                    }
                }
                RefreshDataTable();
            }
            else if (data.orderStatus == orderStatus.Order_Error)
            {
                TimeoutHint();
                return;
            }
        }

        /// <summary>
        /// 过滤规则 添加
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The list is capped at 14 rows. A new row starts with an empty Type so that the user
            // can fill it in the grid.
            if (dtFrameListInfo != null && dtFrameListInfo.Rows.Count == 14)
            {
                return;
            }
            dtFrameListInfo.Rows.Add(new object[] { "" });
            RefreshDataTable();
        }

        /// <summary>
        /// 过规则 设置
        /// </summary>
        private async void btnSet_Click(object sender, EventArgs e)
        {
            if (!CheckDevNotNull())
                return;
            var strSetValue = "";
            DataView dataView = new DataView(dtFrameListInfo);
            // Duplicates are removed and the grid is rebound before sending, so the grid matches
            // what is sent.
            dtFrameListInfo = dataView.ToTable(true, "Type", "ID");
            RefreshDataTable();

            udpSocketDeviceManager.InitConnector(IPAddress.Parse(CurrentDev.LocalIP), LocalPort, IPAddress.Parse(CurrentDev.IP), CurrentDev.DevPort);
            for (int i = 0; i < dtFrameListInfo.Rows.Count; i++)
            {
                string temp = dtFrameListInfo.Rows[i]["Type"].ToString();
                string temp1 = dtFrameListInfo.Rows[i]["ID"].ToString();
                // Rows missing either the type or the ID are skipped rather than sent.
                if (string.IsNullOrEmpty(temp) || string.IsNullOrEmpty(temp1))
                {
                    continue;
                }
                if (temp.Contains("标准") | temp.Contains("Standard"))
                {
                    strSetValue = "NDTF" + "," + temp1;
                }
                else
                {
                    strSetValue = "EDTF" + "," + temp1;
                }
                // Each rule is sent with the rdbtnWMOD10_CheckedChanged command. On Error the
                // remaining rows are not sent, but the table is left unchanged.
                byte[] revBuf = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.rdbtnWMOD10_CheckedChanged, strSetValue), TimeSpan.FromSeconds(6), 3);
                NetRcv data = oc.ParseSetRcvData(revBuf);
                if (data.orderStatus == orderStatus.Order_Success)
                {
                    var SetParam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.rdbtnWMOD10_CheckedChanged);
                    if (SetParam != null)
                    {
                        SetParam.param = strSetValue;
                    }
                }
                else if (data.orderStatus == orderStatus.Order_Error)
                {
                    TimeoutHint();
                    return;
                }
            }
        }

        /// <summary>
        /// 删除 选中行
        /// </summary>
        private async void btnDelete_Click(object sender, EventArgs e)
        {
            if (!CheckDevNotNull())
                return;
            // Grid row indices are used directly as dtFrameListInfo row indices, so the grid must
            // still be bound to the current table.
            if (dgvADDLIST.SelectedRows.Count == 0)
                return;
            List<int> selectedRowIndices = new List<int>();
            foreach (DataGridViewRow selectedRow in dgvADDLIST.SelectedRows)
            {
                selectedRowIndices.Add(selectedRow.Index);
            }
            // Indices are sorted in descending order so that removing a higher row first does not
            // shift the lower indices still to be removed.
            selectedRowIndices.Sort((x, y) => y.CompareTo(x));

            foreach (int index in selectedRowIndices)
            {
                string temp1 = dgvADDLIST.Rows[index].Cells[0].Value.ToString();
                string temp2 = dgvADDLIST.Rows[index].Cells[1].Value.ToString();
                // The connector is rebound for every selected row before its command is sent.
                udpSocketDeviceManager.InitConnector(IPAddress.Parse(CurrentDev.LocalIP), LocalPort, IPAddress.Parse(CurrentDev.IP), CurrentDev.DevPort);
                if (!string.IsNullOrEmpty(temp1) && !string.IsNullOrEmpty(temp2))
                {
                    string strSetValue;
                    if (temp1.Contains("标准") | temp1.Contains("Standard"))
                    {
                        strSetValue = "NDTF" + "," + temp2;
                    }
                    else
                    {
                        strSetValue = "EDTF" + "," + temp2;
                    }
                    byte[] revBuf = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.rdbtnWMOD11_CheckedChanged, strSetValue), TimeSpan.FromSeconds(6), 3);
                    NetRcv data = oc.ParseSetRcvData(revBuf);
                    if (data.orderStatus == orderStatus.Order_Success)
                    {
                        var SetParam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.rdbtnWMOD11_CheckedChanged);
                        if (SetParam != null)
                        {
                            SetParam.param = strSetValue;
                        }
                    }
                    else if (data.orderStatus == orderStatus.Order_Error)
                    {
                        TimeoutHint();
                        return;
                    }
                    // The row is removed locally only when both cells were filled and the device
                    // did not answer with Error.
                    dtFrameListInfo.Rows.RemoveAt(index);
                }
            }
            RefreshDataTable();
        }
        #endregion
    }
}
