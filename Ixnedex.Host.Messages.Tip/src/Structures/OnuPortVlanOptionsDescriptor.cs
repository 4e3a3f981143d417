/*
 * Describes the OnuPortVlanOptions enumeration, carried as a 16-bit value, as independent bit
 * flags for ONU port VLAN provisioning.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class OnuPortVlanOptionsDescriptor : EnumDescriptor<OnuPortVlanOptions, ushort>
    {

        #region IDescriptor Members

        public override string ShortName
        {
            get { return "OnuPortVlanOptions"; }
        }

        public override string LongName
        {
            get { return "ONU Port Vlan Options"; }
        }

        public override string Description
        {
            get { return "Options for ONU Port VLAN provisioning"; }
        }

        #endregion

        #region IHasAttributes Members

        public override ICategory Category
        {
            get { return Categories.SwitchProvisioning; }
        }

        #endregion

        #region EnumDescriptor

        /// <summary>
        /// True marks the entries as bits that can be combined: 0x1 forces the default VID, 0x2 the
        /// default CoS, and 0x3 both.
        /// </summary>
        public override bool Flags
        {
            get { return true; }
        }

        public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
        {
            List<EnumEntryDescriptor<ushort>> entries = new List<EnumEntryDescriptor<ushort>>();

            // Only the two lowest bits of the ushort are defined here, so any higher bit has no
            // named entry.
            entries.Add(new EnumEntryDescriptor<ushort>
                ("ForceDefaultVid",
                "Force Default Vid",
                "Force port default VLAN ID",
                0x1));

            entries.Add(new EnumEntryDescriptor<ushort>
                ("ForceDefaultCoS",
                "Force Default Co S",
                "Force port default CoS",
                0x2));

            return entries.AsReadOnly();
        }

        #endregion
    }
}
