using System;
using System.IO.Ports;
using System.Text;
using System.Threading;
using ContentCore.Util;

namespace ContentCore.Communication
{
    /// <summary>
    /// The serial port the host has chosen. A reader thread (Mono never raises
    /// SerialPort.DataReceived) collects the bytes of a reply and raises ReceiveHandel once the
    /// line is quiet, with the reply as hex text.
    /// </summary>
    public class CommandSender
    {
        public static CommandSender Instance { get; } = new CommandSender();

        /// <summary>How long the line must stay quiet before the bytes read count as one reply.</summary>
        private const int QuietMs = 50;

        private SerialPort port;
        private Thread reader;

        public string PortName { get; set; }
        public int BaudRate { get; set; } = 115200;

        public bool IsOpen
        {
            get { return port != null && port.IsOpen; }
        }

        /// <summary>One complete reply, as hex text.</summary>
        public event Action<string> ReceiveHandel;

        /// <summary>Opens PortName at BaudRate (8N1), closing any port opened before.</summary>
        public void Open()
        {
            Close();
            SerialPort opened = new SerialPort(PortName, BaudRate, Parity.None, 8, StopBits.One) { ReadTimeout = QuietMs };
            opened.Open();
            port = opened;
            reader = new Thread(() => ReadLoop(opened)) { IsBackground = true, Name = "CommandSender" };
            reader.Start();
        }

        public void Close()
        {
            SerialPort closing = port;
            port = null;
            if (closing != null && closing.IsOpen)
                closing.Close();
            if (reader != null && reader != Thread.CurrentThread)
                reader.Join(1000);
            reader = null;
        }

        /// <summary>Writes the text, or the bytes that hex pairs stand for when hex is set.</summary>
        public void Write(string msg, bool hex = false)
        {
            byte[] data = hex ? publicFun.HexToBytes(msg) : Encoding.UTF8.GetBytes(msg);
            port.Write(data, 0, data.Length);
        }

        private void ReadLoop(SerialPort serial)
        {
            byte[] chunk = new byte[4096];
            var reply = new System.IO.MemoryStream();
            while (port == serial)
            {
                try
                {
                    int n = serial.Read(chunk, 0, chunk.Length);
                    reply.Write(chunk, 0, n);
                    continue;
                }
                catch (TimeoutException)
                {
                }
                catch (Exception)
                {
                    if (port != serial)
                        break;
                    Thread.Sleep(QuietMs);
                }
                if (reply.Length > 0)
                {
                    string hex = publicFun.byteToHexStr(reply.ToArray());
                    reply.SetLength(0);
                    ReceiveHandel?.Invoke(hex);
                }
            }
        }
    }
}
