/*
 * Describes the old management object leaf enumeration to the message framework. It has a single
 * entry, Port, whose ushort value is taken from the TelbezoLeafOldManagementObject enum, an empty
 * description and the Misc category.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// TELBEZO object / attribute (OBJ / ATTR) definitions
    /// </summary>
    internal class TelbezoLeafOldManagementObjectDescriptor : EnumDescriptor<TelbezoLeafOldManagementObject, ushort>
    {
        public TelbezoLeafOldManagementObjectDescriptor()
            : base("TelbezoLeafOldManagementObject",
                   "TELBEZO Leaf Old Management Object",
                   "",
                   Categories.Misc,
                   false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
        {
            // An enum value that is not listed here has no entry for the framework to match.
            return new [] {
                new EnumEntryDescriptor<ushort>("Port", "Port", "", (ushort)TelbezoLeafOldManagementObject.Port),
            };
        }
    }
}
