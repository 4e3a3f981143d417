using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using OltCommunicationLib;
using Utilities;

namespace PcHostGui.Templates.Tests
{
    /// <summary>
    /// Runs stubs/OltStandIn (copied beside the tests) on a free port of 127.0.0.1 and gives an
    /// OltConnection set up (not yet connected) to reach it.
    /// </summary>
    public sealed class StandInOlt : IDisposable
    {
        private readonly Process process;

        public OltConnection Connection { get; private set; }

        public StandInOlt()
        {
            int oltPort = FreePort(), hostPort = FreePort();
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OltStandIn.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            var info = new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + oltPort)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                CreateNoWindow = true
            };
            var listening = new ManualResetEventSlim();
            process = new Process { StartInfo = info };
            process.OutputDataReceived += (s, e) =>
            {
                if (e.Data != null && e.Data.Contains("listening"))
                    listening.Set();
            };
            process.Start();
            process.BeginOutputReadLine();
            if (!listening.Wait(TimeSpan.FromSeconds(90)))
                throw new InvalidOperationException("OLT stand-in did not start");

            Connection = new OltConnection();
            Connection.ConnectionInfo = new NamedConnectionInfo(
                new ConnectionInfo(new IpAddress("127.0.0.1"), hostPort, new IpAddress("127.0.0.1"), oltPort), "stand-in");
        }

        private static int FreePort()
        {
            using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                return ((IPEndPoint)probe.Client.LocalEndPoint).Port;
        }

        public void Dispose()
        {
            Connection.Dispose();
            if (!process.HasExited)
                process.Kill();
            process.Dispose();
        }
    }
}
