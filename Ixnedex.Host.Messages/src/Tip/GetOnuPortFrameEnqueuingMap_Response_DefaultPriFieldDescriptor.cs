/*
 * Binds the response-only DefaultPri byte to the message framework under the names given in the
 * constructor; it appears only in the response and all-field lists.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetOnuPortFrameEnqueuingMap_Response_DefaultPriFieldDescriptor : FieldDescriptor<byte, GetOnuPortFrameEnqueuingMapResponseBase>
    {
        public GetOnuPortFrameEnqueuingMap_Response_DefaultPriFieldDescriptor() :
            base("DefaultPri", "Default Pri", "Default priority for port") { }

        public override byte GetValue(GetOnuPortFrameEnqueuingMapResponseBase parent) { return parent.DefaultPri; }
        /// <summary>
        /// Stores the given byte as it is, with no range check.
        /// </summary>
        public override void SetValue(GetOnuPortFrameEnqueuingMapResponseBase parent, byte value) { parent.DefaultPri = value; }
    }
}
