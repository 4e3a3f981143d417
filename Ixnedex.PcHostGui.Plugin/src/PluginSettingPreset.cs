/*
 * Immutable name and value pair offered as a quick choice for a plugin setting.
 */
namespace Ixnedex.PcHostGui.Plugin
{
    public class PluginSettingPreset
    {
        public string Name { get; private set; }
        public string Value { get; private set; }

        public PluginSettingPreset(string name, string value)
        {
            this.Name = name;
            this.Value = value;
        }
    }
}
