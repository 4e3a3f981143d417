/*
 * Base for the built-in statistics presets. GetPreset creates a Preset named after the subclass,
 * asks the subclass to collect user input, and adds the subclass's categories only if that input
 * succeeds; a cancel returns null. Presets lists the available instances, and ToString returns
 * Name so an instance can be shown directly in a list control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PcHostGui.Templates.OLT_Templates;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace PcHostGui.CustomStats
{
    public abstract class SystemPreset
    {
        #region Abstract Members
        public abstract string Name { get; }

        protected abstract bool CollectUserInput(Form parentForm, List<OltTemplate> olts);

        protected abstract IEnumerable<StatCategory> GetCategories();
        #endregion

        #region Concrete methods
        public Preset GetPreset(Form parentForm, List<OltTemplate> olts)
        {
            Preset preset = new Preset() { Name = Name };
            if (CollectUserInput(parentForm, olts))
            {
                preset.Categories.AddRange(GetCategories());
                return preset;
            }
            else
            {
                // user cancelled
                return null;
            }
        }
        #endregion


        #region Concrete members

        public static readonly SystemPreset[] Presets = new SystemPreset[]
        {
            new OnuPacketLossDebugSystemPreset(),
        };

        #endregion

        #region Overrides of Object
        public override string ToString()
        {
            return Name;
        }
        #endregion
    }
}
