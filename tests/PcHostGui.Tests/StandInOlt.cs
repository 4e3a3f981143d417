using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using OltCommunicationLib;
using Utilities;

namespace PcHostGui.Tests
{
    /// <summary>
    /// Runs stubs/OltStandIn (copied beside the tests) on a free port of 127.0.0.1 and writes the
    /// settings.ini the program reads so that its one connection reaches it.
    /// The stand-in's OltStandIn.ini: OLT 3723 with 2 EPON and 2 NNI ports; ONUs
    /// 02:00:00:00:10:00 (links :10:01, :10:02), :20:00 (link :20:01), :30:00 (link :30:01).
    /// </summary>
    public sealed class StandInOlt : IDisposable
    {
        private readonly Process process;

        public NamedConnectionInfo ConnectionInfo { get; private set; }

        public StandInOlt()
        {
            int oltPort = FreePort(), hostPort = FreePort();
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OltStandIn.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            var info = new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + oltPort)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardInput = true,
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

            ConnectionInfo = new NamedConnectionInfo(
                new ConnectionInfo(new IpAddress("127.0.0.1"), hostPort, new IpAddress("127.0.0.1"), oltPort), "stand-in");
            WriteSettings(ConnectionInfo.ToString());
        }

        /// <summary>
        /// settings.ini (beside the program's libraries) with one enabled connection.
        /// </summary>
        public static void WriteSettings(string connection)
        {
            File.WriteAllText(SettingsPath,
                "[Settings]\r\nINI Version=1\r\n[Connections]\r\nConnections=[" + connection + "]\r\nConnectionsEnabled=[True]\r\n");
        }

        public static string SettingsPath
        {
            get { return Path.Combine(FileFinder.ExecutablePath.DirectoryName, Settings.SettingsFilename); }
        }

        /// <summary>A command line on the stand-in's console, e.g. "alarm LossOfSignal 1 set".</summary>
        public void Command(string line)
        {
            process.StandardInput.WriteLine(line);
            process.StandardInput.Flush();
        }

        private static int FreePort()
        {
            using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                return ((IPEndPoint)probe.Client.LocalEndPoint).Port;
        }

        /// <summary>
        /// Lets the GUI thread work until the condition holds (or the time is up).
        /// </summary>
        public static bool PumpUntil(Func<bool> condition, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public void Dispose()
        {
            if (!process.HasExited)
                process.Kill();
            process.Dispose();
        }
    }
}
