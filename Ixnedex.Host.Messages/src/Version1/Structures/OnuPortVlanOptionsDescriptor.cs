/*
 * Describes the OnuPortVlanOptions enumeration, stored as a ushort, to the message framework: the
 * constructor gives its name, display name, description and category, and GetEntries lists each
 * named value with its display text and number.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// OnuPortVlanOptions enumeration descriptor
    /// </summary>
    class OnuPortVlanOptionsDescriptor : EnumDescriptor<OnuPortVlanOptions, ushort>
    {
        #region Construction
        /// <summary>
        /// Constructor
        /// </summary>
        public OnuPortVlanOptionsDescriptor()
            : base("OnuPortVlanOptions", "ONU Port Vlan Options", "Options for ONU Port VLAN provisioning", Categories.SwitchProvisioning, true)
        {
        }
        #endregion

        #region GetEntries member
        /// <summary>
        /// Gets a collection of all the entries and their descriptions
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
        {
            // Each number is a distinct single bit (1, 2, 4), so values joined with OR stay apart;
            // ForceDefaultVid with EnableCosForIP gives 1 | 4 = 5.
            EnumEntryDescriptor<ushort>[] entries = new EnumEntryDescriptor<ushort>[]
            {
                new EnumEntryDescriptor<ushort>("ForceDefaultVid", "Force Default Vid", "Force port default VLAN ID", 1),
                new EnumEntryDescriptor<ushort>("ForceDefaultCoS", "Force Default Co S", "Force port default CoS", 2),
                new EnumEntryDescriptor<ushort>("EnableCosForIP", "Enable Cos For I P", "Enable default CoS for IP traffic", 4)
            };

            // A new array is built on every call, so a caller that edits it affects no other
            // caller.
            return entries;
        }
        #endregion
    }
}
