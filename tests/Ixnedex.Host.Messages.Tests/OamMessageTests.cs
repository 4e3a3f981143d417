using System.Linq;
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
        public void BeltaraValues_PackTheLeafTheyAreBuiltFor()
        {
            Assert.Equal(new byte[] { 0x00, 0x95, 0x00 }, new BeltaraActionValueEraseNvs().Pack());
            Assert.Equal(new byte[] { 0x00, 0x98 }, new BeltaraActionValueGetIgmpGroupInfo().Pack().Take(2));
            Assert.Equal(new byte[] { 0x00, 0xA7 }, new BeltaraActionValueGetOamRate(4, 1).Pack().Take(2));
            Assert.Equal(new byte[] { 0x00, 0xA6 }, new BeltaraActionValueSetOamRate(4, 1).Pack().Take(2));
            Assert.Equal(new byte[] { 0x00, 0x88, 0x08, 0, 0, 0, 0, 0, 0, 0, 0x05 }, new BeltaraAttributeValueRxFrame65To127(5).Pack());
        }

        [Fact]
        public void StdMacFramesRxOk_UnpackedWithoutAValue_ClonesToTheSameBytes()
        {
            byte[] bytes = { 0x00, 0x05, 0x80 };   // leaf StdMacFramesRxOk, width 128: no value
            var value = new BeltaraAttributeValueStdMacFramesRxOk();
            value.Unpack(bytes);

            var clone = value.CloneSpecific();

            Assert.Equal(bytes, value.Pack());
            Assert.Equal(bytes, clone.Pack());
            Assert.True(clone.Equals(value));
        }
    }
}
