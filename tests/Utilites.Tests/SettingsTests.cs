using System.IO;
using Utilities;
using Xunit;

namespace Utilites.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void OltCommSettingsSaveAndReopen()
        {
            string file = Path.Combine(Path.GetTempPath(), "u026core-" + System.Guid.NewGuid(), "OltComm.ttrConfig");
            OltCommSettings saved = new OltCommSettings { responseTimeoutMs = 1234, maxRetryCount = 3, UseThreadPoolToDispatchEvents = true };
            saved.SaveAs(file);
            try
            {
                OltCommSettings loaded = new OltCommSettings();
                loaded.OpenFromFile(file);
                Assert.Equal(1234, loaded.responseTimeoutMs);
                Assert.Equal(3, loaded.maxRetryCount);
                Assert.True(loaded.UseThreadPoolToDispatchEvents);
                Assert.Equal(500, loaded.OutOfBandwdithTimeout);
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(file), true);
            }
        }
    }
}
