using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Tests
{
    /// <summary>
    /// A pair of connected pseudo-terminals made by socat: the gateway stand-in serves Device, the
    /// program opens Port (through CommandSender, which needs the ptyshim preloaded).
    /// </summary>
    public sealed class SerialPair : IDisposable
    {
        private readonly Process socat;
        private readonly string folder = Path.Combine(Path.GetTempPath(), "canpty" + Guid.NewGuid().ToString("N"));

        public string Device { get { return Path.Combine(folder, "device"); } }
        public string Port { get { return Path.Combine(folder, "port"); } }

        public SerialPair()
        {
            Directory.CreateDirectory(folder);
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + Device + " pty,raw,echo=0,link=" + Port) { UseShellExecute = false });
            for (int i = 0; i < 100 && !(File.Exists(Device) && File.Exists(Port)); i++)
                Thread.Sleep(20);
        }

        public void Dispose()
        {
            if (!socat.HasExited)
                socat.Kill();
            socat.WaitForExit();
            Directory.Delete(folder, true);
        }
    }
}
