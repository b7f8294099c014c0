/*
 * Carries one received byte array, Recv, as EventArgs-based event data.
 */
using System;

namespace ContentCore.Events
{
    public class UdpRecvEventArgs : EventArgs
    {
        public byte[] Recv { get; set; }
    }
}
