/*
 * Drives a queued command exchange with the CAN316 converter and checks the panel's input fields.
 * A timer tick takes the first entry of OrderCmd.lisSendOrders and moves it one step per tick from
 * NOSEND through SENDING, resending until its retry limit, then to SENDFAIL, or clears the queue
 * once the entry reads SENDSUCC. The tick shares queryFlag, setFlag and SetErrParamNum with the
 * code that fills the queue, and resets them when the queue empties or an order fails. Hidden tab
 * pages are parked by name in htPages and put back on request. Key, Leave and Validating handlers
 * filter keystrokes, bring numeric fields back into range with a fixed default, and log localized
 * errors for text containing CJK characters or of odd length.
 */
using ContentCore;
using ContentCore.Abstracts;
using ContentCore.Communication;
using ContentCore.Events;
using ContentCore.Models;
using ContentCore.Util;
using Localization;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CAN316
{
    /// <summary>
    /// CAN316以太网至双CAN转换器
    /// </summary>
    public partial class CAN316Panel : BaseContent
    {
        #region 指令发送定时器
        /// <summary>
        /// Runs one step of the send state machine on each tick. The timer is stopped on entry and
        /// restarted in the finally block, so ticks never overlap, even when a step sleeps and
        /// writes.
        /// </summary>
        private void tmrSendTimer_Tick(object sender, EventArgs e)
        {
            //定时器开始运作后,我们需要将定时器停止(不然会造成死循环)
            this.tmrSendTimer.Enabled = false;
            // This return comes before the try, so the finally block does not run and the timer
            // stays disabled after a tick taken while the connection type is WIFI.
            if (ConnectConfig.Instance.Type == ConnectType.WIFI) return;

            try
            {
                
                #region 指令已经发送完，查询超时
                // An empty queue means every order has been handled, so the query and set flags
                // are cleared here.
                if (OrderCmd.lisSendOrders.Count == 0)
                {
                    // SetErrParamNum above zero counts failed set parameters and logs one SetFail
                    // warning. Resetting it to -1 means later ticks with an empty queue log
                    // nothing more.
                    if(SetErrParamNum > 0)
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("SetFail"), TraceType.WARning);

                    }
                    SetErrParamNum = -1;
                    queryFlag = false;
                    setFlag = false;
                    return;
                }
                // Only the head of the queue is examined; later entries wait until the list is
                // cleared or changed elsewhere.
                orderObject OrderInfo = OrderCmd.lisSendOrders[0];
                switch (OrderInfo.orderstatus)
                {
                    case orderStatus.NOSEND:
                        {
                            // The retry counter is shared across orders and restarts at zero for
                            // each order that has not been sent yet.
                            orderSendNum = 0;
                            OrderInfo.orderstatus = orderStatus.SENDING;
                            // A 100 ms pause comes before every write, here and on each resend,
                            // and it blocks the thread that runs the tick.
                            System.Threading.Thread.Sleep(100);
                            CommandSender.Instance.Write(OrderInfo.SentText, false);
                        }
                        break;
                    // SENDSUCC is never set in this method; it is only acted on here when
                    // something else has marked the order.
                    case orderStatus.SENDSUCC:
                        {
                            // Clear drops the whole list, not just the finished head entry.
                            OrderCmd.lisSendOrders.Clear();
                        }
                        break;
                    case orderStatus.SENDING:
                        {
                            // Example with SentNum = 3: the NOSEND tick writes once with the
                            // counter at 0, then three SENDING ticks raise it to 1, 2 and 3 and
                            // write each time, and the next tick finds 3 >= 3. That is four writes
                            // in total before the order fails.
                            if (orderSendNum >= OrderInfo.SentNum)
                            {
                                // The failure is only marked here; logging and clearing happen on
                                // the next tick in the SENDFAIL case.
                                OrderInfo.orderstatus = orderStatus.SENDFAIL;
                            }
                            else
                            {
                                orderSendNum++;
                                System.Threading.Thread.Sleep(100);
                                CommandSender.Instance.Write(OrderInfo.SentText, false);
                            }
                        }
                        break;
                    case orderStatus.SENDFAIL:
                        {
                            // After a failure the whole queue is dropped and both flags reset, so
                            // no later queued order is tried.
                            OrderCmd.lisSendOrders.Clear();
                            queryFlag = false;
                            setFlag = false;
                            // CR and LF are removed from the sent text so the timeout message fits
                            // on one log line.
                            logger.Trace(OrderInfo.SentText.Replace("\r", "").Replace("\n", "") + LanguageManager.Instance.getLocaltionStr("SendTimeout"), TraceType.ERROR);
                        }
                        break;
                }
                #endregion
            }
            catch { }
            finally
            {
                // Re-enables the timer through Invoke on the control's thread. This runs after the
                // empty-queue return inside the try and after any exception the catch discards.
                this.Invoke(new MethodInvoker(() =>
                {
                    this.tmrSendTimer.Enabled = true;
                }));
            }
        }
        #endregion
        /// <summary>
        /// Item 0 makes the combo box pick-only; any other selection makes its text editable.
        /// </summary>
        private void cmbLocalPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The Leave handler is detached while DropDownStyle changes, so a Leave raised during
            // that change does not reach the port check. It is attached again afterwards.
            this.cmbLocalPort.Leave -= new System.EventHandler(this.cmbLocalPort_Leave);
            if (this.cmbLocalPort.SelectedIndex == 0)
                this.cmbLocalPort.DropDownStyle = ComboBoxStyle.DropDownList;
            else
                this.cmbLocalPort.DropDownStyle = ComboBoxStyle.DropDown;
            this.cmbLocalPort.Leave += new System.EventHandler(this.cmbLocalPort_Leave);
        }

        /// <summary>
        /// Same pattern as cmbLocalPort, with the Validating handler of the SockB local-port box
        /// detached while its style changes.
        /// </summary>
        private void cmbSockBLocalPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.cmbSockBLocalPort.Validating -= new CancelEventHandler(this.cmbSockBLocalPort_Validating);
            if (this.cmbSockBLocalPort.SelectedIndex == 0)
                this.cmbSockBLocalPort.DropDownStyle = ComboBoxStyle.DropDownList;
            else
                this.cmbSockBLocalPort.DropDownStyle = ComboBoxStyle.DropDown;
            this.cmbSockBLocalPort.Validating += new CancelEventHandler(this.cmbSockBLocalPort_Validating);
        }

        private void rdbtnDualCh_CheckedChanged(object sender, System.EventArgs e)
        {
           
        }

        #region 搜索帧
        /// <summary>
        /// 解析查询帧
        /// </summary>
        /// <param name="rcv">接收到的原始指令</param>
        /// <param name="splitstr">需要解析的查询帧</param>
        /// <returns></returns>
        public string ParseQueryRcv(string rcv, string splitstr)
        {
            // Any exception from the helper is turned into an empty string, so callers cannot tell
            // a failed parse from an empty reply.
            try
            {
                // Passes a backslash followed by splitstr as the start marker and CRLF CRLF OK as
                // the end marker to publicFun.MidStrEx_New.
                return publicFun.MidStrEx_New(rcv, "\\" + splitstr, "\r\n\r\nOK");
            }
            catch
            {
                return "";
            }
        }
        #endregion
        #region 界面初始化
        /// <summary>
        /// 添加指定的页面
        /// </summary>
        /// <param name="strName"></param>
        public void AddPage(string strName)
        {
            // If strName was never stored, tmpPage is null and nothing is added.
            TabPage tmpPage = (TabPage)htPages[strName];
            // Removing a key that is absent from a Hashtable does nothing, so this runs before the
            // null check without harm.
            htPages.Remove(strName);
            if (tmpPage != null)
            {
                // The restored page is added after the existing tabs, not at the position it had
                // before it was hidden.
                tabConn.TabPages.Add(tmpPage);
            }
        }
        /// <summary>
        /// 删除指定的页面
        /// </summary>
        /// <param name="strName"></param>
        public void DeletePage(string strName)
        {
            // Moves the first page whose Name equals strName out of tabConn and into htPages, so
            // AddPage can restore it later.
            foreach (TabPage tmpPage in tabConn.TabPages)
            {
                if (tmpPage.Name == strName)
                {
                    // The break right after Remove ends the foreach, so the TabPages collection is
                    // not enumerated after it has changed.
                    tabConn.TabPages.Remove(tmpPage);
                    // Hashtable.Add throws if strName is already a key, and this happens after the
                    // page has left the tab control.
                    htPages.Add(strName, tmpPage);
                    break;
                }
            }
        }
        /// <summary>
        /// Builds the UI through UIinit and then selects the first tab.
        /// </summary>
        private void LG210PanelNew_Load(object sender, EventArgs e)
        {
            UIinit();
            tabConn.SelectedIndex = 0;
        }
        #endregion
        #region 限制文本输入
        /// <summary>
        /// Only digits and Backspace (char 8) are let through. char.IsNumber also accepts other
        /// Unicode numeric characters.
        /// </summary>
        private void txtWakeup_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsNumber(e.KeyChar)) && e.KeyChar != (char)8)
            {
                e.Handled = true;
                return;
            }
        }
        private void ChinaNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Blocks any single typed character in the CJK range U+4E00 to U+9FA5; every other key
            // passes.
            if (e.KeyChar >= 0x4e00 && e.KeyChar <= 0x9fa5)
            {
                e.Handled = true;
                return;
            }
        }
        private void gp_MouseClick(object sender, MouseEventArgs e)
        {
            // Sends an empty status update to the logger whenever the group box is clicked.
            logger.Trace("", TraceType.StatusUpdate);
        }
        private void txtRegInfo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Letters, digits, Enter (13) and Backspace (8) pass. The control character produced
            // by Ctrl+V or Ctrl+C also passes, because KeyDown, which runs before KeyPress, has
            // set isCrtlV or isCrtlC.
            if (!(char.IsNumber(e.KeyChar)) && !(char.IsUpper(e.KeyChar)) && !(char.IsLower(e.KeyChar)) && e.KeyChar != (char)13 && e.KeyChar != (char)8 && !isCrtlV && !isCrtlC)
            {
                e.Handled = true;
                return;
            }
            // The paste and copy flags are cleared after one accepted keypress, so they let
            // through only the character that follows the shortcut.
            isCrtlV = false;
            isCrtlC = false;
        }
        private void txtRegInfo_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData must equal exactly V with Control; with Shift or Alt also held it does not
            // match and the flag stays false.
            if (e.KeyData == (Keys.V | Keys.Control))
            {
                isCrtlV = true;
            }
            if (e.KeyData == (Keys.C | Keys.Control))
            {
                isCrtlC = true;
            }
        }
        /// <summary>
        /// Sets the paste and copy flags read by txtChannel1Rate_KeyPress, in the same way as
        /// txtRegInfo_KeyDown.
        /// </summary>
        private void txtChannel1Rate_KeyDown(object sender, KeyEventArgs e)
        {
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
            // Digits, Backspace and Enter pass, plus one character right after Ctrl+V or Ctrl+C;
            // all other characters are dropped.
            if (!(char.IsNumber(e.KeyChar)) &&
                 e.KeyChar != (char)8 && e.KeyChar != (char)13 && !isChannelCrtlV && !isChannelCrtlC)
            {
                e.Handled = true;
                return;
            }
            // Clearing here limits the shortcut flags to the single keypress that follows them.
            isChannelCrtlV = false;
            isChannelCrtlC = false;
        }
        /// <summary>
        /// e.Cancel is never set in this or the other Validating handlers, so focus always moves on
        /// and bad values are replaced or only logged.
        /// </summary>
        private void txtSubnetMask_Validating(object sender, CancelEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtSubnetMask.Text))
            {
                try
                {
                    // The parsed address is not used; the call only tests whether IPAddress.Parse
                    // accepts the text, and text it accepts is kept unchanged.
                    IPAddress ip = IPAddress.Parse(txtSubnetMask.Text);
                }
                catch
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0.0.0.0~255.255.255.255", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_SUBNET_MASK"), "255.255.255.0"), TraceType.ERROR);
                    txtSubnetMask.Text = "255.255.255.0";
                }
            }
            else
            {
                // Empty text gets the same message and default as text that fails to parse.
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0.0.0.0~255.255.255.255", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_SUBNET_MASK"), "255.255.255.0"), TraceType.ERROR);
                txtSubnetMask.Text = "255.255.255.0";
            }
        }
        private void txtServerPort_Validating(object sender, CancelEventArgs e)
        {
            // An SEHException is ignored without a log or reset; any other exception, such as
            // FormatException or OverflowException, logs the range message and restores the
            // default.
            try
            {
                int port = int.Parse(txtServerPort.Text);
                // Writing the parsed number back normalizes the text, so "00080" becomes "80"
                // before the range check.
                txtServerPort.Text = port.ToString();
                // Valid range is 1 to 65535; 0, negatives and larger values are replaced by 1883.
                if (port > 65535 || port <= 0)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~65535", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_SERVER_PORT"), "1883"), TraceType.ERROR);
                    txtServerPort.Text = "1883";
                }
            }
            catch (System.Runtime.InteropServices.SEHException)
            {
            }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~65535", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_SERVER_PORT"), "1883"), TraceType.ERROR);
                txtServerPort.Text = "1883";
            }
        }
        private void txtSockaHeartCycle_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // Heartbeat cycle must be 1 to 6000; for example 0 or 7000 becomes 30 after the
                // error is logged.
                int SockaHeartCycle = int.Parse(txtSockaHeartCycle.Text);
                txtSockaHeartCycle.Text = SockaHeartCycle.ToString();
                if (SockaHeartCycle < 1 || SockaHeartCycle > 6000)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~6000s", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_HEART_PACK_CONTENT"), "30"), TraceType.ERROR);
                    txtSockaHeartCycle.Text = "30";
                }
            }
            catch (System.Runtime.InteropServices.SEHException)
            {
            }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~6000s", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_HEART_PACK_CONTENT"), "30"), TraceType.ERROR);
                txtSockaHeartCycle.Text = "30";
            }
        }
        private void txtNoDataReConnectTimeout_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int DataReConnectTimeout = int.Parse(txtNoDataReConnectTimeout.Text);
                txtNoDataReConnectTimeout.Text = DataReConnectTimeout.ToString();
                // Reconnect timeout must be 60 to 6000; for example 30 is logged and replaced by
                // 180.
                if (DataReConnectTimeout < 60 || DataReConnectTimeout > 6000)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "60~6000s", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_NO_DATA_RECONNECT_TIMEOUT"), "180"), TraceType.ERROR);
                    txtNoDataReConnectTimeout.Text = "180";
                }
            }
            catch (System.Runtime.InteropServices.SEHException)
            {
            }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "60~6000s", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_NO_DATA_RECONNECT_TIMEOUT"), "180"), TraceType.ERROR);
                txtNoDataReConnectTimeout.Text = "180";
            }
        }
        private void txtNoDataReStartTimeout_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int DataReStartTimeout = int.Parse(txtNoDataReStartTimeout.Text);
                txtNoDataReStartTimeout.Text = DataReStartTimeout.ToString();
                // Restart timeout accepts 60 to 60000, a wider upper bound than the reconnect
                // timeouts, with 1800 as the default.
                if (DataReStartTimeout < 60 || DataReStartTimeout > 60000)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "60~60000s", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCK_NO_DATA_RESTART_TIMEOUT"), "1800"), TraceType.ERROR);
                    txtNoDataReStartTimeout.Text = "1800";
                }
            }
            catch (System.Runtime.InteropServices.SEHException)
            {
            }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "60~60000s", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCK_NO_DATA_RESTART_TIMEOUT"), "1800"), TraceType.ERROR);
                txtNoDataReStartTimeout.Text = "1800";
            }
        }
        private void txtSockBServerPort_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int port = int.Parse(txtSockBServerPort.Text);
                txtSockBServerPort.Text = port.ToString();
                // Only the upper bound is tested here, so 0 and negative numbers are kept, while
                // anything above 65535 becomes 1883.
                if (port > 65535)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0~65535", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_SERVER_PORT"), "1883"), TraceType.ERROR);
                    txtSockBServerPort.Text = "1883";
                }
            }
            catch (System.Runtime.InteropServices.SEHException)
            {
            }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0~65535", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_SERVER_PORT"), "1883"), TraceType.ERROR);
                txtSockBServerPort.Text = "1883";
            }
        }
        private void txtSockbHeartCycle_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int SockbHeartCycle = int.Parse(txtSockbHeartCycle.Text);
                txtSockbHeartCycle.Text = SockbHeartCycle.ToString();
                // Same 1 to 6000 range and default 30 as the SockA heartbeat cycle.
                if (SockbHeartCycle < 1 || SockbHeartCycle > 6000)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~6000s", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_HEART_PACK_CONTENT"), "30"), TraceType.ERROR);
                    txtSockbHeartCycle.Text = "30";
                }
            }
            catch (System.Runtime.InteropServices.SEHException)
            {
            }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~6000s", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_HEART_PACK_CONTENT"), "30"), TraceType.ERROR);
                txtSockbHeartCycle.Text = "30";
            }

        }
        private void txtSockBNoDataReConnectTimeout_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int DataReConnectTimeout = int.Parse(txtSockBNoDataReConnectTimeout.Text);
                txtSockBNoDataReConnectTimeout.Text = DataReConnectTimeout.ToString();
                // Same 60 to 6000 range and default 180 as the SockA reconnect timeout.
                if (DataReConnectTimeout < 60 || DataReConnectTimeout > 6000)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "60~6000s", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_NO_DATA_RECONNECT_TIMEOUT"), "180"), TraceType.ERROR);
                    txtSockBNoDataReConnectTimeout.Text = "180";
                }
            }
            catch (System.Runtime.InteropServices.SEHException)
            {
            }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "60~6000s", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_NO_DATA_RECONNECT_TIMEOUT"), "180"), TraceType.ERROR);
                txtSockBNoDataReConnectTimeout.Text = "180";
            }
        }
        private void txtSockALocalPort_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int port = int.Parse(this.txtSockALocalPort.Text);
                this.txtSockALocalPort.Text = port.ToString();
                // Local port must be 1 to 65535; values outside that range, or text that does not
                // parse, become 1234.
                if (port > 65535 || port < 1)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~65535", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_LOCAL_PORT"), "1234"), TraceType.ERROR);
                    this.txtSockALocalPort.Text = "1234";
                }
            }
            catch (System.Runtime.InteropServices.SEHException)
            {
            }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~65535", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_LOCAL_PORT"), "1234"), TraceType.ERROR);
                this.txtSockALocalPort.Text = "1234";
            }
        }
        private void cmbLocalPort_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Empty text and the random entry, in either its Chinese or English label, skip
                // the check and are left as they are.
                if (string.IsNullOrEmpty(cmbLocalPort.Text) ||
                    cmbLocalPort.Text == "随机" ||
                    cmbLocalPort.Text == "Random")
                {
                    return;
                }
                int port = int.Parse(this.cmbLocalPort.Text);
                this.cmbLocalPort.Text = port.ToString();
                // The accepted range here is 0 to 65536, matching the range shown in the message;
                // text outside it becomes 1234.
                if (port > 65536 || port < 0)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0~65536", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_LOCAL_PORT"), "1234"), TraceType.ERROR);
                    this.cmbLocalPort.Text = "1234";
                }
            }
            catch (System.Runtime.InteropServices.SEHException)
            {
            }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0~65536", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_LOCAL_PORT"), "1234"), TraceType.ERROR);
                this.cmbLocalPort.Text = "1234";
            }
        }
        private void cmbSockBLocalPort_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Same skip rule as cmbLocalPort_Leave, but this check runs on Validating instead
                // of Leave.
                if (string.IsNullOrEmpty(cmbSockBLocalPort.Text) ||
                    cmbSockBLocalPort.Text == "随机" ||
                    cmbSockBLocalPort.Text == "Random")
                {
                    return;
                }
                int port = int.Parse(this.cmbSockBLocalPort.Text);
                this.cmbSockBLocalPort.Text = port.ToString();
                // Accepts 0 to 65536 like the SockA local port, with 1234 as the default.
                if (port > 65536 || port < 0)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0~65536", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_LOCAL_PORT"), "1234"), TraceType.ERROR);
                    this.cmbSockBLocalPort.Text = "1234";
                }
            }
            catch (System.Runtime.InteropServices.SEHException)
            {
            }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0~65536", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_LOCAL_PORT"), "1234"), TraceType.ERROR);
                this.cmbSockBLocalPort.Text = "1234";
            }
        }
        private void txtRegInfo_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // Any single character from U+4E00 to U+9FFF is enough to log the error; the text
                // itself is never changed.
                Regex regex = new Regex(@"[\u4e00-\u9fff]");
                bool isChina = regex.Match(this.txtRegInfo.Text).Success;
                if (isChina)
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_REG_PACK_CONTENT") + LanguageManager.Instance.getLocaltionStr("MSG_EVEN"), TraceType.ERROR);
                }
                // Length must be nonzero and even, so "A1B" logs an error and "A1B2" passes. Text
                // with CJK characters and an odd length logs the message twice.
                int len = this.txtRegInfo.Text.Length;
                if (len <= 0 || len % 2 != 0)
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_REG_PACK_CONTENT") + LanguageManager.Instance.getLocaltionStr("MSG_EVEN"), TraceType.ERROR);
                }
            }
            catch (System.Runtime.InteropServices.SEHException)
            {
            }
            catch
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_REG_PACK_CONTENT") + LanguageManager.Instance.getLocaltionStr("MSG_EVEN"), TraceType.ERROR);
            }
        }
        private void txtHeartInfo_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // Length is read before the CJK test here, but the rules match
                // txtRegInfo_Validating: no CJK characters and a nonzero even length, logged only.
                int len = this.txtHeartInfo.Text.Length;
                Regex regex = new Regex(@"[\u4e00-\u9fff]");
                bool isChina = regex.Match(this.txtHeartInfo.Text).Success;
                if (isChina)
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_HEART_PACK_CONTENT") + LanguageManager.Instance.getLocaltionStr("MSG_EVEN"), TraceType.ERROR);
                }
                if (len <= 0 || len % 2 != 0)
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_HEART_PACK_CONTENT") + LanguageManager.Instance.getLocaltionStr("MSG_EVEN"), TraceType.ERROR);
                }
            }
            catch (System.Runtime.InteropServices.SEHException)
            {
            }
            catch
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_HEART_PACK_CONTENT") + LanguageManager.Instance.getLocaltionStr("MSG_EVEN"), TraceType.ERROR);
            }
        }
        private void txtSockBRegInfo_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // Applies the same CJK and even-length checks to the SockB registration text,
                // using the SockB message key.
                Regex regex = new Regex(@"[\u4e00-\u9fff]");
                bool isChina = regex.Match(this.txtSockBRegInfo.Text).Success;
                if (isChina)
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_REG_PACK_CONTENT") + LanguageManager.Instance.getLocaltionStr("MSG_EVEN"), TraceType.ERROR);
                }
                int len = this.txtSockBRegInfo.Text.Length;
                if (len <= 0 || len % 2 != 0)
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_REG_PACK_CONTENT") + LanguageManager.Instance.getLocaltionStr("MSG_EVEN"), TraceType.ERROR);
                }
            }
            catch (System.Runtime.InteropServices.SEHException)
            {
            }
            catch
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_REG_PACK_CONTENT") + LanguageManager.Instance.getLocaltionStr("MSG_EVEN"), TraceType.ERROR);
            }
        }
        private void txtSockBHeartInfo_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // Applies the same CJK and even-length checks to the SockB heartbeat text.
                Regex regex = new Regex(@"[\u4e00-\u9fff]");
                bool isChina = regex.Match(this.txtSockBHeartInfo.Text).Success;
                if (isChina)
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_HEART_PACK_CONTENT") + LanguageManager.Instance.getLocaltionStr("MSG_EVEN"), TraceType.ERROR);
                }
                int len = this.txtSockBHeartInfo.Text.Length;
                if (len <= 0 || len % 2 != 0)
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_HEART_PACK_CONTENT") + LanguageManager.Instance.getLocaltionStr("MSG_EVEN"), TraceType.ERROR);
                }
            }
            catch (System.Runtime.InteropServices.SEHException)
            {
            }
            catch
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_HEART_PACK_CONTENT") + LanguageManager.Instance.getLocaltionStr("MSG_EVEN"), TraceType.ERROR);
            }
        }
        private void txtStaticIP_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // Only CJK characters are looked for; any other text, including text that is not
                // an IP address, passes without a message.
                Regex regex = new Regex(@"[\u4e00-\u9fff]");
                bool isChina = regex.Match(this.txtStaticIP.Text).Success;
                if (isChina)
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_STATICIP") + LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET"), TraceType.ERROR);
                }
            }
            catch (System.Runtime.InteropServices.SEHException)
            {
            }
            catch
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_STATICIP") + LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET"), TraceType.ERROR);
            }
        }
        private void txtGateWayAddr_Validating_1(object sender, CancelEventArgs e)
        {
            try
            {
                // The gateway address gets the same CJK-only test as the static IP.
                Regex regex = new Regex(@"[\u4e00-\u9fff]");
                bool isChina = regex.Match(this.txtGateWayAddr.Text).Success;
                if (isChina)
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_GATEWAY_ADDRESS") + LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET"), TraceType.ERROR);
                }
            }
            catch (System.Runtime.InteropServices.SEHException)
            {
            }
            catch
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_GATEWAY_ADDRESS") + LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET"), TraceType.ERROR);
            }
        }
        private void txtServerIp_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // The SockA server address gets only the CJK test, so host names and other text
                // pass.
                Regex regex = new Regex(@"[\u4e00-\u9fff]");
                bool isChina = regex.Match(this.txtServerIp.Text).Success;
                if (isChina)
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_SERVER_IP") + LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET"), TraceType.ERROR);
                }
            }
            catch (System.Runtime.InteropServices.SEHException)
            {
            }
            catch
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_SERVER_IP") + LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET"), TraceType.ERROR);
            }
        }
        private void txtSockBServerIp_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // The SockB server address gets the same CJK-only test as the SockA server
                // address.
                Regex regex = new Regex(@"[\u4e00-\u9fff]");
                bool isChina = regex.Match(txtSockBServerIp.Text).Success;
                if (isChina)
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_SERVER_IP") + LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET"), TraceType.ERROR);
                }
            }
            catch (System.Runtime.InteropServices.SEHException)
            {
            }
            catch
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_SERVER_IP") + LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET"), TraceType.ERROR);
            }
        }
        private void rdbtnCAN_CheckedChanged(object sender, EventArgs e)
        {
            // The CAN FD speed controls and panel follow rdbtnCANFD, while the classic panel
            // follows rdbtnCAN, so both states are read on every change.
            lblCANFDSpeed.Visible = rdbtnCANFD.Checked;
            cmbCANFDSpeed.Visible = rdbtnCANFD.Checked;
            pnlCANFD.Visible = rdbtnCANFD.Checked;
            pnlCAN.Visible = rdbtnCAN.Checked;
        }
        private void rbCANBaud_CheckedChanged(object sender, EventArgs e)
        {
            // The preset option hides the custom timing panel; the custom option shows it and
            // recomputes the rate when all three fields have text.
            if (rbCANBaud.Checked)
            {
                pnlCANBAUD.Visible = false;
            }
            else if (rbCANBaudcustomize.Checked)
            {
                pnlCANBAUD.Visible = true;
                if (!string.IsNullOrEmpty(txtBS1.Text)
                    && !string.IsNullOrEmpty(txtBS2.Text)
                    && !string.IsNullOrEmpty(txtBRP.Text))
                {
                    // int.Parse is not guarded in this handler, so text that is not a number
                    // throws out of the event.
                    int BS1 = int.Parse(txtBS1.Text);
                    int BS2 = int.Parse(txtBS2.Text);
                    int BRP = int.Parse(txtBRP.Text);
                    // Integer arithmetic runs before the result becomes a double. Example: BS1 =
                    // 5, BS2 = 2, BRP = 9 gives (2 + 5 + 2 + 1) × (9 + 1) = 100, and 60000 / 100 =
                    // 600. A zero divisor, as with BRP = -1, throws DivideByZeroException.
                    double CANClock = 60000 / ((2 + BS1 + BS2 + 1) * (BRP + 1));
                    Math.Floor(CANClock);
                    // The floored value is shown in txtCANBaudcustomize as a whole number, for
                    // example "600".
                    this.txtCANBaudcustomize.Text = Math.Floor(CANClock).ToString();
                }
            }
        }
        #endregion
    }
}
