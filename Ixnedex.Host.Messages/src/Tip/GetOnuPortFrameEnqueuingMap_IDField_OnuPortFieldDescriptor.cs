/*
 * Exposes the OnuPort identifier to the message framework by name, display name and description,
 * and reads and writes it on both the request and response bases.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetOnuPortFrameEnqueuingMap_IDField_OnuPortFieldDescriptor : FieldDescriptor<PortLabel, GetOnuPortFrameEnqueuingMapRequestBase, GetOnuPortFrameEnqueuingMapResponseBase>
    {
        public GetOnuPortFrameEnqueuingMap_IDField_OnuPortFieldDescriptor() :
            base("OnuPort", "ONU Port", "ONU port to manage") { }

        /// <summary>
        /// These request overloads are matched by the response pair below, so the single descriptor
        /// can appear in the ID, request and response field lists.
        /// </summary>
        public override PortLabel GetValue(GetOnuPortFrameEnqueuingMapRequestBase parent) { return parent.OnuPort; }
        public override void SetValue(GetOnuPortFrameEnqueuingMapRequestBase parent, PortLabel value) { parent.OnuPort = value; }

        public override PortLabel GetValue(GetOnuPortFrameEnqueuingMapResponseBase parent) { return parent.OnuPort; }
        public override void SetValue(GetOnuPortFrameEnqueuingMapResponseBase parent, PortLabel value) { parent.OnuPort = value; }
    }
}
