/*
 * A setting that stores no value itself: reads and writes of Value go to caller-supplied
 * delegates, so the plugin's own state is always the source of truth.
 */
using System;
using System.Collections.Generic;

namespace Ixnedex.PcHostGui.Plugin
{
    public class PluginSetting : IPluginSetting
    {
        public string Name { get; private set; }
        /// <summary>
        /// Each get calls the getter and each set calls the setter, so a null delegate fails only
        /// when Value is used.
        /// </summary>
        public string Value { get { return getter(); } set { setter(value); } }
        public IEnumerable<PluginSettingPreset> Presets { get { return this.presets; } }

        private Func<string> getter;
        private Action<string> setter;
        private PluginSettingPreset[] presets;

        /// <summary>
        /// With no presets passed, params yields an empty array, so Presets is empty and the editor
        /// shows no preset button.
        /// </summary>
        public PluginSetting(string name, Func<string> getter, Action<string> setter, params PluginSettingPreset[] presets)
        {
            this.Name = name;
            this.getter = getter;
            this.setter = setter;
            this.presets = presets;
        }
    }
}
