using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Persistent;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;
using Xunit;

namespace Ixnedex.Host.Messages.Tests
{
    public class TipMessageTests : IDisposable
    {
        private static readonly MacAddress OltMac = new MacAddress(0x000DB6010203L);
        private static readonly PortLabel Port = new PortLabel(OltMac, 1);

        private readonly UdpClient olt = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
        private readonly OltCommunication comm;

        public TipMessageTests()
        {
            int hostPort;
            using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                hostPort = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
            int oltPort = ((IPEndPoint)olt.Client.LocalEndPoint).Port;
            comm = new OltCommunication(new ConnectionInfo(new IpAddress("127.0.0.1"), hostPort, new IpAddress("127.0.0.1"), oltPort));
            comm.Connect();
        }

        public void Dispose()
        {
            comm.Disconnect();
            olt.Close();
        }

        /// <summary>The test plays the OLT: it takes one request and answers with the given payload.</summary>
        private Task<byte[]> Answer(ushort messageId, byte[] payload)
        {
            return Task.Run(() =>
            {
                IPEndPoint from = null;
                byte[] request = olt.Receive(ref from);
                int len = payload.Length + 2;
                byte[] reply = new byte[] { (byte)(messageId >> 8), (byte)messageId, request[2], request[3], (byte)(len >> 8), (byte)len, 0, 0 }
                    .Concat(payload).ToArray();
                olt.Send(reply, reply.Length, from);
                return request;
            });
        }

        [Fact]
        public void MessageSet_MapsAnIdToItsRequestAndResponseTypes()
        {
            var management = new MessageManagement(new MessageSet());

            IMessageDescriptor add = management.GetMessageDescriptor(0x0127);
            Assert.Equal(typeof(AddAllowedLinkRequest), add.RequestType);
            Assert.Equal(typeof(AddAllowedLinkResponse), add.ResponseType);
            Assert.Equal("Add Allowed Link", management.GetMessageName(0x0127));
        }

        [Fact]
        public void MessageSet_EachIdIsRegisteredOnce_AndMatchesTheIdOfItsRequestAndResponse()
        {
            var descriptors = new MessageSet().GetMessages().ToList();

            Assert.Equal(descriptors.Count, descriptors.Select(d => d.MessageID).Distinct().Count());
            foreach (IMessageDescriptor d in descriptors)
                foreach (Type t in new[] { d.RequestType, d.ResponseType }.Where(t => t != null))
                    Assert.True(((IMessagePart)Activator.CreateInstance(t)).MessageID == d.MessageID, d.ShortName + " " + t.Name);
        }

        [Fact]
        public void RequestWithLabelAndList_PacksPortLabelThenEachMac()
        {
            var request = new AddAllowedLinkRequest(Port, new MacAddress(0x001122334455L), new MacAddress(0x0A0B0C0D0E0FL));

            byte[] bytes = request.Pack();

            Assert.Equal(new byte[]
            {
                0x00, 0x0D, 0xB6, 0x01, 0x02, 0x03, 0x00, 0x01,
                0x00, 0x11, 0x22, 0x33, 0x44, 0x55,
                0x0A, 0x0B, 0x0C, 0x0D, 0x0E, 0x0F,
            }, bytes);
            Assert.Equal(request.GetByteLength(), bytes.Length);
        }

        [Fact]
        public void Option82RequestWithMoreDataThanItsCountByteHolds_IsNotPacked()
        {
            var request = new SetIpv4DhcpOption82DataForDestinationRequest(7, new byte[300]);

            Assert.Throws<OverflowException>(() => request.Pack());
        }

        [Fact]
        public void UtilsWithTwoLists_UnpackTheBytesTheyPackIntoBothLists()
        {
            var oamSets = new GetOamExtensionSetSupportUtil { Target = new TaggedOltPathLabel(0x0102) };
            oamSets.RequestOamSets.Add(new OamExtensionSetInfoTrimmed(OamExtensionSetType.Telbezo, 2));
            oamSets.OamSets.Add(new OamExtensionSetInfo { Type = OamExtensionSetType.Telbezo, Length = 2, Version = 3, State = OamExtensionSetState.Enabled });
            var stats = new GetStatisticsUtil { Target = new TaggedOltPathLabel(0x0102) };
            stats.RequestStatIDs.Add(new StatId(new StatElemNniRx(), StatFlags.None));
            stats.ResultStats.Add(new StatisticValue(new StatId(new StatElemNniRx(), StatFlags.None), 42));
            var multi = new TestMultiResponseUtil();
            multi.ResponseLengths.Add(64);
            multi.RecData.Add(0xAA);
            var labels = new TestTaggedLabelsUtil { MismatchedLabelType = 2 };
            labels.Output.Add(0x11);
            labels.OltResponse.Add(0x22);

            var oamSetsCopy = new GetOamExtensionSetSupportUtil();
            oamSetsCopy.Unpack(oamSets.Pack());
            var statsCopy = new GetStatisticsUtil();
            statsCopy.Unpack(stats.Pack());
            var multiCopy = new TestMultiResponseUtil();
            multiCopy.Unpack(multi.Pack());
            var labelsCopy = new TestTaggedLabelsUtil();
            labelsCopy.Unpack(labels.Pack());

            Assert.True(oamSets.Equals(oamSetsCopy));
            Assert.True(stats.Equals(statsCopy));
            Assert.True(multi.Equals(multiCopy));
            Assert.True(labels.Equals(labelsCopy));
        }

        [Fact]
        public void FixedClassifierStructures_PackTheClassifierTheyAreBuiltFor()
        {
            Assert.Equal(new byte[] { 0x0A, 0x01, 0x02 }, new TaggedOltPathLabel(0x0102).Pack());       // tag, path ID
            Assert.Equal(new byte[] { 0x06 }, new TaggedOltQueueLabel().Pack().Take(1));
            Assert.Equal(new byte[] { 0x00, 0x0E }, new StatElemNniRx().Pack().Take(2));                // group
            Assert.Equal(new byte[] { 0x18 }, new OltRuleActionCaptureToHostPostMod().Pack().Take(1));  // command
            Assert.Equal(new byte[] { 0x02, 0x00, 0x05 }, new OltRuleFieldOperandValueVlan0Vid(5).Pack()); // operand, VID
            Assert.Equal(new byte[] { 0x01 }, new TelbezoOnuClassifClauseSa().Pack().Take(1));          // field
            Assert.Equal(new byte[] { 0x09 }, new TelbezoOnuClassifClauseIpPrec().Pack().Take(1));
            Assert.Equal(new byte[] { 0x0E }, new TelbezoOnuClassifClauseDstIpv6().Pack().Take(1));
        }

        [Fact]
        public async Task TrySend_ReturnsTheResponseDecodedFromTheOltsReply()
        {
            Task<byte[]> olt = Answer(293, new byte[]
            {
                0x00, 0x0D, 0xB6, 0x01, 0x02, 0x03, 0x00, 0x01,
                0x00, 0x11, 0x22, 0x33, 0x44, 0x55,
            });

            GetAllowedLinksRequest.SendResult result = new GetAllowedLinksRequest(Port).TrySend(comm, 3000);

            Assert.True(result.IsSuccess);
            Assert.Equal(Port, result.Response.EponPort);
            Assert.Equal(new MacAddress(0x001122334455L), result.Response.LinkMacs.Single());
            byte[] sent = await olt;
            Assert.Equal(new byte[] { 0x01, 0x25 }, sent.Take(2).ToArray());
            Assert.Equal(new byte[] { 0x00, 0x0D, 0xB6, 0x01, 0x02, 0x03, 0x00, 0x01 }, sent.Skip(6).ToArray());
        }

        [Fact]
        public void TrySend_ReplyForAnotherPort_ThrowsIdFieldMismatch()
        {
            Answer(293, new byte[] { 0x00, 0x0D, 0xB6, 0x01, 0x02, 0x03, 0x00, 0x02 });

            Assert.Throws<IDFieldMismatchException>(() => new GetAllowedLinksRequest(Port).TrySend(comm, 3000));
        }

        [Fact]
        public void UnknownLabelAndExtension_UnpackedThenCloned_KeepTheirClassifier_AndPackAlike()
        {
            // A tag byte, an extension value, an alarm type, an info type and a session type that no branch knows
            // all unpack into their Unknown types.
            TaggedLabelBase label = TaggedLabelBase.StaticUnpack(new BigEndianBinaryReader(new MemoryStream(new byte[] { 0x20 })));
            LegacyOnuInfoExtension extension = LegacyOnuInfoExtension.StaticUnpack(new BigEndianBinaryReader(new MemoryStream(new byte[] { 0x00, 0x05 })));
            StatisticAlarmInfoBase alarm = StatisticAlarmInfoBase.StaticUnpack(new BigEndianBinaryReader(new MemoryStream(new byte[] { 0x09, 0x02, 0x33, 0x44 })));
            StatisticAlarmAdditionalInfoBase info = StatisticAlarmAdditionalInfoBase.StaticUnpack(new BigEndianBinaryReader(new MemoryStream(new byte[] { 0x07, 0x00 })));
            TftpSessionOptionsBase options = TftpSessionOptionsBase.StaticUnpack(new BigEndianBinaryReader(new MemoryStream(new byte[] { 0x7F })));

            var labelCopy = (TaggedLabelBase)label.Clone();
            var extensionCopy = (LegacyOnuInfoExtension)extension.Clone();
            var alarmCopy = (StatisticAlarmInfoBase)alarm.Clone();
            var infoCopy = (StatisticAlarmAdditionalInfoBase)info.Clone();
            var optionsCopy = (TftpSessionOptionsBase)options.Clone();

            Assert.IsType<TaggedLabelUnknown>(label);
            Assert.True(label.Equals(labelCopy));
            Assert.Equal(new byte[] { 0x20 }, labelCopy.Pack());
            Assert.IsType<OnuInfoExtensionUnknown>(extension);
            Assert.True(extension.Equals(extensionCopy));
            Assert.Equal(new byte[] { 0x00, 0x05 }, extensionCopy.Pack());
            Assert.IsType<StatisticAlarmInfoUnknown>(alarm);
            Assert.True(alarm.Equals(alarmCopy));
            Assert.Equal(alarm.Pack(), alarmCopy.Pack());
            Assert.IsType<StatisticAlarmAdditionalInfoUnknown>(info);
            Assert.True(info.Equals(infoCopy));
            Assert.Equal(new byte[] { 0x07, 0x00 }, infoCopy.Pack());
            Assert.IsType<TftpSessionOptionsUnknown>(options);
            Assert.True(options.Equals(optionsCopy));
            Assert.Equal(new byte[] { 0x7F }, optionsCopy.Pack());
        }

        [Fact]
        public void RecordsWithUnparsedBodies_PackAndCloneToTheBytesTheyWereUnpackedFrom()
        {
            Func<byte[], BinaryReader> read = b => new BigEndianBinaryReader(new MemoryStream(b));
            byte[] unknownTlv = { 0x12, 0x34, 0x56, 0x00, 0x03, 0xAA, 0xBB, 0xCC };   // OUI, length 3, body
            byte[] velbenexTlv = { 0x00, 0xD0, 0xCB, 0x00, 0x02, 0x01, 0x02 };
            byte[] unknownAction = { 0xF0, 0x02, 0x11, 0x22 };                      // command, length 2, body
            byte[] nonStatAlarm = { 0x11, 0x01, 0x05, 0x02, 0x33, 0x44 };           // LossOfSignal, on, count 5, length 2, body

            OnuInfoTlv tlv = OnuInfoTlv.StaticUnpack(read(unknownTlv));
            OnuInfoTlv velbenex = OnuInfoTlv.StaticUnpack(read(velbenexTlv));
            LegacyOnuInfoTlv legacy = LegacyOnuInfoTlv.StaticUnpack(read(unknownTlv));
            OltRuleAction action = OltRuleAction.StaticUnpack(read(unknownAction));
            AlarmInfoBase alarm = AlarmInfoBase.StaticUnpack(read(nonStatAlarm));

            Assert.IsType<OnuInfoTlvUnknown>(tlv);
            Assert.IsType<OnuInfoTlvVelbenex>(velbenex);
            Assert.IsType<LegacyOnuInfoTlvUnknown>(legacy);
            Assert.IsType<OltRuleActionUnknown>(action);
            Assert.IsType<AlarmInfoNonStat>(alarm);
            Assert.Equal(unknownTlv, tlv.Pack());
            Assert.Equal(unknownTlv, ((OnuInfoTlv)tlv.Clone()).Pack());
            Assert.Equal(velbenexTlv, velbenex.Pack());
            Assert.Equal(velbenexTlv, ((OnuInfoTlv)velbenex.Clone()).Pack());
            Assert.Equal(unknownTlv, legacy.Pack());
            Assert.Equal(unknownTlv, ((LegacyOnuInfoTlv)legacy.Clone()).Pack());
            Assert.Equal(unknownAction, action.Pack());
            Assert.Equal(unknownAction, ((OltRuleAction)action.Clone()).Pack());
            Assert.Equal(nonStatAlarm, alarm.Pack());
            Assert.Equal(nonStatAlarm, ((AlarmInfoBase)alarm.Clone()).Pack());
        }

        [Fact]
        public void IgmpSnoopingSetAndGet_ConvertWithTheSameOptionalFieldsPresent()
        {
            var set = new SetOnuIgmpSnoopingParametersRequest { FwdMode = (OnuIgmpFwdWays)1, HasSnoopMode = false };
            var get = new GetOnuIgmpSnoopingParametersResponse { HasFwdMode = false, HasSnoopMode = false };

            Assert.Equal(set.Pack(), set.ToGetResponse().Pack());
            Assert.Equal(get.Pack(), get.ToSetRequest().Pack());
        }
    }
}
