/*
 * Describes the VarLeafNameBinding enum for the message framework by pairing each member name with
 * a display name and its 16-bit code. The listing order does not follow the codes: MacCtrlSystem
 * (18) comes before MacCtrlMonitor (15), and the RSRC entries (12–14) come last.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Utilities;

using Ixnedex.Host.Messages.Oam;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// The generic arguments tie the enum to ushort codes.
    /// </summary>
    internal class VarLeafNameBindingDescriptor : EnumDescriptor<VarLeafNameBinding, ushort>
    {
        /// <summary>
        /// Registers under "VarLeafNameBinding" in the Misc category, with an empty description.
        /// </summary>
        public VarLeafNameBindingDescriptor()
            : base("VarLeafNameBinding", "Var Leaf Name Binding", "", Categories.Misc, false)
        {
        }

        /// <summary>
        /// Builds a fresh array per call with fifteen entries. Codes 11, 16 and 17 have no entry in
        /// this list.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
        {
            return new EnumEntryDescriptor<ushort>[]{
                new EnumEntryDescriptor<ushort>("MacName", "MAC Name", "", (ushort)1),
                new EnumEntryDescriptor<ushort>("MacMonitor", "MAC Monitor", "", (ushort)2),
                new EnumEntryDescriptor<ushort>("PhyName", "PHY Name", "", (ushort)3),
                new EnumEntryDescriptor<ushort>("PhyMonitor", "PHY Monitor", "", (ushort)4),
                new EnumEntryDescriptor<ushort>("MacCtrlSystem", "MAC Ctrl System", "", (ushort)18),
                new EnumEntryDescriptor<ushort>("MacCtrlMonitor", "MAC Ctrl Monitor", "", (ushort)15),
                new EnumEntryDescriptor<ushort>("RepeaterName", "Repeater Name", "", (ushort)5),
                new EnumEntryDescriptor<ushort>("RepeaterMonitor", "Repeater Monitor", "", (ushort)6),
                new EnumEntryDescriptor<ushort>("GroupName", "Group Name", "", (ushort)7),
                new EnumEntryDescriptor<ushort>("PortName", "Port Name", "", (ushort)8),
                new EnumEntryDescriptor<ushort>("MauRptName", "MAU Rpt Name", "", (ushort)9),
                new EnumEntryDescriptor<ushort>("MauDteName", "MAU Dte Name", "", (ushort)10),
                new EnumEntryDescriptor<ushort>("RsrcMac", "RSRC MAC", "", (ushort)12),
                new EnumEntryDescriptor<ushort>("RsrcRepeater", "RSRC Repeater", "", (ushort)13),
                new EnumEntryDescriptor<ushort>("RsrcMau", "RSRC MAU", "", (ushort)14)
            };
        }
    }
}
