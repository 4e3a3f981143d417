/*
 * Exposes BytesToWriteCount as a read-only UInt16 field: CanSetValue is false and no SetValue is
 * provided, because the count is derived from the BytesToWrite list. The list descriptor refers to
 * this type.
 */
using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class OltI2CActionSetWriteRequest_BytesToWriteCountFieldDescriptor
        : FieldDescriptor<UInt16, OltI2CActionSetWriteRequest>
    {
        public OltI2CActionSetWriteRequest_BytesToWriteCountFieldDescriptor()
            : base("BytesToWriteCount", "Bytes To Write Count", "Number of elements in Bytes To Write")
        {
        }

        public override Boolean CanSetValue
        {
            get { return false; }
        }

        public override UInt16 GetValue(OltI2CActionSetWriteRequest parent)
        {
            return parent.BytesToWriteCount;
        }
    }
}
