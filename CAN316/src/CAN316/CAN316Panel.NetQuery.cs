using System;
using System.Text;
using System.Threading.Tasks;
using ContentCore;
using ContentCore.Models;

namespace CAN316
{
    public partial class CAN316Panel : BaseContent
    {
        /// <summary>
        /// Reads over UDP what QueryParam has queued: the head order is sent with SendWaitRecv and
        /// its reply goes to PerformParseOrder as a serial reply would, which removes the order (and
        /// may queue the pages of a table).
        /// </summary>
        private async void NetQuery()
        {
            while (OrderCmd.lisSendOrders.Count > 0)
            {
                orderObject order = OrderCmd.lisSendOrders[0];
                // A page order carries its argument ("AT+NAME=1,10"), so its own text is sent.
                byte[] request = order.SentText.EndsWith("?\r\n") ? oc.NetQuery(order.ordercmd) : Encoding.UTF8.GetBytes(order.SentText);
                byte[] reply = await udpSocketDeviceManager.SendWaitRecv(request, TimeSpan.FromSeconds(6), 3);
                if (reply == null)
                {
                    OrderCmd.lisSendOrders.Clear();
                    TimeoutHint();
                    return;
                }
                PerformParseOrder(Encoding.UTF8.GetString(reply));
                // PerformParseOrder removes the order on the UI thread after this method yields.
                await Task.Yield();
                if (OrderCmd.lisSendOrders.Count > 0 && OrderCmd.lisSendOrders[0] == order)
                {
                    OrderCmd.lisSendOrders.Remove(order);
                }
            }
            queryFlag = false;
        }
    }
}
