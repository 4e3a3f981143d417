/*
 * Defines the byte-sized classifier that selects between I2C write and read actions, and a
 * descriptor that lists its entries for the framework. Write is 1 and Read follows implicitly as
 * 2. These two values are what the read and write structures fix as their Action; the unknown
 * action uses 0, which is not a member.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures {
    #region Enum

    public enum OltI2CActionType : byte
    {
        Write = 1,
        Read
    }

    #endregion

    #region Descriptor

    internal sealed class OltI2CActionTypeDescriptor : EnumDescriptor<OltI2CActionType, Byte>
    {
        public override String ShortName { get { return "OltI2CActionType"; } }
        public override String LongName { get { return "OLT I2 C Action Type"; } }
        public override String Description { get { return "Possible types of action for I2C operations"; } }

        public override ICategory Category { get { return Categories.OltLowLevel; } }
        public override Boolean Flags { get { return false; } }

        public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries()
        {
            // The numeric values here must stay equal to the enum members, since the enum gives
            // Read its 2 only implicitly.
            return new EnumEntryDescriptor<Byte>[] {
                new EnumEntryDescriptor<byte>("Write", "Write", "Write to the I2C bus", 1),
                new EnumEntryDescriptor<byte>("Read", "Read", "Read from the I2C bus", 2),
            };
        }
    }

    #endregion
}
