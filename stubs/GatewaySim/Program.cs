// GatewaySim: a plain stand-in for the CAN gateways (CAN115, CAN518, CAN316) that the
// configuration tool talks to. It is not the device firmware: it keeps each parameter of the
// model's table (tables/<model>.txt) in memory, answers the AT commands over UDP and over a serial
// line (one end of a pty pair), and answers the search broadcast.
using System;
using System.Threading;

namespace GatewaySim
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            var options = new Options();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--model": options.Model = args[i + 1]; break;
                    case "--udp-port": options.UdpPort = int.Parse(args[i + 1]); break;
                    case "--search-port": options.SearchPort = int.Parse(args[i + 1]); break;
                    case "--keyword": options.Keyword = args[i + 1]; break;
                    case "--serial": options.SerialPath = args[i + 1]; break;
                    case "--table": options.TablePath = args[i + 1]; break;
                    default:
                        Console.Error.WriteLine("usage: GatewaySim.exe [--model CAN115|CAN518|CAN316] [--udp-port N] [--search-port N] [--keyword K] [--serial /dev/pts/N] [--table FILE]");
                        return 2;
                }
            }
            using (var gateway = new Gateway(options))
            {
                gateway.Start();
                Console.WriteLine("{0} stand-in: UDP {1}, search {2} '{3}'{4}", options.Model, gateway.UdpPort, gateway.SearchPort, gateway.Keyword,
                    options.SerialPath == null ? "" : ", serial " + options.SerialPath);
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
