using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using ContentCore.Events;
using ContentCore.Models;

namespace ContentCore.Abstracts
{
    /// <summary>Where the panels write their log lines (the host's log view).</summary>
    public interface ISimpleLogger
    {
        void Trace(string message, TraceType type = TraceType.Log);
    }

    /// <summary>Finds gateways by a UDP broadcast.</summary>
    public interface IBroadcastManager
    {
        /// <summary>
        /// Broadcasts the keyword of message "&lt;keyword&gt;:&lt;port&gt;" to that port from localPort and
        /// hands every device that answers before the token ends to onFound.
        /// </summary>
        Task StartSearch(CancellationToken token, Func<DiscoveredDevice, Task> onFound, string message, int localPort);
    }

    /// <summary>One UDP request, one reply datagram.</summary>
    public interface IUdpSocketDeviceManager
    {
        /// <summary>Binds localIp:localPort for talking to remoteIp:remotePort, replacing any earlier connector.</summary>
        void InitConnector(IPAddress localIp, int localPort, IPAddress remoteIp, int remotePort);

        /// <summary>Sends data and waits for one reply up to timeout, trying attempts times; null when none came.</summary>
        Task<byte[]> SendWaitRecv(byte[] data, TimeSpan timeout, int attempts = 1);

        void CloseConnector();
    }
}
