/*
 * One search sends the keyword once as a UDP broadcast from a socket bound to the configured local
 * address. It then reads replies one at a time until the token is cancelled. Each reply that
 * parses is handed to onFound and awaited before the next read starts.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ContentCore.Abstracts;
using ContentCore.Models;
using ContentCore.Util;

namespace ContentCore.Net
{
    /// <summary>
    /// Searches gateways: binds config.ini's [Search] LocalIP, broadcasts the keyword and turns
    /// every reply "&lt;MAC&gt;,&lt;DevName&gt;,&lt;Ver&gt;,&lt;DevPort&gt;" into a DiscoveredDevice.
    /// </summary>
    public class BroadcastManager : IBroadcastManager
    {
        public async Task StartSearch(CancellationToken token, Func<DiscoveredDevice, Task> onFound, string message, int localPort)
        {
            // The split is at the last colon, so "KEY:48899" gives keyword "KEY" and port 48899,
            // and a keyword may itself contain colons. A message with no colon makes Substring
            // throw.
            int colon = message.LastIndexOf(':');
            string keyword = message.Substring(0, colon);
            int port = int.Parse(message.Substring(colon + 1));
            // An entry that is not an IP address makes IPAddress.Parse throw before any socket is
            // opened.
            IPAddress localIp = IPAddress.Parse(OperateIniFile.ReadInIPara("Search", "LocalIP"));
            using (UdpClient client = new UdpClient())
            {
                // A socket still holding this port would share the replies (Mono shares ports by default).
                client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, false);
                client.Client.Bind(new IPEndPoint(localIp, localPort));
                client.EnableBroadcast = true;
                byte[] data = Encoding.UTF8.GetBytes(keyword);
                await client.SendAsync(data, data.Length, new IPEndPoint(IPAddress.Broadcast, port));
                Task<UdpReceiveResult> receive = client.ReceiveAsync();
                // The delay only ends through the token, so it acts as the stop signal for the
                // loop.
                Task ended = Task.Delay(Timeout.Infinite, token);
                // Once the token cancels, WhenAny returns the cancelled delay and the loop exits
                // without throwing. The read still pending ends when the client is disposed.
                while (await Task.WhenAny(receive, ended) == receive)
                {
                    UdpReceiveResult result = await receive;
                    // The sender's address becomes the device IP, and the bound local address is
                    // recorded so later exchanges can bind to it.
                    DiscoveredDevice device = DiscoveredDevice.Parse(Encoding.UTF8.GetString(result.Buffer), result.RemoteEndPoint.Address.ToString(), localIp.ToString());
                    if (device != null)
                        await onFound(device);
                    // The next read starts only after onFound completes, so replies that arrive
                    // meanwhile wait in the socket's buffer.
                    receive = client.ReceiveAsync();
                }
            }
        }
    }
}
