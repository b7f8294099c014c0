using System.Net;
using System.Net.Sockets;

namespace ContentCore.Util
{
    public static class IPAndPortHelper
    {
        /// <summary>The first UDP port from startPort upward that can be bound now.</summary>
        public static int GetFirstAvailablePort(int startPort)
        {
            for (int port = startPort; port < IPEndPoint.MaxPort; port++)
            {
                try
                {
                    using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
                    {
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
