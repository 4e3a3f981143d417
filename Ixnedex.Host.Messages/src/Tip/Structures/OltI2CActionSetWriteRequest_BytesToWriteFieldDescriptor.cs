/*
 * Exposes BytesToWrite as a list field on OltI2CActionSetWriteRequest and links it to its count
 * descriptor through the list info. Values set here go through the property, which rejects null
 * and any list whose entry bounds differ.
 */
using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class OltI2CActionSetWriteRequest_BytesToWriteFieldDescriptor
        : FieldDescriptor<BoundedList<Byte>, OltI2CActionSetWriteRequest>
    {
        public OltI2CActionSetWriteRequest_BytesToWriteFieldDescriptor()
            : base("BytesToWrite", "Bytes To Write", "A list of bytes to write to the device (write request only)")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // The third argument ties the list to its count field; the other slots are null.
            return new ListFieldInfo<Byte>(null, null, new OltI2CActionSetWriteRequest_BytesToWriteCountFieldDescriptor(), null);
        }

        public override BoundedList<Byte> GetValue(OltI2CActionSetWriteRequest parent)
        {
            return parent.BytesToWrite;
        }

        public override void SetValue(OltI2CActionSetWriteRequest parent, BoundedList<Byte> value)
        {
            parent.BytesToWrite = value;
        }
    }
}
