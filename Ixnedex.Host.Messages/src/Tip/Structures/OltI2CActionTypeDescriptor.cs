/*
 * Describes the two OltI2CActionType values, Write and Read, giving each a display name, a
 * description and its enum value as a byte. Write is the value OltI2CActionSetWriteRequest pins as
 * its Action classifier.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class OltI2CActionTypeDescriptor : EnumDescriptor<OltI2CActionType, Byte>
    {
        public OltI2CActionTypeDescriptor()
            : base("OltI2CActionType", "OLT I2 C Action Type", "Possible types of action for I2C operations", Categories.OltLowLevel, false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries()
        {
            return new []{
                new EnumEntryDescriptor<Byte>( "Write", "Write", "Write to the I2C bus", (Byte)OltI2CActionType.Write ),
                new EnumEntryDescriptor<Byte>( "Read", "Read", "Read from the I2C bus", (Byte)OltI2CActionType.Read )
            };
        }
    }
}
