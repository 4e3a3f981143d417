using System;
using System.IO;
using Ixnedex.Utils.SettingsSavers;
using Xunit;

namespace Ixnedex.Utils.SettingsSavers.Tests
{
    public class SettingsSaversTests : IDisposable
    {
        readonly string path = Path.Combine(Path.GetTempPath(), "settingssavers-test-" + Guid.NewGuid());

        public void Dispose()
        {
            File.Delete(path);
        }

        [Fact]
        public void XmlStoreRoundTrip()
        {
            SaveToXml<int> saver = new SaveToXml<int>(path, "Filters");
            saver.SetSetting("maxLines", 250);
            saver.SetSetting("level", -3);
            Assert.True(saver.RequiresWrite);
            Assert.True(saver.Save());
            Assert.False(saver.RequiresWrite);

            SaveToXml<int> loaded = new SaveToXml<int>(path, "Filters");
            Assert.True(loaded.Load());

            Assert.Equal(250, loaded.GetSetting("maxLines"));
            Assert.Equal(-3, loaded.GetSetting("level"));
            Assert.Equal(7, loaded.GetSetting("absent", 7));
            Assert.Equal(new[] { "level", "maxLines" }, Sorted(loaded.GetKeys()));
        }

        [Fact]
        public void XmlStoreReadsOnlyItsRootNode()
        {
            File.WriteAllText(path, "<all><Other><a value=\"1\"/></Other><Filters><b value=\"2\"/></Filters></all>");

            SaveToXml<int> loaded = new SaveToXml<int>(path, "Filters");
            Assert.True(loaded.Load());

            Assert.Equal(new[] { "b" }, loaded.GetKeys());
            Assert.Equal(2, loaded.GetSetting("b"));
        }

        [Fact]
        public void BinaryFileStoreRoundTrip()
        {
            SaveToFile<string> saver = new SaveToFile<string>(path);
            Assert.False(saver.Load());
            saver.SetSetting("last", "COM3");
            Assert.True(saver.Save());

            SaveToFile<string> loaded = new SaveToFile<string>(path);
            Assert.True(loaded.Load());

            Assert.Equal("COM3", loaded.GetSetting("last"));
            Assert.Null(loaded.GetSetting("none"));
        }

        static string[] Sorted(string[] keys)
        {
            Array.Sort(keys, StringComparer.Ordinal);
            return keys;
        }
    }
}
