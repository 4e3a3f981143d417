using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using AutoPacker;
using MeldeRo;
using OltCommunicationLib;
using Utilities;
using VelvaLin;
using VelvaLin.OltManagement;
using OltMessages;
using Xunit;

namespace OltMessagesTests
{
    public class MessageCatalogueTests
    {
        [Fact]
        public void StrobeParameters_ReadThreeUnassignedGrantOffsetBytesWhateverThePolarity()
        {
            var msg = new HostIfOltEponStrobeParameters();
            msg.SetToGetMessage();
            msg.unassignedGrantStrobePolarity = 1;
            msg.unassignedGrantStrobeOffset = new byte[] { 0x0A, 0x0B, 0x0C };
            msg.agc.strobeLength = 3;
            msg.agc.strobeMode = 0x55;
            byte[] packed = msg.Pack(1);
            var reply = new List<byte>(packed);
            reply.InsertRange(6, new byte[] { 0, 0 });
            reply[5] += 2;
            var read = new HostIfOltEponStrobeParameters();
            read.SetToGetMessage();

            read.Unpack(reply.ToArray());

            Assert.Equal(new byte[] { 0x0A, 0x0B, 0x0C }, read.unassignedGrantStrobeOffset);
            Assert.Equal(0x55, read.agc.strobeMode);
        }

        [Fact]
        public void Clone_KeepsAPlainAlarmPayloadAndTheDisableMode()
        {
            var alarm = new AutonomousAlarmMessage();
            alarm.info = new Alarm { alarmCode = OltCommunicationLib.AlarmCodes.LossofSignalLOS, alarmState = 1, dataLength = 2, data = new byte[] { 7, 8 } };

            var alarmClone = (AutonomousAlarmMessage)alarm.Clone();

            Assert.True(alarm.Equals(alarmClone));
            var disable = new EnableDisableOltMessage();
            disable.SetToDisableMessage();
            Assert.Equal(disable.Pack(3), ((EnableDisableOltMessage)disable.Clone()).Pack(3));
        }

        [Fact]
        public void AutoPackMessage_PacksHeaderAndFieldsAndUnpacksTheReply()
        {
            var msg = new HostIfVlanStuffing();
            msg.SetToSetMessage();
            msg.InsertTags = 1;

            byte[] packed = msg.Pack(5);

            ushort id = (ushort)MessageIds.SetVlanStuffingOption;
            Assert.Equal(new byte[] { (byte)(id >> 8), (byte)id, 0, 5, 0, 3, 1, 0, 0 }, packed);

            msg.SetToGetMessage();
            id = (ushort)MessageIds.GetVlanStuffingOption;
            msg.Unpack(new byte[] { (byte)(id >> 8), (byte)id, 0, 6, 0, 5, 0, 0, 2, 0, 0 });
            Assert.Equal(2, msg.InsertTags);
        }

        [Fact]
        public void L3BridgingReplies_ReadTheCountedLinksAndEntries()
        {
            byte[] link = { 0x00, 0x0D, 0xB6, 0x01, 0x02, 0x03 };
            byte[] entry = { 10, 0, 0, 5, 0x02, 0, 0, 0, 0, 7, 0, 100, 0, 0, 0, 60, 0, 0, 0, 1 };
            var all = new List<byte> { 0x00, (byte)MessageIds.GetAllLayer3DhcpEntries, 0, 1, 0, 0, 0, 0, 0, 0, 1 };
            all.AddRange(link);
            all.AddRange(new byte[] { 0, 1 });
            all.AddRange(entry);
            all[5] = (byte)(all.Count - 6);
            var statics = new List<byte> { 0x00, (byte)MessageIds.GetLayer3DhcpStaticEntries, 0, 2, 0, 0, 0, 0, 0, 0, 0, 1 };
            statics.AddRange(link);
            statics.AddRange(entry);
            statics[5] = (byte)(statics.Count - 6);
            var getAll = new HostIfGetAllL3IpBridgingEntries();
            var getStatic = new HostIfGetL3StaticEntries();

            getAll.Unpack(all.ToArray());
            getStatic.Unpack(statics.ToArray());

            Assert.Equal(100, getAll.links[0].DhcpEntries[0].VlanId);
            Assert.Equal(100, getStatic.entries[0].VlanId);
        }

        [Fact]
        public void DhcpBindingsRequests_SendTheDestinationIdFirst()
        {
            var dynamic = new HostIfDestGetIpv4DynamicBindings { destId = new DestinationId(0x0102) };
            var statics = new HostIfDestGetIpv4StaticBindings { destId = new DestinationId(0x0102) };

            byte[] dynamicPacked = dynamic.Pack(1);
            byte[] staticPacked = statics.Pack(1);

            Assert.Equal(new byte[] { 1, 2 }, new[] { dynamicPacked[6], dynamicPacked[7] });
            Assert.Equal(new byte[] { 1, 2 }, new[] { staticPacked[6], staticPacked[7] });
        }

        [Fact]
        public void AlarmsForEntity_ReadsTheEntityCountBeforeTheEntities()
        {
            var msg = new HostIfAlarmsForEntity();
            msg.SetToGetMessage();
            msg.numEntities = 1;
            msg.entities = new[] { new AlarmsForSingleEntity() };
            var read = new HostIfAlarmsForEntity();
            read.SetToGetMessage();

            read.Unpack(AsReply(msg.Pack(1)));

            Assert.Equal(1u, read.numEntities);
            Assert.Single(read.entities);
        }

        [Fact]
        public void OamExtensionSetPrecedence_SendsAndReadsTheCountBeforeTheRecords()
        {
            var msg = new HostIfOltOamExtensionSetPrecedence();
            msg.SetToSetMessage();
            msg.recordCount = 2;
            msg.precedenceRecords = new[]
            {
                new OamExtensionSetPrecedenceRecord { type = OamExtensionSetType.Telbezo, precedence = 1 },
                new OamExtensionSetPrecedenceRecord { type = OamExtensionSetType.Kt, precedence = 2 },
            };
            byte[] packed = msg.Pack(1);
            var read = new HostIfOltOamExtensionSetPrecedence();
            read.SetToGetMessage();

            read.Unpack(AsReply(packed));

            Assert.Equal(new byte[] { 2, 2, 1, 4, 2 }, packed.Skip(packed.Length - 5).ToArray());
            Assert.Equal(2, read.precedenceRecords.Length);
            Assert.Equal(OamExtensionSetType.Kt, read.precedenceRecords[1].type);
        }

        [Fact]
        public void OltPortLinkRules_SendsAndReadsTheCountBeforeTheRules()
        {
            var msg = new HostIfOltPortLinkRules();
            msg.SetToSetMessage();
            msg.ruleCount = 1;
            msg.rules = new[] { new OltRule(5, new OltRuleAction[0], new OltClause[0]) };
            byte[] packed = msg.Pack(1);
            var read = new HostIfOltPortLinkRules();
            read.SetToGetMessage();

            read.Unpack(AsReply(packed));

            Assert.Equal(new byte[] { 1, 5, 0, 0 }, packed.Skip(packed.Length - 4).ToArray());
            Assert.Single(read.rules);
            Assert.Equal(5, read.rules[0].precedence);
        }

        [Fact]
        public void OltPortLinkRules_ReadsARulesClausesByTheClauseCount()
        {
            var msg = new HostIfOltPortLinkRules();
            msg.SetToGetMessage();
            msg.ruleCount = 1;
            msg.rules = new[] { new OltRule(5, new OltRuleAction[0], new[] { new OltClause(OltRuleFieldSelect.DestMac, 0, 47, 0x0102, OltRuleOperator.Equal) }) };
            var read = new HostIfOltPortLinkRules();
            read.SetToGetMessage();

            read.Unpack(AsReply(msg.Pack(1)));

            Assert.Empty(read.rules[0].actions);
            Assert.Equal(0x0102UL, read.rules[0].clauses.Single().matchValue);
        }

        [Fact]
        public void OltDomainAndDestinationRules_SendAndReadEachCountBeforeItsList()
        {
            var domain = new HostIfOltDomainRules { domainId = 3, downstreamRuleCount = 1, upstreamRuleCount = 1 };
            domain.SetToSetMessage();
            domain.downstreamRules = new[] { new OltRule(1, new OltRuleAction[0], new OltClause[0]) };
            domain.upstreamRules = new[] { new OltRule(2, new OltRuleAction[0], new OltClause[0]) };
            var dest = new HostIfOltDestinationRules { linkCount = 1 };
            dest.SetToGetMessage();
            dest.links = new[] { new DestRulesLink(7, new[] { new DestRulesOffsetPath(9, new OltRule[0], domain.upstreamRules) }) };
            byte[] packed = domain.Pack(1);
            var readDomain = new HostIfOltDomainRules();
            readDomain.SetToGetMessage();
            var readDest = new HostIfOltDestinationRules();
            readDest.SetToGetMessage();

            readDomain.Unpack(AsReply(packed));
            readDest.Unpack(AsReply(dest.Pack(1)));

            Assert.Equal(new byte[] { 0, 3, 0, 1, 1, 0, 0, 1, 2, 0, 0, 0 }, packed.Skip(6).ToArray());
            Assert.Equal(2, readDomain.upstreamRules.Single().precedence);
            Assert.Equal(2, readDest.links.Single().pathRules.Single().upRules.Single().precedence);
        }

        /// <summary>
        /// A packed request as the OLT's reply: a zero return code after the header.
        /// </summary>
        static byte[] AsReply(byte[] packed)
        {
            var reply = new List<byte>(packed);
            reply.InsertRange(6, new byte[] { 0, 0 });
            reply[5] += 2;
            return reply.ToArray();
        }

        [Fact]
        public void Message_FailedReturnCodeInTheReplyThrows()
        {
            var msg = new ResetOnuDefaults(new MacAddress("00:0D:B6:01:02:03"));
            ushort id = (ushort)MessageIds.ResetOnuDefaults;

            var ex = Assert.Throws<FailedReturnCodeException>(() => msg.Unpack(new byte[] { (byte)(id >> 8), (byte)id, 0, 1, 0, 2, 0, (byte)OltCommunicationLib.ReturnCodes.ParameterOutOfRange }));

            Assert.Equal(OltCommunicationLib.ReturnCodes.ParameterOutOfRange, ex.ReturnCode);
        }

        [Fact]
        public void TkMessage_PacksAndUnpacksItsCountedList()
        {
            var msg = new TkOltFieldSelectors();
            msg.fields.Add(new TkOltFieldSelector { refCount = 3, layerSelect = 2, dwordOffset = 1, lsb = 4, bitWidth = 8 });

            byte[] packed = TkMessagePacker.PackRequest(msg, MessageTypes.Request, 0x55);
            Assert.Equal(new byte[] { 0x01, 0xCB, 0x00, 0x55, 0x00, 0x07, 0x01, 0x00, 0x03, 0x02, 0x01, 0x04, 0x08 }, packed);

            var parsed = (TkOltFieldSelectors)TkMessagePacker.UnpackSent(packed).Message;
            Assert.Equal(1, parsed.fields.Count);
            Assert.Equal(8, parsed.fields[0].bitWidth);
        }

        [Fact]
        public void TkOnuMulticastDomains_PacksASetRequest()
        {
            var msg = new VelvaLin.Igmp.TkOnuMulticastDomains();

            byte[] packed = TkMessagePacker.PackRequest(msg, MessageTypes.SetMessage, 0x55);

            Assert.Equal(new byte[] { 0x07, 0x32 }, new[] { packed[0], packed[1] });
        }

        [Fact]
        public void MeldeRoClassifier_FindsTheClassAndKindOfAMessageId()
        {
            Assert.Equal(typeof(TkOltFieldSelectors), TkMessageClassifierAttribute.GetMessageType(0x01CC));
            Assert.Equal(MessageTypes.Acknowledgement, TkMessageClassifierAttribute.GetAssocType(0x01CC));
            Assert.Null(TkMessageClassifierAttribute.GetMessageType(0x7FFF));
        }
    }

    /// <summary>
    /// Messages read from the OLT, a record file and statistics.
    /// </summary>
    public class ReadingTests
    {
        [Fact]
        public void Tk3721Ready_UnpacksTheFieldsAfterTheThreeByteOui()
        {
            var body = new MemoryStream();
            var w = new BigEndianBinaryWriter(body);
            w.Write(new byte[] { 0x00, 0x0D, 0xB6, 0x01, 0x02, 0x03 });
            w.Write((ushort)0);
            w.Write((ushort)0x1111);
            w.Write((ushort)0x2222);
            w.Write(new byte[] { 0x00, 0x0D, 0xB6 });
            w.Write(new byte[64]);
            w.Write((ushort)0x0300);
            w.Write((ushort)0x0400);
            w.Write((ushort)0x3721);
            w.Write((uint)0x00A0);
            w.Write((byte)1);
            w.Write((byte)2);
            w.Flush();
            byte[] b = body.ToArray();
            byte[] data = new byte[6 + b.Length];
            data[0] = 0x80;
            data[5] = (byte)b.Length;
            Array.Copy(b, 0, data, 6, b.Length);

            var msg = new Tk3721ReadyMessage();
            msg.Unpack(data);

            Assert.Equal(new byte[] { 0x00, 0x0D, 0xB6 }, msg.IEEEOui);
            Assert.Equal(0x3721, msg.chipType);
            Assert.Equal(2, msg.numEpon);
        }

        [Fact]
        public void PortStats_OnuPonPortDownstream_ReportsFrameCheckErrorsAsCrc32Errors()
        {
            using (var olt = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                Task.Run(() =>
                {
                    for (int i = 0; i < 2; i++)
                    {
                        IPEndPoint from = null;
                        MessageHeader h = MessageHeader.UnpackTx(olt.Receive(ref from));
                        var reply = new MemoryStream();
                        new MessageHeader { MessageID = h.MessageID, CorrelationTag = h.CorrelationTag, MessageLength = 83 }.Pack(reply);
                        reply.Write(new byte[83], 0, 83);
                        olt.Send(reply.ToArray(), (int)reply.Length, from);
                    }
                });
                OltMessaging connection = OltCommAccessPoint.GetOltConnection(0);
                connection.SetConnectionInfo(new ConnectionInfo(new IpAddress("127.0.0.1"), 0, new IpAddress("127.0.0.1"), ((IPEndPoint)olt.Client.LocalEndPoint).Port));
                connection.Connect();
                try
                {
                    var stats = new PortStatsMessage(new PortLabel(new MacAddress("00:0D:B6:01:02:03"), 0), Directions.Downstream);
                    foreach (StatisticsField field in stats.statFields)
                        field.val = field.id.grpAndId == StatsGrpAndId.OnuEponRxFcsErrors ? 9UL : 0UL;

                    Assert.Equal(9UL, stats.CRC32Errors);
                    Assert.Equal(0UL, stats.Collisions);
                }
                finally
                {
                    connection.Disconnect();
                }
            }
        }

        [Fact]
        public void MessageRecordCollection_LoadSkipsIndentedCommentAndBlankLines()
        {
            var records = new MessageRecordCollection();
            byte[] text = System.Text.Encoding.ASCII.GetBytes("  # indented comment\n   \n1.5 R 0102\n");

            records.Load(new MemoryStream(text));

            Assert.Single(records);
            Assert.Equal(1.5m, records[0].Time);
        }

        [Fact]
        public void TkStatElemUnknown_GetElementReturnsItsByte()
        {
            var elem = new VelvaLin.Statistics.TkStatElemUnknown { element = 7 };

            Assert.Equal(7, elem.GetElement());
        }
    }
}
