using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Ixnedex.Host.Messages.Tip;
using OltCommunicationLib;
using PlaybackEditor;
using Utilities;
using Xunit;

namespace PlaybackEditor.Tests
{
    public class PlaybackTests
    {
        static int FreeUdpPort()
        {
            using (var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                return ((IPEndPoint)udp.Client.LocalEndPoint).Port;
        }

        /// <summary>
        /// Starts the OLT stand-in on the given port and waits until it listens.
        /// </summary>
        static Process StartOlt(int port)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OltStandIn.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            var info = new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + port)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            Process olt = Process.Start(info);
            Assert.StartsWith("OLT stand-in listening", olt.StandardOutput.ReadLine());
            return olt;
        }

        static void WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 200 && !condition(); i++)
                Thread.Sleep(50);
        }

        /// <summary>
        /// Runs the test against a started OLT stand-in, connected on free ports of 127.0.0.1.
        /// </summary>
        static void WithOlt(Action<OltCommunication> test)
        {
            int oltPort = FreeUdpPort();
            Process olt = StartOlt(oltPort);
            var localhost = new IpAddress("127.0.0.1");
            var comm = new OltCommunication(new ConnectionInfo(localhost, FreeUdpPort(), localhost, oltPort));
            try
            {
                comm.Connect();
                test(comm);
            }
            finally
            {
                comm.Disconnect();
                olt.Kill();
                olt.WaitForExit();
            }
        }

        /// <summary>
        /// A list of two GetOltInformation requests with the answers the OLT gives now, the first
        /// answer altered when alterFirst, else the second one.
        /// </summary>
        static MessageRecordList RecordList(OltCommunication comm, bool alterFirst)
        {
            byte[] request1 = MessagePacker.PackRequest(new GetOltInformationRequest(), 11);
            byte[] request2 = MessagePacker.PackRequest(new GetOltInformationRequest(), 12);
            byte[] answer1 = comm.SendRaw(request1, 5000).ReceivedBytes;
            byte[] answer2 = comm.SendRaw(request2, 5000).ReceivedBytes;
            byte[] altered = alterFirst ? answer1 : answer2;
            altered[altered.Length - 1] ^= 0xFF;

            return new MessageRecordList(new[]
            {
                new MessageRecord(0m, request1, true),
                new MessageRecord(3m, answer1, false),
                new MessageRecord(10m, request2, true),
                new MessageRecord(12m, answer2, false),
                new MessageRecord(20m, MessagePacker.PackRequest(new ResetOltMessage(), 13), true, true),
            });
        }

        [Fact]
        public void PlaybackReportsEachResponseMatchedOrNot()
        {
            WithOlt(comm =>
            {
                var list = RecordList(comm, false);
                var playback = new MessagePlayback { OltComm = comm, TimesToRun = 1 };
                playback.CompileMessages(list, false);
                Assert.Equal(2, playback.Steps.Count);
                playback.Run();
                WaitFor(() => !playback.IsRunning);

                Assert.Equal(PlaybackStatus.Completed, playback.Status);
                var results = playback.GetResults();
                Assert.Equal(new[] { MessagePlayback.Outcome.Matched, MessagePlayback.Outcome.Mismatched }, results.Select(r => r.Outcome).ToArray());
                Assert.Equal(new[] { 1, 2 }, results.Select(r => r.MessageNumber).ToArray());
                Assert.Equal(list[1].Bytes, results[0].Response.Bytes);
            });
        }

        [Fact]
        public void PauseOnErrorHoldsThePlaybackUntilStopped()
        {
            WithOlt(comm =>
            {
                var playback = new MessagePlayback { OltComm = comm, TimesToRun = 3, PauseOnError = true };
                playback.CompileMessages(RecordList(comm, true), true);
                playback.Run();
                WaitFor(() => playback.Status == PlaybackStatus.Paused);

                Assert.True(playback.IsRunning);
                Assert.Equal(MessagePlayback.Outcome.Mismatched, playback.GetResults().Single().Outcome);

                playback.Stop();
                WaitFor(() => !playback.IsRunning);
                Assert.Equal(PlaybackStatus.Stopped, playback.Status);
                Assert.Single(playback.GetResults());
            });
        }

        [Fact]
        public void PlaybackWindowKeepsPauseAndStopInsideTheirPanel()
        {
            using (var form = new FormSimulationOutput(new MessagePlayback(), null))
            {
                form.Show();
                Panel bottom = form.Controls.OfType<Panel>().Single();
                Assert.Equal(2, bottom.Controls.OfType<Button>().Count(b => b.Left >= 0 && b.Right <= bottom.ClientSize.Width));
            }
        }
    }
}
