using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Ixnedex.Host.HostLibs;
using Ixnedex.Host.HostLibs.HostExtensions;
using Ixnedex.Host.HostLibs.TftpUpgrade;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;
using Xunit;
using TaggedOltLabel = Ixnedex.Host.Messages.Tip.Structures.TaggedOltLabel;

namespace Ixnedex.Host.HostLibs.Tests
{
    public class TftpUpgradeTests
    {
        private const ushort TftpUpgradePacket = 553, SetTftpSessionParameters = 555, GetTftpSessionStatus = 556, UpgradeDownloadOlt = 11, UpgradeDownloadOnu = 20, TransmitVendorOamPdu = 74;
        private const ushort ProductID = 0x1234;

        private static readonly MacAddress OltMac = new MacAddress("00:0d:b6:00:00:01");

        private static byte[] MakeFile(string path, int length)
        {
            byte[] bytes = Enumerable.Range(0, length).Select(i => (byte)(i * 7)).ToArray();
            File.WriteAllBytes(path, bytes);
            return bytes;
        }

        private static FakeOlt.Reply Packet(ushort sessionID, byte[] frame)
        {
            var rsp = new TftpUpgradePacketResponse { SessionID = sessionID };
            rsp.TftpFrame.AddRange(frame);
            return new FakeOlt.Reply { Payload = rsp.Pack() };
        }

        /// <summary>
        /// A terminal that speaks the parallel TFTP messages: it answers the probe, the session
        /// setup and the status poll, acks WRQ/DATA, and keeps DATA blocks whose number is listed
        /// in dropData unanswered.
        /// </summary>
        private static Func<ushort, byte[], FakeOlt.Reply> ParallelOlt(List<byte[]> dataBlocks, ManualResetEvent dataSeen, params ushort[] dropData)
        {
            return (id, payload) =>
            {
                var reader = new BigEndianBinaryReader(new MemoryStream(payload));
                switch (id)
                {
                    case TftpUpgradePacket:
                        var req = new TftpUpgradePacketRequest();
                        req.Unpack(reader);
                        byte[] frame = req.TftpFrame.ToArray();
                        if (frame.Length == 0 || FakeOlt.Opcode(frame) == 5)
                            return Packet(req.SessionID, new byte[0]);
                        if (FakeOlt.Opcode(frame) == 2)
                            return Packet(req.SessionID, FakeOlt.Ack(0));
                        lock (dataBlocks) dataBlocks.Add(frame);
                        dataSeen.Set();
                        if (dropData.Contains(FakeOlt.Block(frame)))
                            return null;
                        return Packet(req.SessionID, FakeOlt.Ack(FakeOlt.Block(frame)));
                    case SetTftpSessionParameters:
                        var set = new SetTftpSessionParametersRequest();
                        set.Unpack(reader);
                        return new FakeOlt.Reply { Payload = new SetTftpSessionParametersResponse { SessionID = set.SessionID }.Pack() };
                    case GetTftpSessionStatus:
                        var status = new GetTftpSessionStatusResponse { SessionID = reader.ReadUInt16() };
                        status.DeviceStatus.Add(new TftpSessionDeviceStatus(new TaggedOltLabel(OltMac), TftpSessionStatusCode.CompletedSuccess));
                        return new FakeOlt.Reply { Payload = status.Pack() };
                    default:
                        return new FakeOlt.Reply { Code = ReturnCodes.CommandNotSupported };
                }
            };
        }

        [Fact]
        public void MultiTftpUpgrader_SendsFileInBlocksOverParallelSession_AndReportsSuccess()
        {
            string path = Path.GetTempFileName();
            byte[] file = MakeFile(path, 700);
            var dataBlocks = new List<byte[]>();
            using (var olt = new FakeOlt(ParallelOlt(dataBlocks, new ManualResetEvent(false))))
            {
                OltCommunication comm = olt.Connect();
                var device = new TftpDevice(TftpDeviceType.Olt, OltMac, ProductID);
                var multi = new MultiTftpUpgrader(512);
                var done = new ManualResetEvent(false);
                multi.AllCompleted += (s, e) => done.Set();
                multi.AddNetwork(comm, new[] { device });
                multi.SetFirmwareFile(ProductID, new FileInfo(path));

                multi.Upgrade();

                Assert.True(done.WaitOne(20000));
                ITftpUpgrader upgrader = multi[comm];
                Assert.IsType<TftpParallelUpgrader>(upgrader);
                Assert.Equal((ushort)0, upgrader.GetSessionForDevice(device));
                Assert.Equal(TftpSessionStatus.Successful, upgrader.GetSessionStatus(0));
                Assert.False(multi.IsRunning);

                // The session opens with a TFTP error packet, is set up for the OLT's MAC, then
                // writes "app" in octet mode in blocks of 512 + 188 bytes.
                List<byte[]> packets = olt.Payloads(TftpUpgradePacket);
                Assert.Equal(2, packets[0].Length);
                Assert.Equal(new byte[] { 0, 0, 0, 5, 0, 0, 0 }, packets[1]);
                var setup = new SetTftpSessionParametersRequest();
                setup.Unpack(new BigEndianBinaryReader(new MemoryStream(olt.Payloads(SetTftpSessionParameters).Single())));
                Assert.IsType<TftpSessionOptionsIxnedexOlt>(setup.Options);
                Assert.Equal(OltMac, ((TaggedOltLabel)setup.Devices.Single()).Label);
                Assert.Equal(new byte[] { 0, 0, 0, 2 }.Concat(Encoding.ASCII.GetBytes("app\0octet\0")).ToArray(), packets[2]);
                Assert.Equal(new ushort[] { 1, 2 }, dataBlocks.Select(FakeOlt.Block).ToArray());
                Assert.Equal(file, dataBlocks.SelectMany(d => d.Skip(4)).ToArray());

                upgrader.UpdateAllDeviceStatus();
                Assert.Equal(TftpDeviceStatus.CompletedSuccess, upgrader.GetDeviceStatus(device));
                comm.Disconnect();
            }
            File.Delete(path);
        }

        [Theory]
        [InlineData(1024, new ushort[] { 1, 2, 3 })]
        [InlineData(0, new ushort[] { 1 })]
        public void MultiTftpUpgrader_FileEndingOnABlockBoundary_EndsWithAnEmptyBlock(int length, ushort[] blocks)
        {
            string path = Path.GetTempFileName();
            byte[] file = MakeFile(path, length);
            var dataBlocks = new List<byte[]>();
            using (var olt = new FakeOlt(ParallelOlt(dataBlocks, new ManualResetEvent(false))))
            {
                OltCommunication comm = olt.Connect();
                var device = new TftpDevice(TftpDeviceType.Olt, OltMac, ProductID);
                var multi = new MultiTftpUpgrader(512);
                var done = new ManualResetEvent(false);
                multi.AllCompleted += (s, e) => done.Set();
                multi.AddNetwork(comm, new[] { device });
                multi.SetFirmwareFile(ProductID, new FileInfo(path));

                multi.Upgrade();

                Assert.True(done.WaitOne(20000));
                Assert.Equal(TftpSessionStatus.Successful, multi[comm].GetSessionStatus(0));
                Assert.Equal(blocks, dataBlocks.Select(FakeOlt.Block).ToArray());
                Assert.Equal(4, dataBlocks.Last().Length);
                Assert.Equal(file, dataBlocks.SelectMany(d => d.Skip(4)).ToArray());
                comm.Disconnect();
            }
            File.Delete(path);
        }

        [Fact]
        public void MultiTftpUpgrader_Abort_StopsTransferAndMarksDeviceAborted()
        {
            string path = Path.GetTempFileName();
            MakeFile(path, 2000);
            var dataBlocks = new List<byte[]>();
            var dataSeen = new ManualResetEvent(false);
            using (var olt = new FakeOlt(ParallelOlt(dataBlocks, dataSeen, 2)))
            {
                OltCommunication comm = olt.Connect();
                var device = new TftpDevice(TftpDeviceType.Olt, OltMac, ProductID);
                var multi = new MultiTftpUpgrader(512);
                multi.AddNetwork(comm, new[] { device });
                multi.SetFirmwareFile(ProductID, new FileInfo(path));
                ITftpUpgrader upgrader = multi[comm];
                var aborted = new ManualResetEvent(false);
                upgrader.Aborted += (s, e) => aborted.Set();
                bool completed = false;
                multi.AllCompleted += (s, e) => completed = true;

                multi.Upgrade();
                // Block 2 is never acked, so the session waits on it until aborted.
                SpinWait.SpinUntil(() => { lock (dataBlocks) return dataBlocks.Count == 2; }, 20000);
                multi.Abort();

                Assert.True(aborted.WaitOne(5000));
                Assert.False(upgrader.IsRunning);
                Assert.Equal(TftpSessionStatus.Failed, upgrader.GetSessionStatus(0));
                Assert.Equal(TftpDeviceStatus.ErrorInTransferAborted, upgrader.GetDeviceStatus(device));
                Thread.Sleep(700);
                Assert.Equal(2, dataBlocks.Count);
                Assert.False(completed);
                comm.Disconnect();
            }
            File.Delete(path);
        }

        [Fact]
        public void MultiTftpUpgrader_TerminalWithoutParallelTftp_UsesLegacyUpgradeMessages()
        {
            string path = Path.GetTempFileName();
            byte[] file = MakeFile(path, 100);
            var frames = new List<byte[]>();
            using (var olt = new FakeOlt((id, payload) =>
            {
                if (id == TftpUpgradePacket)
                    return new FakeOlt.Reply { Code = ReturnCodes.IdUnknown };
                frames.Add(payload);
                return new FakeOlt.Reply { Payload = FakeOlt.Ack(FakeOlt.Opcode(payload) == 2 ? (ushort)0 : FakeOlt.Block(payload)) };
            }))
            {
                OltCommunication comm = olt.Connect();
                var multi = new MultiTftpUpgrader(512);
                var done = new ManualResetEvent(false);
                multi.AllCompleted += (s, e) => done.Set();
                multi.AddNetwork(comm, new[] { new TftpDevice(TftpDeviceType.Olt, OltMac, ProductID) });
                multi.SetFirmwareFile(ProductID, new FileInfo(path));

                multi.Upgrade();

                Assert.True(done.WaitOne(20000));
                Assert.IsType<TftpLegacyUpgrader>(multi[comm]);
                Assert.Equal(TftpSessionStatus.Successful, multi[comm].GetSessionStatus(0));
                Assert.Equal(2, olt.Payloads(UpgradeDownloadOlt).Count);
                Assert.Equal(file, frames[1].Skip(4).ToArray());
                comm.Disconnect();
            }
            File.Delete(path);
        }

        [Fact]
        public void TftpSimpleRunner_Download_ReadsFileBlockByBlock()
        {
            byte[] file = Enumerable.Range(0, 612).Select(i => (byte)i).ToArray();
            using (var olt = new FakeOlt((id, frame) =>
            {
                if (id != UpgradeDownloadOlt)
                    return new FakeOlt.Reply { Code = ReturnCodes.CommandNotSupported };
                // RRQ -> DATA 1; ACK n -> DATA n+1; after the short last block, an empty frame.
                ushort next = FakeOlt.Opcode(frame) == 1 ? (ushort)1 : (ushort)(FakeOlt.Block(frame) + 1);
                byte[] chunk = file.Skip((next - 1) * 512).Take(512).ToArray();
                return new FakeOlt.Reply { Payload = next > 2 ? new byte[0] : FakeOlt.Data(next, chunk) };
            }))
            {
                OltCommunication comm = olt.Connect();
                var runner = new TftpSimpleRunner(comm, "personality");

                byte[] read = runner.Download();

                Assert.Equal(file, read);
                List<byte[]> sent = olt.Payloads(UpgradeDownloadOlt);
                Assert.Equal(new byte[] { 0, 1 }.Concat(Encoding.ASCII.GetBytes("personality\0octet\0")).ToArray(), sent[0]);
                Assert.Equal(new[] { FakeOlt.Ack(1), FakeOlt.Ack(2) }, sent.Skip(1).ToArray());
                comm.Disconnect();
            }
        }

        /// <summary>Vendor OAM file frame: Tek OUI, op 0x0b (data), sequence, size, data.</summary>
        private static byte[] OamFileData(ushort seq, IEnumerable<byte> data)
        {
            byte[] d = data.ToArray();
            return new byte[] { 0x00, 0x0d, 0xb6, 0x0b, (byte)(seq >> 8), (byte)seq, (byte)(d.Length >> 8), (byte)d.Length }.Concat(d).ToArray();
        }

        [Fact]
        public void TftpSimpleRunner_OnuRefusingTftpRead_FallsBackToVendorOamPersonalityRead()
        {
            var onu = new MacAddress("00:0d:b6:00:00:02");
            byte[] tkf = { 0x12, 0x34, 0, 1, 0, 0, 0, 0, 0, 0, 0, 50, 3, 0, 0, 0 };
            byte[] pers = Enumerable.Range(100, 50).Select(i => (byte)i).ToArray();
            var oam = new List<byte[]>();
            using (var olt = new FakeOlt((id, payload) =>
            {
                // Both messages carry the ONU MAC first; the reply echoes it.
                byte[] body = payload.Skip(6).ToArray();
                byte[] answer;
                if (id == UpgradeDownloadOnu)
                    answer = new byte[] { 0, 5, 0, 1 };
                else if (id == TransmitVendorOamPdu)
                {
                    oam.Add(body);
                    // Read request (op 0x09) -> block 0 with the file header; ack (0x0c) -> block 1.
                    answer = body[3] == 0x09 ? OamFileData(0, tkf.Concat(pers.Take(30))) : OamFileData(1, pers.Skip(30));
                }
                else
                    return new FakeOlt.Reply { Code = ReturnCodes.CommandNotSupported };
                return new FakeOlt.Reply { Payload = payload.Take(6).Concat(answer).ToArray() };
            }))
            {
                OltCommunication comm = olt.Connect();

                byte[] read = new TftpSimpleRunner(comm, "personality", onu).Download();

                Assert.Equal(tkf.Concat(pers).ToArray(), read);
                Assert.Equal(3, olt.Payloads(UpgradeDownloadOnu).Count);
                Assert.Equal(new byte[] { 0x00, 0x0d, 0xb6, 0x09, 0x02 }, oam[0]);
                Assert.Equal(new byte[] { 0x00, 0x0d, 0xb6, 0x0c, 0, 0 }, oam[1]);
                Assert.Equal(2, oam.Count);
                comm.Disconnect();
            }
        }

        [Fact]
        public void DomainSelectorValue_StackedVids_WildcardSetAbbreviateAndIncrement()
        {
            var sel = new DomainSelectorValue(0, 0);

            sel.SetStackedVid(DomainSelectorVidType.Cvid1, null);
            sel.SetStackedVid(DomainSelectorVidType.Cvid0, 100);

            Assert.Equal(12, sel.RightMask);
            Assert.Equal((ulong)100 << 12, sel.Value);
            Assert.Equal("0-0-100-XXX", sel.GetFullName());
            Assert.Equal("100", sel.GetAbbreviatedName());
            sel.Increment();
            Assert.Equal((ushort?)101, sel.GetStackedVid(DomainSelectorVidType.Cvid0));
            sel.SetStackedVid(DomainSelectorVidType.Svid0, 5);
            Assert.Equal("5-0-101-XXX", sel.GetAbbreviatedName());
        }

        [Fact]
        public void ClassifClause_GetOperator_ReadsTheClauseOperator()
        {
            var clause = new TelbezoOnuClassifClauseSourcePort(8080, TelbezoOnuClassifOperator.Gteq);

            Assert.Equal(TelbezoOnuClassifOperator.Gteq, clause.GetOperator());
        }
    }
}
