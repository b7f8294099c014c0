namespace ContentCore.Models
{
    /// <summary>A gateway that answered the search broadcast.</summary>
    public class DiscoveredDevice
    {
        /// <summary>Address of the device (the reply's source).</summary>
        public string IP { get; set; }
        /// <summary>Local address the search was bound to; later exchanges bind to it too.</summary>
        public string LocalIP { get; set; }
        /// <summary>UDP port on which the device takes commands.</summary>
        public int DevPort { get; set; }
        public string MAC { get; set; }
        public string DevName { get; set; }
        public string Ver { get; set; }

        /// <summary>
        /// Reads a search reply "&lt;MAC&gt;,&lt;DevName&gt;,&lt;Ver&gt;,&lt;DevPort&gt;"; null when it has another form.
        /// </summary>
        public static DiscoveredDevice Parse(string reply, string ip, string localIp)
        {
            string[] parts = reply.Trim().Split(',');
            int port;
            if (parts.Length != 4 || !int.TryParse(parts[3], out port))
                return null;
            return new DiscoveredDevice { MAC = parts[0], DevName = parts[1], Ver = parts[2], DevPort = port, IP = ip, LocalIP = localIp };
        }
    }
}
