/*
 * Describes OltI2CActionSetWriteRequest in the OltLowLevel category, listing the count field
 * before the byte list to match the order in which Pack writes them.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class OltI2CActionSetWriteRequestDescriptor : StructureDescriptor<OltI2CActionSetWriteRequest>
    {
        public OltI2CActionSetWriteRequestDescriptor()
            : base("OltI2CActionSetWriteRequest", "OLT I2 C Action Set Write Request", "A single I2C write operation", Categories.OltLowLevel, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Only the write-specific fields appear; none from OltI2CActionSetBaseRequest are
            // listed here.
            return new IFieldDescriptor[]{
                new OltI2CActionSetWriteRequest_BytesToWriteCountFieldDescriptor(),
                new OltI2CActionSetWriteRequest_BytesToWriteFieldDescriptor()
            };
        }
    }
}
