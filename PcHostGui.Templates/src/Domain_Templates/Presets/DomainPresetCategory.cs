/*
 * A named group of domain presets. The constructor sets Presets to an empty list, so it is
 * non-null until reassigned.
 */
using System.Collections.Generic;

namespace PcHostGui.Templates.Domain_Templates.Presets
{
    public class DomainPresetCategory
    {
        public List<IDomainPreset> Presets { get; set; }
        public string Name { get; set; }

        public DomainPresetCategory(string name)
        {
            Name = name;
            this.Presets = new List<IDomainPreset>();
        }
    }
}
