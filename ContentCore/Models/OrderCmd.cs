using System.Collections.Generic;
using System.Text;
using ContentCore.Abstracts;

namespace ContentCore.Models
{
    /// <summary>
    /// Builds the AT command texts and classifies the device's replies:
    /// query "AT+NAME?\r\n", set "AT+NAME=value\r\n", command "AT+NAME\r\n";
    /// replies "\r\n+NAME:value\r\n\r\nOK\r\n", "\r\nOK\r\n" or "\r\n+ERR:n\r\n".
    /// </summary>
    public class OrderCmd
    {
        /// <summary>Commands waiting for the serial port; the head is the one sent and answered.</summary>
        public static List<orderObject> lisSendOrders = new List<orderObject>();

        /// <summary>How often a queued order is written again before it counts as failed.</summary>
        private const int Retries = 3;

        public OrderCmd(ISimpleLogger logger)
        {
        }

        public byte[] NetQuery(Cmd cmd)
        {
            return Encoding.UTF8.GetBytes(QueryText(cmd));
        }

        public byte[] NetSet(Cmd cmd, string value)
        {
            return Encoding.UTF8.GetBytes(SetText(cmd, value));
        }

        public byte[] NetSetBtn(Cmd cmd)
        {
            return Encoding.UTF8.GetBytes("AT+" + cmd + "\r\n");
        }

        /// <summary>The value of a query reply; timeout for null, ERROR for an ERR or another command's reply.</summary>
        public NetRcv ParseQueryRcvData(byte[] buffer, Cmd cmd)
        {
            if (buffer == null)
                return new NetRcv { orderStatus = orderStatus.timeout };
            string text = Encoding.UTF8.GetString(buffer);
            string head = "+" + cmd + ":";
            int start = text.IndexOf(head);
            if (start < 0 || text.Contains("+ERR"))
                return new NetRcv { orderStatus = orderStatus.ERROR, paramData = text.Trim() };
            start += head.Length;
            int end = text.IndexOf("\r\n\r\nOK", start);
            if (end < 0)
                end = text.Length;
            return new NetRcv { orderStatus = orderStatus.ok, paramData = text.Substring(start, end - start).Trim('\r', '\n', ' ') };
        }

        /// <summary>ok for an OK reply, timeout for null, ERROR otherwise.</summary>
        public NetRcv ParseSetRcvData(byte[] buffer)
        {
            if (buffer == null)
                return new NetRcv { orderStatus = orderStatus.timeout };
            string text = Encoding.UTF8.GetString(buffer);
            bool accepted = text.Contains("OK") && !text.Contains("ERR");
            return new NetRcv { orderStatus = accepted ? orderStatus.ok : orderStatus.ERROR, paramData = text.Trim() };
        }

        public void AddQuery(Cmd cmd)
        {
            Add(orderType.QUERYORDER, cmd, QueryText(cmd));
        }

        /// <summary>Queues a read that takes an argument, e.g. the page "1,10" of a table.</summary>
        public void AddQuerywithParam(Cmd cmd, string param)
        {
            Add(orderType.QUERYORDER, cmd, SetText(cmd, param));
        }

        public void AddSave(Cmd cmd, string value)
        {
            Add(orderType.SAVEORDER, cmd, SetText(cmd, value));
        }

        /// <summary>Queues a command without a value (SAVE); its OK is handled like a query reply.</summary>
        public void AddSaveS(Cmd cmd)
        {
            Add(orderType.QUERYORDER, cmd, "AT+" + cmd + "\r\n");
        }

        /// <summary>
        /// Classifies a serial reply to the queued query cmdName: SUCCESSRSC when it answers it,
        /// ERROR for an ERR reply, Order_sending (keep waiting) for anything else.
        /// </summary>
        public orderStatus GetQueryOrder(string reply, string cmdName)
        {
            if (reply.Contains("ERR"))
                return orderStatus.ERROR;
            if (reply.Contains("+" + cmdName + ":") || (reply.Contains("OK") && !reply.Contains("+")))
                return orderStatus.SUCCESSRSC;
            return orderStatus.Order_sending;
        }

        /// <summary>Classifies a serial reply to a queued set: SUCCESSRSC for OK, ERROR for ERR, else keep waiting.</summary>
        public orderStatus GetSaveOrder(string reply, string cmdName)
        {
            if (reply.Contains("ERR"))
                return orderStatus.ERROR;
            return reply.Contains("OK") ? orderStatus.SUCCESSRSC : orderStatus.Order_sending;
        }

        private static string QueryText(Cmd cmd)
        {
            return "AT+" + cmd + "?\r\n";
        }

        private static string SetText(Cmd cmd, string value)
        {
            return "AT+" + cmd + "=" + value + "\r\n";
        }

        private static void Add(orderType type, Cmd cmd, string text)
        {
            lisSendOrders.Add(new orderObject { ordertype = type, orderstatus = orderStatus.Order_waitSend, ordercmd = cmd, SentText = text, SentNum = Retries });
        }
    }
}
