/*
 * Binds the response-only Reserved byte to the message framework; the message descriptor lists it
 * between DefaultPri and TablesCount, in that order.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetOnuPortFrameEnqueuingMap_Response_ReservedFieldDescriptor : FieldDescriptor<byte, GetOnuPortFrameEnqueuingMapResponseBase>
    {
        public GetOnuPortFrameEnqueuingMap_Response_ReservedFieldDescriptor() :
            base("Reserved", "Reserved", "Reserved field -- set to zero") { }

        public override byte GetValue(GetOnuPortFrameEnqueuingMapResponseBase parent) { return parent.Reserved; }
        /// <summary>
        /// Stores the given byte unchanged.
        /// </summary>
        public override void SetValue(GetOnuPortFrameEnqueuingMapResponseBase parent, byte value) { parent.Reserved = value; }
    }
}
