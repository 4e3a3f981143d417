/*
 * A named string setting with a value that can be read and written, plus selectable presets.
 */
using System.Collections.Generic;

namespace Ixnedex.PcHostGui.Plugin
{
    public interface IPluginSetting
    {
        string Name { get; }
        string Value { get; set; }

        IEnumerable<PluginSettingPreset> Presets { get; }
    }
}
