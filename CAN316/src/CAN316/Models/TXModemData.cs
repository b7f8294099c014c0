/*
 * Holds one outgoing upload packet: a byte buffer plus its send status and two counters. The
 * buffer starts as 133 zero bytes, and ResizeSendData swaps it for a zeroed buffer of another
 * length.
 */
using System;

#pragma warning disable
namespace CAN316.Models
{
    /// <summary>
    /// TX文件上傳命令Model
    /// </summary>
    class TXModemData
    {
        public byte[] SendData { get; set; }
        public TXMStatus Status { get; set; }
        public int listcount { get; set; }
        public int sumcount { get; set; }
        public TXModemData()
        {
            SendData = new byte[133];
            Array.Clear(SendData, 0, SendData.Length);
        }
        /// <summary>
        /// 調整SendData Byte陣列的長度
        /// </summary>
        /// <param name="i"></param>
        public void ResizeSendData(int i)
        {
            SendData = new byte[i];
            Array.Clear(SendData, 0, SendData.Length);
        }
    }
}
