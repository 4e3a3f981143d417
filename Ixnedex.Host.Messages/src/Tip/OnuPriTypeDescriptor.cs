/*
 * Describes OnuPriType as a Byte enumeration of three priority modes in the port management
 * category.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal class OnuPriTypeDescriptor : EnumDescriptor<OnuPriType, Byte>
    {
        public OnuPriTypeDescriptor()
            : base("OnuPriType", "ONU Pri Type", "Priority mode types", Categories.PortManagement, false)
        {

        }

        public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries()
        {
            // The values are consecutive codes 0, 1 and 2, not bits, and the base constructor
            // receives false, as with the other sequential enumerations here.
            EnumEntryDescriptor<Byte>[] result = { 
               	 new EnumEntryDescriptor<Byte>("Cos", "Cos", "VLAN CoS", 0),
                 new EnumEntryDescriptor<Byte>("Tos", "Tos", "VLAN ToS", 1),
                 new EnumEntryDescriptor<Byte>("DiffServ", "Diff Serv", "DiffServ/Traffic Class", 2),
                  };
            return result;
        }
    }
}
