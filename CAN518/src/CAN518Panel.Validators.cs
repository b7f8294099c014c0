using System;
using System.ComponentModel;
using System.Net;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ContentCore;
using ContentCore.Events;
using Localization;

namespace CAN518
{
    /// <summary>
    /// Validating handlers: an out-of-range or unparsable value is logged with MSG_InputRange and
    /// reset to its default; focus always moves on (e.Cancel is never set).
    /// </summary>
    public partial class CAN518Panel : BaseContent
    {
        /// <summary>BS1 1..16, default 6. Unparsable text gets the default too.</summary>
        private void txtBS1_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int num = int.Parse(txtBS1.Text);
                // Writing the parsed value back normalizes the text. int.Parse takes surrounding
                // blanks, a sign and leading zeros, so " +007" is stored as "7" before the range
                // check.
                txtBS1.Text = num.ToString();
                // A value that parses but lies outside 1..16 is replaced, so "0" and "17" both
                // become "6".
                if (num < 1 || num > 16)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~16", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS"), "6"), TraceType.Warn);
                    txtBS1.Text = 6.ToString();
                }
            }
            catch (SEHException)
            {
            }
            catch
            {
                // This is reached on empty or non-numeric text and on digits beyond the Int32
                // range, such as "99999999999". Both get the same message and default as an
                // out-of-range number.
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~16", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS"), "6"), TraceType.Warn);
                txtBS1.Text = 6.ToString();
            }
        }

        /// <summary>BS2 1..8, default 1. Unparsable text gets the default too.</summary>
        private void txtBS2_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int num = int.Parse(txtBS2.Text);
                // This is the same normalization as BS1, so "08" is stored back as "8".
                txtBS2.Text = num.ToString();
                if (num < 1 || num > 8)
                {
                    // For example, "9" becomes "1".
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~8", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS"), "1"), TraceType.Warn);
                    txtBS2.Text = 1.ToString();
                }
            }
            catch (SEHException)
            {
            }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~8", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS"), "1"), TraceType.Warn);
                txtBS2.Text = 1.ToString();
            }
        }

        /// <summary>BRP 1..1024, default 75. Unparsable text gets the default too.</summary>
        private void txtBRP_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int num = int.Parse(txtBRP.Text);
                txtBRP.Text = num.ToString();
                // The upper bound here is 1024, so "1025" and "0" both become "75".
                if (num < 1 || num > 1024)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~1024", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS"), "75"), TraceType.Warn);
                    txtBRP.Text = 75.ToString();
                }
            }
            catch (SEHException)
            {
            }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~1024", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS"), "75"), TraceType.Warn);
                txtBRP.Text = 75.ToString();
            }
        }

        /// <summary>Socket A remote port 1..65535, default 1883. Unparsable text gets the default too.</summary>
        private void txtServerPort_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int num = int.Parse(txtRemotPort.Text);
                txtRemotPort.Text = num.ToString();
                // Because num is an integer, num <= 0 is the same bound as num < 1 in the other
                // handlers.
                if (num > 65535 || num <= 0)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~65535", LanguageManager.Instance.getLocaltionStr("SERVER_SET_Remoteport"), "1883"), TraceType.Warn);
                    txtRemotPort.Text = 1883.ToString();
                }
            }
            catch (SEHException)
            {
            }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~65535", LanguageManager.Instance.getLocaltionStr("SERVER_SET_Remoteport"), "1883"), TraceType.Warn);
                txtRemotPort.Text = 1883.ToString();
            }
        }

        /// <summary>Socket A local port 1..65535, default 1234. Unparsable text gets the default too.</summary>
        private void txtSockALocalPort_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int num = int.Parse(txtSockALocalPort.Text);
                txtSockALocalPort.Text = num.ToString();
                if (num < 1 || num > 65535)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~65535", LanguageManager.Instance.getLocaltionStr("SERVER_SET_Localport"), "1234"), TraceType.Warn);
                    txtSockALocalPort.Text = 1234.ToString();
                }
            }
            catch (SEHException)
            {
            }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~65535", LanguageManager.Instance.getLocaltionStr("SERVER_SET_Localport"), "1234"), TraceType.Warn);
                txtSockALocalPort.Text = 1234.ToString();
            }
        }

        /// <summary>Maximum TCP clients 1..4, default 2. Unparsable text gets the default too.</summary>
        private void txtTCnumber_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int num = int.Parse(txtTCnumber.Text);
                txtTCnumber.Text = num.ToString();
                // For example, "5" becomes "2".
                if (num > 4 || num < 1)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~4", LanguageManager.Instance.getLocaltionStr("SERVER_SET_TCnumber"), "2"), TraceType.Warn);
                    txtTCnumber.Text = 2.ToString();
                }
            }
            catch (SEHException)
            {
            }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~4", LanguageManager.Instance.getLocaltionStr("SERVER_SET_TCnumber"), "2"), TraceType.Warn);
                txtTCnumber.Text = 2.ToString();
            }
        }

        /// <summary>Socket A short-connection time 2..255, default 10. Unparsable text gets the default too.</summary>
        private void txtTCshtime_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int num = int.Parse(txtTCshtime.Text);
                txtTCshtime.Text = num.ToString();
                // The lower bound is 2, not 1, so "1" is reset to "10".
                if (num > 255 || num < 2)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "2~255", LanguageManager.Instance.getLocaltionStr("SERVER_SET_TCshtime"), "10"), TraceType.Warn);
                    txtTCshtime.Text = 10.ToString();
                }
            }
            catch (SEHException)
            {
            }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "2~255", LanguageManager.Instance.getLocaltionStr("SERVER_SET_TCshtime"), "10"), TraceType.Warn);
                txtTCshtime.Text = 10.ToString();
            }
        }

        /// <summary>Heartbeat time 1..65535, default 30 (field label as in the CAN115 twin). Unparsable text gets the default too.</summary>
        private void txtHeartbeatTime_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int num = int.Parse(txtHeartbeatTime.Text);
                txtHeartbeatTime.Text = num.ToString();
                // For example, "65536" becomes "30".
                if (num > 65535 || num < 1)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~65535", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS"), "30"), TraceType.Warn);
                    txtHeartbeatTime.Text = 30.ToString();
                }
            }
            catch (SEHException)
            {
            }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~65535", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS"), "30"), TraceType.Warn);
                txtHeartbeatTime.Text = 30.ToString();
            }
        }

        /// <summary>CAN packing length 1..100, default 100. Unparsable text gets the default too.</summary>
        private void txtPackLenth_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int num = int.Parse(txtPackLenth.Text);
                txtPackLenth.Text = num.ToString();
                if (num > 100 || num < 1)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~100", LanguageManager.Instance.getLocaltionStr("SERVER_SET_PackageData"), "100"), TraceType.Warn);
                    txtPackLenth.Text = 100.ToString();
                }
            }
            catch (SEHException)
            {
            }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~100", LanguageManager.Instance.getLocaltionStr("SERVER_SET_PackageData"), "100"), TraceType.Warn);
                txtPackLenth.Text = 100.ToString();
            }
        }

        /// <summary>CAN packing time 1..254, default 10. Unparsable text gets the default too.</summary>
        private void txtPackTime_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int num = int.Parse(txtPackTime.Text);
                txtPackTime.Text = num.ToString();
                // The upper bound is 254, so "255" is reset to "10".
                if (num > 254 || num < 1)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~254", LanguageManager.Instance.getLocaltionStr("SERVER_SET_PackageData"), "10"), TraceType.Warn);
                    txtPackTime.Text = 10.ToString();
                }
            }
            catch (SEHException)
            {
            }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~254", LanguageManager.Instance.getLocaltionStr("SERVER_SET_PackageData"), "10"), TraceType.Warn);
                txtPackTime.Text = 10.ToString();
            }
        }

        /// <summary>Search port 1..65535, default 48899. Unparsable text gets the default too.</summary>
        private void txtsearhport_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int num = int.Parse(txtsearhport.Text);
                txtsearhport.Text = num.ToString();
                if (num < 1 || num > 65535)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~65535", LanguageManager.Instance.getLocaltionStr("SERVER_SET_Searchport"), "48899"), TraceType.Warn);
                    txtsearhport.Text = 48899.ToString();
                }
            }
            catch (SEHException)
            {
            }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~65535", LanguageManager.Instance.getLocaltionStr("SERVER_SET_Searchport"), "48899"), TraceType.Warn);
                txtsearhport.Text = 48899.ToString();
            }
        }

        /// <summary>Retransmit/search time 0 or 60..65535, default 3600. Unparsable text gets the default too.</summary>
        private void txtRSTIM_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int num = int.Parse(txtRSTIM.Text);
                txtRSTIM.Text = num.ToString();
                // 0 passes unchanged. Only 1..59 and values outside 0..65535 are reset, so "30"
                // becomes "3600".
                if (num != 0 && (num > 65535 || num < 60))
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "60~65535", LanguageManager.Instance.getLocaltionStr("SERVER_SET_RSTIM"), "3600"), TraceType.Warn);
                    txtRSTIM.Text = 3600.ToString();
                }
            }
            catch (SEHException)
            {
            }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "60~65535", LanguageManager.Instance.getLocaltionStr("SERVER_SET_RSTIM"), "3600"), TraceType.Warn);
                txtRSTIM.Text = 3600.ToString();
            }
        }

        /// <summary>CAN ID in hex: 0-7FF for a standard frame, 0-1FFFFFFF for an extended one; reset to 0.</summary>
        private void txtCANID_Validating(object sender, CancelEventArgs e)
        {
            // Unlike the decimal fields, an ID in range is left as typed, so "00ff" stays "00ff".
            // A reset writes "0".
            try
            {
                // Base 16 turns 80000000-FFFFFFFF negative, so < 0 is out of range as well.
                int id = Convert.ToInt32(txtCANID.Text, 16);
                // The limit follows the frame type chosen when this box is validated. Changing the
                // frame type later does not re-check the text. With no selection (-1), any ID that
                // parses is kept.
                if (cmbFrameType.SelectedIndex == 0)
                {
                    // 0x7FF = 2047 is the largest 11-bit ID.
                    if (id > 0x7FF || id < 0)
                    {
                        logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0-7FF", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_CANID"), "0"), TraceType.Warn);
                        txtCANID.Text = 0.ToString();
                    }
                }
                else if (cmbFrameType.SelectedIndex == 1)
                {
                    // 0x1FFFFFFF = 536870911 is the largest 29-bit ID.
                    if (id > 0x1FFFFFFF || id < 0)
                    {
                        logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0-1FFFFFFF", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_CANID"), "0"), TraceType.Warn);
                        txtCANID.Text = 0.ToString();
                    }
                }
            }
            catch (SEHException)
            {
            }
            catch
            {
                // Empty text, non-hex text and more than eight hex digits land here. The box is
                // reset to "0" with no log entry, unlike the decimal fields.
                txtCANID.Text = 0.ToString();
            }
        }

        /// <summary>CAN heartbeat frame ID in hex, limited by cmbHeartFrame (0 standard, 1 extended); reset to 0.</summary>
        private void txtHeartFrameID_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int id = Convert.ToInt32(txtHeartFrameID.Text, 16);
                if (cmbHeartFrame.SelectedIndex == 0)
                {
                    // 2047 and 536870911 are 0x7FF and 0x1FFFFFFF written in decimal, the same
                    // limits as txtCANID.
                    if (id > 2047 || id < 0)
                    {
                        logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0-7FF", LanguageManager.Instance.getLocaltionStr("SERVER_SET_CANHeartbeatdata"), "0"), TraceType.Warn);
                        txtHeartFrameID.Text = 0.ToString();
                    }
                }
                else if (cmbHeartFrame.SelectedIndex == 1 && (id > 536870911 || id < 0))
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0-1FFFFFFF", LanguageManager.Instance.getLocaltionStr("SERVER_SET_CANHeartbeatdata"), "0"), TraceType.Warn);
                    txtHeartFrameID.Text = 0.ToString();
                }
            }
            catch (SEHException)
            {
            }
            catch
            {
                // Not hex (e.g. empty): reset like txtCANID rather than throw out of the handler.
                txtHeartFrameID.Text = 0.ToString();
            }
        }

        /// <summary>The mask must parse as an IP address; otherwise 255.255.255.0.</summary>
        private void txtSubnetMask_Validating(object sender, CancelEventArgs e)
        {
            IPAddress mask;
            // The empty check sends an empty box to the default with a log entry. Any text that
            // IPAddress.TryParse accepts is kept as typed, including short forms such as "255.255"
            // and IPv6 text.
            if (string.IsNullOrEmpty(txtSubnetMask.Text) || !IPAddress.TryParse(txtSubnetMask.Text, out mask))
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0.0.0.0~255.255.255.255", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_SUBNET_MASK"), "255.255.255.0"), TraceType.Warn);
                txtSubnetMask.Text = "255.255.255.0";
            }
        }

        /// <summary>
        /// Only CJK text is reported. The address is neither parsed nor reset, so any other text
        /// stays in the box.
        /// </summary>
        private void txtStaticIP_Validating(object sender, CancelEventArgs e)
        {
            WarnIfChinese(txtStaticIP.Text, "INTERFACE_SET_STATICIP");
        }

        private void txtGateWayAddr_Validating_1(object sender, CancelEventArgs e)
        {
            WarnIfChinese(txtGateWayAddr.Text, "INTERFACE_SET_GATEWAY_ADDRESS");
        }

        private void txtServerIp_Validating(object sender, CancelEventArgs e)
        {
            WarnIfChinese(txtServerIp.Text, "SERVER_SET_SERVER_IP");
        }

        /// <summary>Logs "field + MSG_NUM_lET" when the text holds CJK characters; the text is kept.</summary>
        private void WarnIfChinese(string text, string fieldKey)
        {
            // The null-coalesce keeps Regex.IsMatch from throwing on null. The class covers
            // U+4E00..U+9FFF only, so full-width punctuation and CJK extension characters do not
            // match.
            if (Regex.IsMatch(text ?? "", @"[\u4e00-\u9fff]"))
            {
                // The two strings are joined, not formatted, so MSG_NUM_lET follows the field name
                // with no separator.
                logger.Trace(LanguageManager.Instance.getLocaltionStr(fieldKey) + LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET"), TraceType.Warn);
            }
        }
    }
}
