using PcHostGui.Templates.Link_Templates;
using PcHostGui.Templates.OLT_Templates;
using PcHostGui.Templates.ONU_Templates;
using Utilities;
using Xunit;

namespace PcHostGui.Templates.Tests
{
    public class LinkTemplateTests
    {
        [Fact]
        public void IdStringNamesTheLinkMacOrUnknownWithoutOne()
        {
            var olt = new OltTemplate();
            var first = new LinkTemplate(olt);
            first.SetMac(new MacAddress("020000001001"));
            var second = new LinkTemplate(olt);
            second.SetMac(new MacAddress("020000001002"));
            Assert.Equal("Link_" + new MacAddress("020000001001"), first.GetIDString());
            Assert.NotEqual(first.GetIDString(), second.GetIDString());

            var onuLinkWithoutMac = new LinkTemplate(new OnuTemplate(olt));
            Assert.Equal("Link_Unknown", onuLinkWithoutMac.GetIDString());
        }
    }
}
