using PcHostGui.Templates.OLT_Templates;
using Xunit;

namespace PcHostGui.Templates.Tests
{
    public class ValidOnParentTests
    {
        [Fact]
        public void SettingsForOneChipAreValidOnlyOnThatOlt()
        {
            var olt = new OltTemplate();

            olt.Info.ProductCode = 0x3723;
            Assert.True(olt.QueueStats.ValidOnParent());
            Assert.True(olt.Info.ValidOnParent());

            olt.Info.ProductCode = 0x3721;
            Assert.False(olt.QueueStats.ValidOnParent());
            Assert.True(olt.Info.ValidOnParent());

            // Without a parent a template counts as valid.
            Assert.True(new OltQueueStatsTemplate().ValidOnParent());
        }
    }
}
