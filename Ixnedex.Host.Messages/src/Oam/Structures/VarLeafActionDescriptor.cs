/*
 * Describes the VarLeafAction enum for the message framework by pairing each member name with a
 * display name and its 16-bit code. The twelve entries run from 1 to 12 in listing order, and
 * every description string is empty.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Utilities;

using Ixnedex.Host.Messages.Oam;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// The generic arguments tie the enum to ushort, the width its codes take.
    /// </summary>
    internal class VarLeafActionDescriptor : EnumDescriptor<VarLeafAction, ushort>
    {
        /// <summary>
        /// Registers the enum under the name "VarLeafAction" in the Misc category.
        /// </summary>
        public VarLeafActionDescriptor()
            : base("VarLeafAction", "Var Leaf Action", "", Categories.Misc, false)
        {
        }

        /// <summary>
        /// Returns a new array on each call. Member names must match VarLeafAction exactly for the
        /// descriptor to line up with it.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
        {
            return new EnumEntryDescriptor<ushort>[]{
                new EnumEntryDescriptor<ushort>("MacInit", "MAC Init", "", (ushort)1),
                new EnumEntryDescriptor<ushort>("MacAddGroupAddress", "MAC Add Group Address", "", (ushort)2),
                new EnumEntryDescriptor<ushort>("MacDelGroupAddress", "MAC Del Group Address", "", (ushort)3),
                new EnumEntryDescriptor<ushort>("MacSelfTest", "MAC Self Test", "", (ushort)4),
                new EnumEntryDescriptor<ushort>("PhyAdminControl", "PHY Admin Control", "", (ushort)5),
                new EnumEntryDescriptor<ushort>("RptReset", "Rpt Reset", "", (ushort)6),
                new EnumEntryDescriptor<ushort>("RptInServiceTest", "Rpt In Service Test", "", (ushort)7),
                new EnumEntryDescriptor<ushort>("PortAdminControl", "Port Admin Control", "", (ushort)8),
                new EnumEntryDescriptor<ushort>("MauReset", "MAU Reset", "", (ushort)9),
                new EnumEntryDescriptor<ushort>("MauAdminControl", "MAU Admin Control", "", (ushort)10),
                new EnumEntryDescriptor<ushort>("AutoRenegotiate", "Auto Renegotiate", "", (ushort)11),
                new EnumEntryDescriptor<ushort>("AutoAdminControl", "Auto Admin Control", "", (ushort)12)
            };
        }
    }
}
