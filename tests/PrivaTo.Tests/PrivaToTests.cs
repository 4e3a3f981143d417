using System.IO;
using AutoPacker;
using MiroRa;
using PrivaTo;
using StandardOam;
using Utilities;
using Xunit;

namespace PrivaTo.Tests
{
    public class PrivaToTests
    {
        // OAMPDU header: slow-protocols multicast, source, EtherType 0x8809, subtype 3, flags 0x0050.
        const string Header = "0180C2000002 001122334455 8809 03 0050";

        static byte[] Bytes(string hex)
        {
            return util.StringToByteArray(hex.Replace(" ", ""));
        }

        static OamFrameHeader Unpack(byte[] frame)
        {
            BigEndianBinaryReader reader = new BigEndianBinaryReader(new MemoryStream(frame));
            return (OamFrameHeader)SendingUtil.Default.AutoUnpackByClassification(
                typeof(OamFrameHeader), reader, MessageTypes.GetMessage, MessageTypes.OnlyUnpack);
        }

        // A Beltara (OUI 00-0D-B6) variable request for one attribute leaf, ended by the
        // termination branch: packed by AutoPacker to the OAM bytes, and classified back.
        [Fact]
        public void BeltaraVariableRequestPacksToTheOamBytesAndUnpacksByClassification()
        {
            BeltaraVariableGet get = new BeltaraVariableGet();
            get.src = new MacAddress("0011-2233-4455");
            get.flags = OamFlags.LocalStable | OamFlags.RemoteStable;
            get.opcode = OamOpCode.VendorOui;
            get.oui = Oui.Tek;
            get.op = BeltaraOpCode.ExtVarRequest;
            BeltaraExtVariableRequest txFrames = new BeltaraExtVariableRequest();
            txFrames.branch = BeltaraBranch.OamBeltaraBranchAttribute;
            txFrames.leaf = BeltaraLeafs.OamExtAttrTxFrames;
            get.vars = new BeltaraVariableGetBase[] { txFrames, new BeltaraVariableGetEnd() };

            MemoryStream ms = new MemoryStream();
            get.Pack(new BigEndianBinaryWriter(ms), MessageTypes.SetMessage);

            // Code 0xFE, OUI, Beltara opcode 1 (variable request), branch 7 leaf 0x0002, branch 0.
            byte[] expected = Bytes(Header + "FE 000DB6 01 07 0002 00");
            Assert.Equal(expected, ms.ToArray());

            BeltaraVariableGet parsed = Assert.IsType<BeltaraVariableGet>(Unpack(expected));
            Assert.Equal(Oui.Tek, parsed.oui);
            Assert.Equal(2, parsed.vars.Length);
            Assert.Equal(BeltaraLeafs.OamExtAttrTxFrames, Assert.IsType<BeltaraExtVariableRequest>(parsed.vars[0]).leaf);
            Assert.IsType<BeltaraVariableGetEnd>(parsed.vars[1]);
        }

        // A Beltara set request: the containers are counted before the list; an attribute value
        // is bounded by its length, an action without arguments has width 0x80.
        [Fact]
        public void BeltaraSetRequestCountsItsContainersAndBoundsTheirValues()
        {
            BeltaraVariableSetRequest set = new BeltaraVariableSetRequest();
            set.src = new MacAddress("0011-2233-4455");
            set.flags = OamFlags.LocalStable | OamFlags.RemoteStable;
            set.opcode = OamOpCode.VendorOui;
            set.oui = Oui.Tek;
            set.op = BeltaraOpCode.SetRequest;
            BeltaraVarSetReqAttrDynLearnAgeLimit ageLimit = new BeltaraVarSetReqAttrDynLearnAgeLimit();
            ageLimit.branch = BeltaraBranch.OamBeltaraBranchAttribute;
            ageLimit.leaf = BeltaraLeafs.OamExtAttrDynLearnAgeLimit;
            ageLimit.length = 2;
            ageLimit.ageLimit = 300;
            BeltaraVarSetReqActionEraseNvs erase = new BeltaraVarSetReqActionEraseNvs();
            erase.branch = BeltaraBranch.OamBeltaraBranchAction;
            erase.act = BeltaraActions.OamExtActEraseNvs;
            erase.length = 0x80;
            set.vars = new BeltaraVarSetReqBase[] { ageLimit, erase, new BeltaraVariableSetReqEnd() };

            MemoryStream ms = new MemoryStream();
            set.Pack(new BigEndianBinaryWriter(ms), MessageTypes.SetMessage);

            // Beltara opcode 3 (set request), 3 containers, attribute 0x0083 = 300, action 0x0095, end.
            byte[] expected = Bytes(Header + "FE 000DB6 03 03 07 0083 02 012C 09 0095 80 00");
            Assert.Equal(expected, ms.ToArray());

            BeltaraVariableSetRequest parsed = Assert.IsType<BeltaraVariableSetRequest>(Unpack(expected));
            Assert.Equal(300, Assert.IsType<BeltaraVarSetReqAttrDynLearnAgeLimit>(parsed.vars[0]).ageLimit);
            Assert.Empty(Assert.IsType<BeltaraVarSetReqActionEraseNvs>(parsed.vars[1]).val);
            Assert.IsType<BeltaraVariableSetReqEnd>(parsed.vars[2]);
        }

        // A rule spec: the condition count comes before the 4-byte param, and the conditions
        // follow the param.
        [Fact]
        public void RuleSpecReadsAsManyConditionsAsItsCountAfterTheParam()
        {
            byte[] spec = Bytes("01 00 00 05 01 01 0A0B0C0D 01 02 1122334455667788");
            BigEndianBinaryReader reader = new BigEndianBinaryReader(new MemoryStream(spec));

            BeltaraAdvRuleSpecTlv parsed = (BeltaraAdvRuleSpecTlv)SendingUtil.Default.AutoUnpackByClassification(
                typeof(BeltaraAdvRuleSpecTlv), reader, MessageTypes.GetMessage, MessageTypes.OnlyUnpack);

            Assert.Equal(Bytes("0A0B0C0D"), parsed.param);
            OamNewRuleCondition cond = Assert.Single(parsed.cond);
            Assert.Equal((OamRuleOp)2, cond.op);
            Assert.Equal(Bytes("1122334455667788"), cond.val);
            Assert.Equal(spec.Length, reader.BaseStream.Position);
        }

        // IGMP config: the ports follow their count; the forwarding and option fields come last and
        // a response may leave them out.
        [Fact]
        public void IgmpConfigPortsFollowTheirCountAndTheOptionalFieldsComeLast()
        {
            // Beltara opcode 4 (set response), action 0x0097 width 7: robustness 2, last member 3,
            // two ports, no forwarding or options; then width 8 with one port, forwarding 2, options 1.
            BeltaraVarSetResp parsed = Assert.IsType<BeltaraVarSetResp>(Unpack(Bytes(Header
                + "FE 000DB6 04 09 0097 07 02 03 02 0400 0801 09 0097 08 02 03 01 0400 0002 01 00")));

            BeltaraVarSetRespActionGetIgmpConfig bare = Assert.IsType<BeltaraVarSetRespActionGetIgmpConfig>(parsed.vars[0]);
            Assert.Equal(new byte[] { 4, 8 }, System.Array.ConvertAll(bare.ports, p => p.numberOfIgmpGroups));
            Assert.Equal(1, bare.ports[1].relativeQueueForClassification);
            BeltaraVarSetRespActionGetIgmpConfig full = Assert.IsType<BeltaraVarSetRespActionGetIgmpConfig>(parsed.vars[1]);
            Assert.Equal(4, Assert.Single(full.ports).numberOfIgmpGroups);
            Assert.Equal((ForwardingQualifer)2, full.grpForward);
            Assert.Equal((SnoopingOpts)1, full.options);

            BeltaraVarSetReqActionSetIgmpConfig set = new BeltaraVarSetReqActionSetIgmpConfig();
            set.branch = BeltaraBranch.OamBeltaraBranchAction;
            set.act = BeltaraActions.OamExtActSetIgmpConfig;
            set.length = 8;
            set.robustnessCount = 2;
            set.lastMemberQueryCount = 3;
            set.numberOfPorts = 1;
            set.ports = new[] { new SnoopingPortConfig(4, 0) };
            set.grpForward = (ForwardingQualifer)2;
            set.options = (SnoopingOpts)1;
            MemoryStream ms = new MemoryStream();
            set.Pack(new BigEndianBinaryWriter(ms), MessageTypes.SetMessage);
            Assert.Equal(Bytes("09 0096 08 02 03 01 0400 0002 01"), ms.ToArray());
        }

        // A Telbezo (OUI 11-11-11) extended variable response: the container's width byte bounds
        // the firmware version value.
        [Fact]
        public void TelbezoFirmwareVersionResponseIsReadWithinItsWidth()
        {
            // Code 0xFE, OUI, Telbezo opcode 2 (variable response), branch 0xC7 leaf 0x0002 width 2.
            byte[] frame = Bytes(Header + "FE 111111 02 C7 0002 02 0310");

            TelbezoVariableGetResponse parsed = Assert.IsType<TelbezoVariableGetResponse>(Unpack(frame));

            OamFirmwareVerResponse firmware = Assert.IsType<OamFirmwareVerResponse>(parsed.vars[0]);
            Assert.Equal(2, firmware.length);
            Assert.Equal(new byte[] { 0x03, 0x10 }, firmware.firm.version);
        }

        // A standard event notification: sequence number, an organization specific event TLV
        // (its length counts its own header) and the end TLV, which takes the padding.
        [Fact]
        public void EventNotificationTlvsAreSplitByTheirLengths()
        {
            byte[] frame = Bytes(Header + "01 0005 FE 07 000DB6 AABB 00 000000");

            OamLinkEventTlv parsed = Assert.IsType<OamLinkEventTlv>(Unpack(frame));

            Assert.Equal(5, parsed.seqNum);
            OamOneLinkEventTlvVendor vendor = Assert.IsType<OamOneLinkEventTlvVendor>(parsed.tlvs[0]);
            Assert.Equal(Oui.Tek, vendor.oui);
            Assert.Equal(new byte[] { 0xAA, 0xBB }, vendor.val);
            Assert.Equal(3, Assert.IsType<OamOneLinkEventTlvEnd>(parsed.tlvs[1]).val.Length);
        }
    }
}
