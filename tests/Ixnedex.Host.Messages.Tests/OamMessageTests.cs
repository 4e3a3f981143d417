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
    }
}
