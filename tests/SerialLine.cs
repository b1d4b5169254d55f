using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Tests
{
    /// <summary>
    /// A socat pty named like a serial port whose far end runs a stand-in (stubs/serial-line.sh).
    /// </summary>
    sealed class SerialLine : IDisposable
    {
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
        private readonly Process socat;
        public readonly string Port;

        public SerialLine(string port, string standInArgs)
        {
            Port = port;
            socat = Process.Start(new ProcessStartInfo("sh", Root + "/stubs/serial-line.sh " + port + " " + standInArgs) { UseShellExecute = false });
            for (int i = 0; i < 100 && !File.Exists(port); i++) Thread.Sleep(50);
            // The stand-in's own start under mono follows the link.
            Thread.Sleep(500);
        }

        public void Dispose()
        {
            // SIGTERM, so socat removes its link before it ends.
            if (!socat.HasExited) Process.Start("kill", socat.Id.ToString()).WaitForExit();
            socat.WaitForExit();
        }
    }
}
