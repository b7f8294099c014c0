using System.Net;
using System.Net.Sockets;

namespace ContentCore.Util
{
    public static class IPAndPortHelper
    {
        /// <summary>
        /// The first UDP port from startPort upward that no socket holds. Mono sets ReuseAddress on
        /// every socket, so the probe clears it; otherwise a held port would seem free.
        /// </summary>
        public static int GetFirstAvailablePort(int startPort)
        {
            for (int port = startPort; port < IPEndPoint.MaxPort; port++)
            {
                try
                {
                    using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
                    {
                        socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, false);
                        socket.Bind(new IPEndPoint(IPAddress.Any, port));
                        return port;
                    }
                }
                catch (SocketException)
                {
                }
            }
            throw new SocketException((int)SocketError.AddressAlreadyInUse);
        }
    }
}
