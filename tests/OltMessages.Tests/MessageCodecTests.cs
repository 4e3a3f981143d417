using System.IO;
using System.Linq;
using OltCommunicationLib;
using Utilities;
using Xunit;

namespace OltMessagesTests
{
    public class MessageCodecTests
    {
        private static byte[] Part(ushort seq, ReturnCodes rc, params byte[] body)
        {
            var header = new MessageHeader { MessageID = 0x0042, CorrelationTag = 9, MessageLength = (ushort)(body.Length + 4), ReturnCode = rc, SequenceNumber = seq };
            var ms = new MemoryStream();
            header.Pack(ms);
            ms.Write(body, 0, body.Length);
            return ms.ToArray();
        }

        [Fact]
        public void PackRequest_WritesIdTagAndLengthBeforeThePayload()
        {
            byte[] bytes = MessagePacker.PackRequest(new EchoRequest { Value = 0x0102 }, 0x0A0B);

            Assert.Equal(new byte[] { 0x00, 0x42, 0x0A, 0x0B, 0x00, 0x02, 0x01, 0x02 }, bytes);
        }

        [Fact]
        public void MessageCorrelator_JoinsMultiPartRepliesInSequenceOrder()
        {
            var correlator = new MessageCorrelator(9);
            byte[][] parts = { Part(0, ReturnCodes.MultiPart, 1, 2), Part(1, ReturnCodes.MultiPart, 3), Part(2, ReturnCodes.MultiPartLast, 4) };

            foreach (int i in new[] { 2, 0 })
                correlator.RegisterReceived(MessageHeader.UnpackRx(parts[i]), parts[i]);
            Assert.Equal(MessageCorellatorState.CollectingMultiPart, correlator.State);

            correlator.RegisterReceived(MessageHeader.UnpackRx(parts[1]), parts[1]);

            Assert.Equal(MessageCorellatorState.Complete, correlator.State);
            Assert.Equal(parts[2].Take(10).Concat(new byte[] { 1, 2, 3, 4 }).ToArray(), correlator.GetFullBytes());
        }

        [Fact]
        public void HostIfDestination_SetPacksTheDomainBeforeTheLinkCountAndItsLinks()
        {
            var msg = new OltMessages.HostIfDestination { destId = new DestinationId(0x0102), domainId = new DomainId(0x0304) };
            OltMessages.ICanGetSetLengthHelper.SetLength(msg, "linkCount", 1);
            msg.SetToSetMessage();

            byte[] body = msg.Pack(1).Skip(6).ToArray();

            Assert.Single(msg.links);
            Assert.Equal(new byte[] { 0x01, 0x02, 0x03, 0x04, 0x01 }, body.Take(5).ToArray());
        }

        [Fact]
        public void OnuIgmpSnoopingParameters_SetPacksThePortsDirectlyAfterTheirCount()
        {
            var msg = new OltMessages.HostIfOnuIgmpSnoopingParameters { robustnessCount = 2, lastMemberQueryCount = 3, numberOfPorts = 1,
                ports = new[] { new OltMessages.IgmpSnoopingPortConfig(4, 0) }, grpForward = (OltMessages.OnuForwardingQualifer)2, options = (OltMessages.IgmpSnoopingOptions)1 };
            msg.SetToSetMessage();

            byte[] body = msg.Pack(1).Skip(6).ToArray();

            Assert.Equal(new byte[] { 0x02, 0x03, 0x01, 0x04, 0x00, 0x00, 0x02, 0x01 }, body.Skip(body.Length - 8).ToArray());
        }

        [Fact]
        public void FiltersMessages_DeleteAndGetAreSizedToOneFilterList()
        {
            var onu = new OltMessages.BetterOnuFiltersMessage();
            var olt = new OltMessages.BetterOltFiltersMessage();

            onu.SetToDeleteMessage();
            olt.SetToGetMessage();

            Assert.Equal(1, onu.filterCount);
            Assert.Single(onu.filters);
            Assert.Equal(1, olt.filterCount);
            Assert.Single(olt.filters);
        }

        [Fact]
        public void IgmpHostCopyStatistics_ByDirGivesTheCountersOfThatDirection()
        {
            ushort id = (ushort)OltMessages.MessageIds.GetIgmpFrameCopyStats;
            var reply = new byte[6 + 2 + 4 + 192];
            reply[0] = (byte)(id >> 8); reply[1] = (byte)id; reply[5] = 198;
            reply[11] = 1;
            reply[15] = 7;
            reply[31] = 9;
            var msg = new OltMessages.IgmpHostCopyStatistics();
            msg.SetToGetMessage();

            msg.Unpack(reply);

            Assert.Equal(7u, msg.perVlan[0].generated.ByDir(OltMessages.Directions.Downstream).reportFrames);
            Assert.Equal(9u, msg.perVlan[0].generated.ByDir(OltMessages.Directions.Upstream).reportFrames);
        }
    }
}
