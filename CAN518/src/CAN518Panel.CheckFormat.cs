/*
 * Checks the CAN518 settings form in a fixed order to make sure each text box that the current
 * options need holds some text. The checks cover the CAN ID, baud timing, network addressing,
 * socket mode, heartbeat, registration, packing and search fields. At the first empty one,
 * CheckFormat writes a localized error trace through logger and stops. Which fields are required
 * depends on the radio buttons and combo box selections at call time, so it should run after the
 * form shows the user's choices.
 */
using System.Diagnostics;
using System.Windows.Forms;
using ContentCore;
using ContentCore.Contracts;
using ContentCore.Events;
using ContentCore.Tools;
using ContentCore.Utilis;
using ContentCore.Abstracts;
using UserControls;
using Localization;

namespace CAN518
{
    public partial class CAN518Panel : BaseContent
    {
        /// <summary>
        /// Returns nothing, so the result shows only in the trace log, and a caller cannot tell
        /// from the call whether a field was missing. Only emptiness is checked, so a value made of
        /// spaces or a number that will not parse still passes. Only the first missing field is
        /// reported, because each failing branch returns at once.
        /// </summary>
        public void CheckFormat()
        {
            if (string.IsNullOrEmpty(this.txtCANID.Text))
            {
                // Each message joins the field's localized label with the shared "ControlNull"
                // text, so the log names the blank field.
                logger.Trace(LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_CANID") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                return;
            }
            // BS1, BS2 and BRP are required only in custom baud mode; with any other baud option
            // they may stay empty.
            if (this.rbCANBaudcustomize.Checked)
            {
                // All three fields share one message, so the log does not say which of them is
                // blank.
                if (string.IsNullOrEmpty(this.txtBS1.Text) || string.IsNullOrEmpty(this.txtBS2.Text) || string.IsNullOrEmpty(this.txtBRP.Text))
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    return;
                }
            }
            if (string.IsNullOrEmpty(this.txtStaticIP.Text))
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_STATICIP") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                return;
            }
            if (string.IsNullOrEmpty(this.txtSubnetMask.Text))
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_SUBNET_MASK") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                return;
            }
            if (string.IsNullOrEmpty(this.txtGateWayAddr.Text))
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_GATEWAY_ADDRESS") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                return;
            }
            if (string.IsNullOrEmpty(this.txtDNS.Text))
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_DNS_ADDRESS") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                return;
            }
            if (string.IsNullOrEmpty(this.txtSockALocalPort.Text))
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_Localport") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                return;
            }
            // TCP client and both UDP modes need a remote server address and port. TCP server mode
            // skips these and has its connection count checked further down.
            if (this.rdbtnTcpclient.Checked || this.rdbtnUdpClient.Checked || this.rdbtnUdpServer.Checked)
            {
                if (string.IsNullOrEmpty(this.txtServerIp.Text))
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_SERVER_IP") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    return;
                }
                if (string.IsNullOrEmpty(this.txtRemotPort.Text))
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_Remoteport") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    return;
                }
            }
            // TCshtime and RCTIM are checked only in TCP client mode, after the server IP and
            // remote port have passed.
            if (this.rdbtnTcpclient.Checked)
            {
                if (string.IsNullOrEmpty(this.txtTCshtime.Text))
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_TCshtime") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    return;
                }
                if (string.IsNullOrEmpty(this.txtRCTIM.Text))
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_RCTIM") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    return;
                }
            }
            if (this.rdbtnTcpServer.Checked && string.IsNullOrEmpty(this.txtTCnumber.Text))
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_TCnumber") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                return;
            }
            // Heartbeat indexes 1 and 2 need a time and a payload, index 3 needs a CAN frame ID
            // and data, and index 0 or no selection (-1) needs neither.
            if (this.cmbHeartbeatEn.SelectedIndex == 1 || this.cmbHeartbeatEn.SelectedIndex == 2)
            {
                if (string.IsNullOrEmpty(this.txtHeartbeatTime.Text) || string.IsNullOrEmpty(this.txtHeartbeatData.Text))
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_Heartbeatdata") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    return;
                }
            }
            //CAN心跳包数据
            else if (this.cmbHeartbeatEn.SelectedIndex == 3)
            {
                if (string.IsNullOrEmpty(this.txtHeartFrameID.Text) || string.IsNullOrEmpty(this.txtHeartFrameData.Text))
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_CANHeartbeatdata") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    return;
                }
            }
            // Any register option other than index 0 requires register data, including -1 when
            // nothing is selected.
            if (this.cmbRegisterEn.SelectedIndex != 0 && string.IsNullOrEmpty(this.txtRegisterDt.Text))
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_RegisterData") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                return;
            }
            // Packing time and length are always required, whatever the socket mode, and share one
            // message.
            if (string.IsNullOrEmpty(this.txtPackTime.Text) || string.IsNullOrEmpty(this.txtPackLenth.Text))
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_PackageData") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                return;
            }
            if (string.IsNullOrEmpty(this.txtRSTIM.Text))
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_RSTIM") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                return;
            }
            if (string.IsNullOrEmpty(this.txtKeyWord.Text))
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_KeyWord") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                return;
            }
            // This is the last check. If it passes, the method ends without logging anything,
            // which is the only sign that every required field had text.
            if (string.IsNullOrEmpty(this.txtsearhport.Text))
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_Searchport") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                return;
            }
        }
    }
}
