using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using OltCommunicationLib;
using Utilities;

namespace tkPersEditor.Tests
{
    /// <summary>
    /// Runs stubs/OltStandIn (copied beside the tests) on a free port of 127.0.0.1 and gives a
    /// connected OltCommunication to it (ONUs from its OltStandIn.ini, e.g. 02:00:00:00:20:00).
    /// </summary>
    internal sealed class StandInOlt : IDisposable
    {
        private readonly Process process;

        public OltCommunication Comm { get; private set; }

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

            Comm = new OltCommunication(new ConnectionInfo(new IpAddress("127.0.0.1"), hostPort, new IpAddress("127.0.0.1"), oltPort));
            Comm.Connect();
        }

        private static int FreePort()
        {
            using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                return ((IPEndPoint)probe.Client.LocalEndPoint).Port;
        }

        public void Dispose()
        {
            Comm.Disconnect();
            if (!process.HasExited)
                process.Kill();
            process.Dispose();
        }
    }
}
