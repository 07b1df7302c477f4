using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

// The test classes run one after another: run side by side, Mono's Windows Forms now and then
// failed to open the X display for the form a test makes.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Clients.Tests
{
    /// <summary>
    /// Starts a fresh stand-in Service1 server (its data as loaded from data.txt) on a free port for
    /// one test class, and stops it afterwards.
    /// </summary>
    public sealed class ServerFixture : IDisposable
    {
        private readonly Process server;
        public readonly string URL;

        public ServerFixture()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "Service1Clients.slnx")))
            {
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            }
            string dll = Path.Combine(root, "stubs", "Service1Server", "bin", "Debug", "net10.0", "Service1Server.dll");
            ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + dll + "\" " + port);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            server = Process.Start(start);
            string line;
            while ((line = server.StandardOutput.ReadLine()) != null && !line.Contains("Now listening"))
            {
            }
            server.StandardOutput.BaseStream.CopyToAsync(Stream.Null);
            URL = "http://127.0.0.1:" + port + "/Service1.asmx";
        }

        public void Dispose()
        {
            server.Kill();
        }
    }
}
