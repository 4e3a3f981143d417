using System;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Oam;
using Ixnedex.Host.Messages.Oam.Structures;
using Utilities;
using Xunit;

namespace Ixnedex.Host.Messages.Tests
{
    public class OamMessageTests
    {
        [Fact]
        public void VendorOamPdu_UnpacksTheVendorAttributeByOuiOpcodeBranchAndLeaf_AndPacksItBack()
        {
            byte[] bytes =
            {
                0x00, 0x0D, 0xB6, 0x0A, 0x0B, 0x0C,             // link
                0x00, 0x00, 0x00, 0x00,                         // reserved
                0x00, 0x0D, 0xB6,                               // OUI (Tek)
                0x02,                                           // opcode: get response
                0x07, 0x00, 0x02, 0x08,                         // attribute branch, leaf StdMacFramesTxOk, width 8
                0x00, 0x00, 0x00, 0x00, 0x00, 0x01, 0x02, 0x03, // value
            };
            var pdu = new VendorOamPduMessage();

            pdu.Unpack(bytes);

            Assert.Equal(new MacAddress(0x000DB60A0B0CL), pdu.Link);
            var frame = Assert.IsType<VendorExtendedOamBeltara>(pdu.Frame);
            var response = Assert.IsType<TekVendorExtendedGetResponse>(frame.Value);
            var container = Assert.IsType<TekVarContainerAttribute>(response.Vars.Single());
            var attribute = Assert.IsType<TekAttributeValueStdMacFramesTxOk>(container.Attribute);
            Assert.Equal(0x010203UL, attribute.Value);
            Assert.Equal(bytes, pdu.Pack());
        }

        [Fact]
        public void FixedClassifierStructures_PackTheClassifierTheyAreBuiltFor()
        {
            Assert.Equal(new byte[] { 0x00, 0x95, 0x00 }, new BeltaraActionValueEraseNvs().Pack());
            Assert.Equal(new byte[] { 0x00, 0x98 }, new BeltaraActionValueGetIgmpGroupInfo().Pack().Take(2));
            Assert.Equal(new byte[] { 0x00, 0xA7 }, new BeltaraActionValueGetOamRate(4, 1).Pack().Take(2));
            Assert.Equal(new byte[] { 0x00, 0xA6 }, new BeltaraActionValueSetOamRate(4, 1).Pack().Take(2));
            Assert.Equal(new byte[] { 0x00, 0x88, 0x08, 0, 0, 0, 0, 0, 0, 0, 0x05 }, new BeltaraAttributeValueRxFrame65To127(5).Pack());
            Assert.Equal(new byte[] { 0x03 }, new TelbezoVendorExtendedSetRequest().Pack().Take(1));             // opcode
            Assert.Equal(new byte[] { 0x01 }, new TelbezoVendorExtendedGetRequest().Pack().Take(1));
            Assert.Equal(new byte[] { 0x06 }, new TelbezoVendorExtendedSoftwareDownload().Pack().Take(1));
            Assert.Equal(new byte[] { 0x01 }, new TelbezoSoftwareDownloadProvTftp().Pack().Take(1));             // data type
            Assert.Equal(new byte[] { 0x09 }, new TelbezoVarContainerAction().Pack().Take(1));                   // branch
            Assert.Equal(new byte[] { 0xC7 }, new TelbezoVarDescriptorExtAttribute().Pack().Take(1));
            Assert.Equal(new byte[] { 0x04 }, new VarDescriptorPackage().Pack().Take(1));
            Assert.Equal(new byte[] { 0x00, 0x09 }, new TelbezoExtAttributeValueMxuManageGlobalParameter().Pack().Take(2)); // leaf
            Assert.Equal(new byte[] { 0x06 }, new TelbezoOnuClassifClauseSourceIp().Pack().Take(1));             // field
            Assert.Equal(new byte[] { 0x08 }, new TelbezoOnuClassifClauseIpTos().Pack().Take(1));
        }

        [Fact]
        public void ValuesAndContexts_UnpackedWithoutAValue_CloneToTheSameBytes()
        {
            var cases = new[]
            {
                Tuple.Create<PackableBase, byte[]>(new BeltaraAttributeValueStdMacFramesRxOk(), new byte[] { 0x00, 0x05, 0x80 }),   // width 128: no value
                Tuple.Create<PackableBase, byte[]>(new BeltaraAttributeValueVlanEthertype(), new byte[] { 0x00, 0xAC, 0x80 }),
                Tuple.Create<PackableBase, byte[]>(new VarContainerPackage(), new byte[] { 0x04, 0x00, 0x01, 0x80 }),              // branch Package, leaf 1
                Tuple.Create<PackableBase, byte[]>(new BeltaraObjectContextLogicalLink(), new byte[] { 0x00, 0x01, 0x80 }),        // length 128: no number
                Tuple.Create<PackableBase, byte[]>(new BeltaraObjectContextBridge(), new byte[] { 0x00, 0x82, 0x80 }),
                Tuple.Create<PackableBase, byte[]>(new BeltaraObjectContextBridgePort(), new byte[] { 0x00, 0x83, 0x80 }),
                Tuple.Create<PackableBase, byte[]>(new BeltaraObjectContextNetworkSidePon(), new byte[] { 0x00, 0x05, 0x80 }),
                Tuple.Create<PackableBase, byte[]>(new BeltaraObjectContextUserSidePon(), new byte[] { 0x00, 0x06, 0x80 }),
                Tuple.Create<PackableBase, byte[]>(new TelbezoExtAttributeValueEthPortDownRateLimiting(), new byte[] { 0x00, 0x16, 0x80 }),
                Tuple.Create<PackableBase, byte[]>(new TelbezoExtAttributeValueH248UserTidInformation(), new byte[] { 0x00, 0x64, 0x80 }),
                Tuple.Create<PackableBase, byte[]>(new TelbezoExtAttributeValueIadOperation(), new byte[] { 0x00, 0x6C, 0x80 }),
                Tuple.Create<PackableBase, byte[]>(new TelbezoExtAttributeValueMulticastControl(), new byte[] { 0x00, 0x44, 0x80 }),
                Tuple.Create<PackableBase, byte[]>(new TelbezoExtAttributeValueMulticastTagOperation(), new byte[] { 0x00, 0x42, 0x80 }),
                Tuple.Create<PackableBase, byte[]>(new TelbezoExtAttributeValueOnuCapabilities3(), new byte[] { 0x00, 0x0C, 0x80 }),
                Tuple.Create<PackableBase, byte[]>(new TelbezoExtAttributeValuePotsStatus(), new byte[] { 0x00, 0x6B, 0x80 }),
                Tuple.Create<PackableBase, byte[]>(new TelbezoExtActionValueFastLeaveAdminControl(), new byte[] { 0x00, 0x48, 0x80 }),
            };

            foreach (var c in cases)
            {
                c.Item1.Unpack(c.Item2);
                var clone = (PackableBase)((ICloneable)c.Item1).Clone();
                Assert.Equal(c.Item2, c.Item1.Pack());
                Assert.Equal(c.Item2, clone.Pack());
            }
        }

        [Fact]
        public void UnknownRecords_CloneTheirClassifier()
        {
            var attribute = new BeltaraAttributeValueUnknown(1, 2) { Leaf = TekLeafAttribute.VlanEthertype };
            var linkEvent = new LinkEventTlvUnknown(1, 2) { Type = LinkEventType.ErroredFrame };
            var infoTlv = new InfoTlvUnknown(1, 2) { Type = InfoTlvType.Local };
            var tekInfoTlv = new TekInfoTlvUnknown { Type = (TekInfoTlvType)0x05 };
            var pdu = new OamPduUnknown { Code = OamOpcode.VarRequest };
            var info = new OrganizationSpecificInfoUnknown { Oui = WellKnownOui.Kt };
            var orgEvent = new OrganizationSpecificLinkEventUnknown(1, 2) { Oui = WellKnownOui.Kt };
            var file = new LorretorFileUnknown { FileOp = LorretorFileOp.Data };
            var vendor = new LorretorVendorExtendedUnknown { Op = LorretorOpCode.ReRegister };
            var dba = new TelbezoDbaProvUnknown { DbaCode = TelbezoDbaOpCode.SetRequest };
            var descriptor = new TekVarDescriptorUnknown { Branch = TekBranch.Attribute };
            var container = new TekVarContainerUnknown { Branch = TekBranch.Attribute };
            var empty = new TekEmptyVarContainerUnknown { Branch = TekBranch.Attribute };
            var action = new TelbezoActionValueUnknown { Leaf = VarLeafAction.MacInit };
            var telbezoAttribute = new TelbezoAttributeValueUnknown { Leaf = VarLeafAttribute.MacId };
            var clause = new TelbezoOnuClassifClauseUnknown { Field = (TelbezoOnuClassifField)0x13 };
            var vendorOam = new VendorExtendedOamUnknown(1, 2) { Oui = WellKnownOui.Kt };

            Assert.Equal(attribute.Pack(), attribute.CloneSpecific().Pack());
            Assert.Equal(linkEvent.Pack(), linkEvent.CloneSpecific().Pack());
            Assert.Equal(infoTlv.Pack(), infoTlv.CloneSpecific().Pack());
            Assert.Equal(tekInfoTlv.Pack(), tekInfoTlv.CloneSpecific().Pack());
            Assert.Equal(pdu.Pack(), pdu.CloneSpecific().Pack());
            Assert.Equal(info.Pack(), info.CloneSpecific().Pack());
            Assert.Equal(orgEvent.Pack(), orgEvent.CloneSpecific().Pack());
            Assert.Equal(file.Pack(), file.CloneSpecific().Pack());
            Assert.Equal(vendor.Pack(), vendor.CloneSpecific().Pack());
            Assert.Equal(dba.Pack(), dba.CloneSpecific().Pack());
            Assert.Equal(descriptor.Pack(), descriptor.CloneSpecific().Pack());
            Assert.Equal(container.Pack(), container.CloneSpecific().Pack());
            Assert.Equal(empty.Pack(), empty.CloneSpecific().Pack());
            Assert.Equal(action.Pack(), action.CloneSpecific().Pack());
            Assert.Equal(telbezoAttribute.Pack(), telbezoAttribute.CloneSpecific().Pack());
            Assert.Equal(clause.Pack(), clause.CloneSpecific().Pack());
            Assert.Equal(vendorOam.Pack(), vendorOam.CloneSpecific().Pack());

            var values = new PackableBase[]
            {
                new TelbezoVarDescriptorUnknown(), new VarDescriptorUnknown(), new TelbezoMulticastVlanProvUnknown(),
                new TelbezoOldManagementObjectUnknown(), new TelbezoMxuSnmpParamsUnknown(),
            };
            var bytes = new[]
            {
                new byte[] { 0x63, 0x00, 0x05 },                // branch 0x63, leaf 5
                new byte[] { 0x63, 0x00, 0x05 },
                new byte[] { 0x01, 0xAA, 0xBB },                // operation Add
                new byte[] { 0x00, 0x05, 0x02, 0xAA, 0xBB },    // leaf 5, length 2
                new byte[] { 0x09, 0xAA, 0xBB },                // width 9
            };

            for (int i = 0; i < values.Length; i++)
            {
                values[i].Unpack(bytes[i]);
                Assert.Equal(bytes[i], ((PackableBase)((ICloneable)values[i]).Clone()).Pack());
            }
        }

        [Fact]
        public void RuleWithANewUnknownClause_UnpacksBackToTheSameClause()
        {
            var value = Enumerable.Range(1, 16).Select(i => (byte)i).ToList();
            var rule = new TelbezoRule(1, 2, 3, new TelbezoOnuClassifClauseUnknown(value, TelbezoOnuClassifOperator.Equal));
            var back = new TelbezoRule();

            back.Unpack(rule.Pack());

            Assert.IsType<TelbezoOnuClassifClauseUnknown>(back.Clauses.Single());
            Assert.Equal(rule.Pack(), back.Pack());

            // The TIP copy of the clause builds the same way.
            var tipClause = new Tip.Structures.TelbezoOnuClassifClauseUnknown(value, Tip.Structures.TelbezoOnuClassifOperator.Equal);
            var tipBack = Tip.Structures.TelbezoOnuClassifClauseBase.StaticUnpack(new BinaryReader(new MemoryStream(tipClause.Pack())));
            Assert.IsType<Tip.Structures.TelbezoOnuClassifClauseUnknown>(tipBack);
        }

        [Fact]
        public void RecordsWithTrailingBytes_PackBackTheBytesTheyWereReadFrom()
        {
            var cases = new[]
            {
                // length 17: 16 plus one trailing byte; version, revision, state, config, max PDU size, OUI, vendor specific
                Tuple.Create<PackableBase, byte[]>(new LocalRemoteInfo(), new byte[] { 17, 0x01, 0x00, 0x01, 0x00, 0x00, 0x05, 0xEE, 0x00, 0x0D, 0xB6, 0x01, 0x02, 0x03, 0x04, 0x99 }),
                // length 15: 14 plus one trailing byte; OUI (Tek), event
                Tuple.Create<PackableBase, byte[]>(new OrganizationSpecificLinkEventBeltara(), new byte[] { 15, 0x00, 0x0D, 0xB6, 0x01, 0x01, 0x00, 0x02, 0x00, 0x03, 0x00, 0x04, 0x01, 0x99 }),
                Tuple.Create<PackableBase, byte[]>(new TelbezoExtAttributeValueActivePonIFAdmin(), new byte[] { 0x00, 0x0B, 0x05, 0, 0, 0, 0x01, 0xAA }),
                Tuple.Create<PackableBase, byte[]>(new TelbezoExtAttributeValueAlarmAdminState(), new byte[] { 0x00, 0x81, 0x07, 0x00, 0x01, 0, 0, 0, 0x01, 0xAA }),
                Tuple.Create<PackableBase, byte[]>(new TelbezoExtAttributeValueAlarmThreshold(), new byte[] { 0x00, 0x82, 0x0B, 0x00, 0x01, 0, 0, 0, 0x05, 0, 0, 0, 0x03, 0xAA }),
                Tuple.Create<PackableBase, byte[]>(new TelbezoExtAttributeValueChipsetID(), new byte[] { 0x00, 0x03, 0x09, 0x00, 0x01, 0x00, 0x02, 0x03, 0x10, 0x01, 0x01, 0xAA }),
                Tuple.Create<PackableBase, byte[]>(new TelbezoExtAttributeValueE1Port(), new byte[] { 0x00, 0x15, 0x02, 0x01, 0xAA }),
                Tuple.Create<PackableBase, byte[]>(new TelbezoExtAttributeValueEthLinkState(), new byte[] { 0x00, 0x11, 0x02, 0x01, 0xAA }),
                Tuple.Create<PackableBase, byte[]>(new TelbezoExtAttributeValueEthPortPause(), new byte[] { 0x00, 0x12, 0x02, 0x01, 0xAA }),
                Tuple.Create<PackableBase, byte[]>(new TelbezoExtAttributeValueEthPortDownRateLimiting(), new byte[] { 0x00, 0x16, 0x08, 0x01, 0, 0, 0x01, 0, 0, 0x02, 0xAA }),
                Tuple.Create<PackableBase, byte[]>(new TelbezoExtAttributeValueGroupMax(), new byte[] { 0x00, 0x45, 0x02, 0x08, 0xAA }),
                Tuple.Create<PackableBase, byte[]>(new TelbezoExtAttributeValueMulticastSwitch(), new byte[] { 0x00, 0x43, 0x02, 0x00, 0xAA }),
                Tuple.Create<PackableBase, byte[]>(new TelbezoExtAttributeValueIadOperation(), new byte[] { 0x00, 0x6C, 0x05, 0, 0, 0, 0x01, 0xAA }),
                Tuple.Create<PackableBase, byte[]>(new TelbezoExtActionValueFastLeaveAdminControl(), new byte[] { 0x00, 0x48, 0x05, 0, 0, 0, 0x01, 0xAA }),
                Tuple.Create<PackableBase, byte[]>(new TelbezoExtAttributeValueOnuCapabilities3(), new byte[] { 0x00, 0x0C, 0x04, 0x01, 0x02, 0xAA, 0xBB }),
                Tuple.Create<PackableBase, byte[]>(new TelbezoExtAttributeValuePotsStatus(), new byte[] { 0x00, 0x6B, 0x0E, 0, 0, 0, 1, 0, 0, 0, 1, 0, 0, 0, 1, 0xAA, 0xBB }),
                Tuple.Create<PackableBase, byte[]>(new TelbezoExtAttributeValuePortLoopDetect(), new byte[] { 0x00, 0x17, 0x06, 0, 0, 0, 1, 0xAA, 0xBB }),
                Tuple.Create<PackableBase, byte[]>(new TelbezoExtAttributeValueVoipPort(), new byte[] { 0x00, 0x14, 0x03, 0x01, 0xAA, 0xBB }),
            };

            foreach (var c in cases)
            {
                c.Item1.Unpack(c.Item2);
                Assert.Equal(c.Item2, c.Item1.Pack());
            }
        }
    }
}
