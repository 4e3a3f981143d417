using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Linq;
using OltCommunicationLib;
using Utilities;

namespace OpticalMonitoringChartPlugin.Tests
{
    /// <summary>
    /// Runs stubs/OltStandIn (copied beside the tests) on a free port of 127.0.0.1, with a host
    /// connection to it, and keeps what it prints (one line per request it answers).
    /// </summary>
    public sealed class StandInOlt : IDisposable
    {
        private readonly Process process;
        private readonly List<string> lines = new List<string>();
        public OltCommunication Comm { get; private set; }
        public int OltPort { get; private set; }

        public StandInOlt()
        {
            int oltPort = OltPort = FreePort(), hostPort = FreePort();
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
                if (e.Data == null)
                    return;
                lock (lines)
                    lines.Add(e.Data);
                if (e.Data.Contains("listening"))
                    listening.Set();
            };
            process.Start();
            process.BeginOutputReadLine();
            if (!listening.Wait(TimeSpan.FromSeconds(90)))
                throw new InvalidOperationException("OLT stand-in did not start");

            Comm = new OltCommunication(new ConnectionInfo(new IpAddress("127.0.0.1"), hostPort, new IpAddress("127.0.0.1"), oltPort));
            Comm.Connect();
        }

        /// <summary>The lines the stand-in printed so far.</summary>
        public List<string> Lines
        {
            get { lock (lines) return lines.ToList(); }
        }

        /// <summary>Another host end (its own port) for a connection to the stand-in.</summary>
        public ConnectionInfo NewConnectionInfo()
        {
            return new ConnectionInfo(new IpAddress("127.0.0.1"), FreePort(), new IpAddress("127.0.0.1"), OltPort);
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
