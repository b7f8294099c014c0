using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using ContentCore.Abstracts;

namespace ContentCore.Udp
{
    /// <summary>Talks to one gateway over UDP: one request datagram, one reply datagram.</summary>
    public class UdpSocketDeviceManager : IUdpSocketDeviceManager
    {
        private readonly object sync = new object();
        private Socket socket;

        public void InitConnector(IPAddress localIp, int localPort, IPAddress remoteIp, int remotePort)
        {
            lock (sync)
            {
                CloseConnector();
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                // Another socket on this port would take the replies (Mono shares ports by default).
                socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, false);
                socket.Bind(new IPEndPoint(localIp, localPort));
                socket.Connect(new IPEndPoint(remoteIp, remotePort));
            }
        }

        public Task<byte[]> SendWaitRecv(byte[] data, TimeSpan timeout, int attempts = 1)
        {
            return Task.Run(() =>
            {
                lock (sync)
                {
                    if (socket == null)
                        return null;
                    byte[] buffer = new byte[65536];
                    for (int i = 0; i < attempts; i++)
                    {
                        // A late reply to an earlier attempt would be taken for this one's.
                        while (socket.Available > 0)
                            socket.Receive(buffer);
                        socket.Send(data);
                        try
                        {
                            if (socket.Poll((int)timeout.TotalMilliseconds * 1000, SelectMode.SelectRead))
                            {
                                int n = socket.Receive(buffer);
                                byte[] reply = new byte[n];
                                Array.Copy(buffer, reply, n);
                                return reply;
                            }
                        }
                        catch (SocketException)
                        {
                            // Nobody listens at the remote port: the same as no reply.
                        }
                    }
                    return null;
                }
            });
        }

        public void CloseConnector()
        {
            lock (sync)
            {
                if (socket != null)
                    socket.Close();
                socket = null;
            }
        }
    }
}
