/*
 * Describes the OnuPriType enumeration to the message framework under PortManagement, listing its
 * three priority modes with byte values 0, 1 and 2.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class OnuPriTypeDescriptor : EnumDescriptor<OnuPriType, byte>
    {
        public override string ShortName { get { return "OnuPriType"; } }

        public override string LongName { get { return "ONU Pri Type"; } }

        public override string Description { get { return "Priority mode types"; } }

        public override ICategory Category { get { return Categories.PortManagement; } }

        public override bool Flags { get { return false; } }

        /// <summary>
        /// Builds a new array on each call, ordered by byte value: Cos is 0, Tos is 1 and DiffServ
        /// is 2.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("Cos", "Cos", "VLAN CoS", 0),
                new EnumEntryDescriptor<byte>("Tos", "Tos", "VLAN ToS", 1),
                new EnumEntryDescriptor<byte>("DiffServ", "Diff Serv", "DiffServ/Traffic Class", 2),
            };
        }
    }
}
