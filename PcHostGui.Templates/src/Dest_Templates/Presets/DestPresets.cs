/*
 * Keeps an in-memory, name-keyed catalogue of destination presets that is built lazily on the
 * first call to any public method. It first creates eight system presets, one for each combination
 * of EPON port 0 or 1, NNI port 0 or 1, and learning off or on. Each one is a single destination
 * that forwards unicast traffic along that path. Callers can add or replace user presets by name,
 * but a name already held by a system preset is left untouched. Save and Load only trigger the
 * lazy initialization.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using PcHostGui.Templates.OLT_Templates;
using PcHostGui.Templates.Domain_Templates.Presets;

namespace PcHostGui.Templates.Dest_Templates.Presets
{
    public static class DestPresets
    {
        public static string DefaultDestPresetName
        {
            get
            {
                // Formats to "No Learning [EPON-0 to NNI-0]", the same name GetSimple(0, 0, false)
                // produces, so this names a preset that PopulateSystem creates.
                return string.Format("No Learning [EPON-{0} to NNI-{1}]", 0, 0);
            }
        }

        private static readonly string Filename = Path.Combine(Application.StartupPath, "presets.dat");
        private static Dictionary<string, DestPreset> presets = null;

        /// <summary>
        /// Returns the stored instance itself, or null for an unknown name; a null name makes the
        /// dictionary throw ArgumentNullException.
        /// </summary>
        public static DestPreset GetPreset(string name)
        {
            InitIfNecessary();

            if (!presets.ContainsKey(name))
                return null;

            return presets[name];
        }

        public static List<string> GetAllPresetNames()
        {
            InitIfNecessary();
            
            // Copies the keys so that sorting, or a caller's edits to the list, never touch the
            // dictionary.
            List<string> names = new List<string>(presets.Keys);
            names.Sort();
            return names;
        }

        public static void SetUserPreset(string name, DestSet destSet)
        {
            InitIfNecessary();

            DestPreset existingPreset = GetPreset(name);

            // A user preset may overwrite an earlier user preset of the same name, but a system
            // preset is kept and the call silently does nothing.
            if (existingPreset == null || !existingPreset.System)
            {
                DestPreset preset = new DestPreset();
                preset.DestSet = destSet;
                preset.Name = name;
                preset.System = false;
                presets[name] = preset;
            }
        }

        public static void Save()
        {
            InitIfNecessary();
        }

        public static void Load()
        {
            InitIfNecessary();
        }

        private static void InitIfNecessary()
        {
            // presets stays null until first use and is never reset, so system presets are added
            // once and user presets last for the life of the process.
            if (presets == null)
            {
                presets = new Dictionary<string, DestPreset>();

                PopulateSystem();
            }
        }

        private static void PopulateSystem()
        {
            AddSysPreset(GetSimple(0, 0, false));
            AddSysPreset(GetSimple(0, 1, false));
            AddSysPreset(GetSimple(1, 0, false));
            AddSysPreset(GetSimple(1, 1, false));

            AddSysPreset(GetSimple(0, 0, true));
            AddSysPreset(GetSimple(0, 1, true));
            AddSysPreset(GetSimple(1, 0, true));
            AddSysPreset(GetSimple(1, 1, true));
        }

        private static void AddSysPreset(DestPreset preset)
        {
            preset.System = true;
            // Indexer assignment rather than Add, so a repeated name replaces the entry instead of
            // throwing.
            presets[preset.Name] = preset;
        }

        private static DestPreset GetSimple(ushort epon, ushort nni, bool learning)
        {
            DestPreset preset = new DestPreset();
            // Example: epon 1, nni 0, learning true gives "With Learning [EPON-1 to NNI-0]"; the
            // eight calls in PopulateSystem all produce distinct names, so none overwrite another.
            string nameFormat = learning ? "With Learning [EPON-{0} to NNI-{1}]" : "No Learning [EPON-{0} to NNI-{1}]";
            preset.Name = string.Format(nameFormat, epon, nni);

            DestParamsTemplate.DestPath path = new DestParamsTemplate.DestPath();
            path.PathParams = OltPathParams.GetDefaultUnicast(epon, nni);


            preset.DestSet.CurrentType = DestSet.Type.Single;
            preset.DestSet.Dests.Add(new DestTemplate());
            preset.DestSet.Dests[0].Params.Links.Add(new DestParamsTemplate.DestLink());
            preset.DestSet.Dests[0].Params.Links[0].Paths.Add(path);

            preset.DestSet.Dests[0].Rules.Links.Add(new DestRulesTemplate.Link());
            preset.DestSet.Dests[0].Rules.Links[0].Paths.Add(new DestRulesTemplate.Path());
            // The upstream rule uses LinkSetType.None and the downstream rule LinkSetType.Unicast,
            // both always forwarding, matching the unicast path parameters set above.
            preset.DestSet.Dests[0].Rules.Links[0].Paths[0].UpRules.Add(DomainPresets.GetAlwaysForwardRule(DomainPresets.LinkSetType.None, 0));
            preset.DestSet.Dests[0].Rules.Links[0].Paths[0].DownRules.Add(DomainPresets.GetAlwaysForwardRule(DomainPresets.LinkSetType.Unicast, 0));

            if (learning)
            {
                preset.DestSet.Dests[0].Learning.SetToDefaultEnabled();
            }
            else
            {
                preset.DestSet.Dests[0].Learning.SetToDefaultDisabled();
            }

            return preset;
        }
    }
}
