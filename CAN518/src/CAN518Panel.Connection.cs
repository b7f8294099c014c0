/*
 * Connects the panel to a device either through the shared serial command sender or over UDP.
 * OpenPort and ClosePort attach and detach Instance_ReceiveHandel on that sender and set the
 * global connection type, and OpenPort also enables the send timer. SendFromUI routes each UI
 * message by the current connection type. Serial replies are converted from hex, logged, and
 * counted as errors while setFlag is on. Apart from PING replies and the "a" handshake, they are
 * then passed to PerformParseOrder. queryFlag and setFlag are static, so every panel instance
 * shares them.
 */
using System;
using System.Diagnostics;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ContentCore;
using ContentCore.Abstracts;
using ContentCore.Communication;
using ContentCore.Events;
using ContentCore.Models;
using ContentCore.UdpSocket;
using ContentCore.Util;
using Localization;


namespace CAN518
{
    /// <summary>
    /// 业务面板
    /// </summary>
    public partial class CAN518Panel : BaseContent
    {

        public static bool queryFlag;

        /// <summary>
        /// While true, each reply containing ERR increments SetErrParamNum.
        /// </summary>
        public static bool setFlag;

        /// <summary>
        /// Used as the local UDP port when the connector is initialised in SendFromUI.
        /// </summary>
        public static int LocalPort;
        /// <summary>
        /// 打开端口
        /// </summary>
        public override void OpenPort()
        {
            // Without a sender instance nothing is opened and the connection type stays unchanged.
            if (CommandSender.Instance == null)
                return;

            CommandSender.Instance.Open();
            // Only a successful open switches to COM mode, subscribes the receive handler and
            // starts the timer; a failed open changes nothing.
            if (CommandSender.Instance.IsOpen)
            {
                ConnectConfig.Instance.Type = ConnectType.COM;
                CommandSender.Instance.ReceiveHandel += Instance_ReceiveHandel;
                tmrSendTimer.Enabled = true;
            }
        }
        /// <summary>
        /// 关闭端口
        /// </summary>
        public override void ClosePort()
        {
            if (CommandSender.Instance == null)
                return;
            CommandSender.Instance.Close();
            if (CommandSender.Instance != null)
            {
                // Detaching the handler and clearing both flags stops later serial data from being
                // logged or counted as set errors.
                ConnectConfig.Instance.Type = ConnectType.NoConnect;
                CommandSender.Instance.ReceiveHandel -= Instance_ReceiveHandel;
                queryFlag = false;
                setFlag = false;
            }
        }



        /// <summary>
        /// 向UI发送命令，如果当前连接类型为USB，此方法不做任何事。
        /// </summary>
        /// <param name="msg">消息，如“ST-FKBL=1”</param>
        /// <param name="hex">若为真，则msg为字符串的十六进制表示，先转为字符串后再发送。若为假，则不做转换直接发送。</param>
        public async override void SendFromUI(string msg, bool hex = false)
        {
            //  正常模式下，串口发送
            if (ConnectConfig.Instance.Type == ConnectType.COM)
            {
                if (CommandSender.Instance == null)
                    return;
                //  如果已经打开，则写数据
                if (CommandSender.Instance.IsOpen)
                {
                    //  先清除发送队列
                    if (OrderCmd.lisSendOrders.Count > 0)
                        OrderCmd.lisSendOrders.Clear();
                    // Any pending queued orders were dropped just above, so this manual command is
                    // written on its own.
                    CommandSender.Instance.Write(msg, hex);
                }
                //  如果串口未打开，则提示未连接
                else
                {
                    logger.Trace("", TraceType.SendHex);
                }
            }
            //  UDP专注模式下，网口发送
            else if (ConnectConfig.Instance.Type == ConnectType.UDP)
            {
                string sendMsg = msg;
                if (hex)
                    sendMsg = publicFun.ConvertHexToString(sendMsg, null);
                // The UDP path always ends the command with CRLF, e.g. "ST-FKBL=1" becomes
                // "ST-FKBL=1\r\n", before UTF-8 encoding.
                if (!sendMsg.EndsWith("\r\n"))
                    sendMsg = sendMsg + "\r\n";
                var sendBytes = Encoding.UTF8.GetBytes(sendMsg);
                
                // 在网络层次初始化
                if (!CheckDevNotNull()) return;
                // The connector is re-initialised on every send from the current device's local
                // and remote addresses.
                udpSocketDeviceManager.InitConnector(IPAddress.Parse(CurrentDev.LocalIP), LocalPort,
                        IPAddress.Parse(CurrentDev.IP), CurrentDev.DevPort);

                // 网口发送指令给设备
                byte[] retBuf = await udpSocketDeviceManager.SendWaitRecv(sendBytes, TimeSpan.FromSeconds(6), 1);
                // A null reply is reported with the localized Select_Dev_INFO warning instead of
                // being parsed.
                if (retBuf != null)
                {
                    var retString = Encoding.UTF8.GetString(retBuf, 0, retBuf.Length);
                    // Replies containing ERR are logged with the SendData trace type, and all
                    // others as received data.
                    if (retString.Contains("ERR"))
                    {
                        logger.Trace(retString, TraceType.SendData);
                    }
                    else
                    {
                        logger.Trace(retString, TraceType.RecvHex);
                    }
                }
                else
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("Select_Dev_INFO"), TraceType.Warning);
                }
            }
        }

        private void Instance_ReceiveHandel(string obj)
        {
            if (string.IsNullOrEmpty(obj))
                return;
            // Serial replies arrive as hex text and are converted to a string before any matching.
            obj = publicFun.ConvertHexToString(obj, null);

            if (obj.Contains("ERR") == true)
            {
                if (setFlag)
                {
                    SetErrParamNum += 1;
                }

                // While IsConfigStatus is true, neither error nor ordinary replies are written to
                // the log.
                if (IsConfigStatus == false)
                {
                    logger.Trace(obj, TraceType.SendData);
                }
            }
            else
            {
                if(obj.Contains("+PING:") == true)
                {
                    logger.Trace(obj, TraceType.RecvHex);
                    // PING replies are parsed here and then return early, so they never reach the
                    // handshake check or PerformParseOrder.
                    ParseQueryRcv(obj, "+PING:");


                    this.BeginInvoke(new Action(() =>
                    {
                        
                    }));
                    return; 
                }

                if (IsConfigStatus == false)
                {
                    logger.Trace(obj, TraceType.RecvHex);
                }

            }

            // 如果用户手动发送
            if (obj == "a")
            {
                // An "a" reply is echoed back as "a" unless SendManua is set, in which case the
                // flag is cleared once and nothing is written.
                if (SendManua)
                {
                    SendManua = false;
                    return;
                }
                CommandSender.Instance.Write("a", false);
                return;
            }
            // Every other reply, including ERR replies, which do not return early, is handed to
            // PerformParseOrder.
            PerformParseOrder(obj);
        }
    }
}
