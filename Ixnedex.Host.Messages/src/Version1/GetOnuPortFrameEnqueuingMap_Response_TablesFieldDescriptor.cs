/*
 * Describes the Tables field of GetOnuPortFrameEnqueuingMapResponseBase to the message framework.
 * It gives the field's names and description, reads and writes it through the parent's Tables
 * property, and supplies list metadata linking it to the count field's descriptor.
 */
namespace Ixnedex.Host.Messages.Version1 {
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Version1.Structures;
    using Utilities;

    internal class GetOnuPortFrameEnqueuingMap_Response_TablesFieldDescriptor : FieldDescriptor<BoundedList<OnuPortPriMapping>, GetOnuPortFrameEnqueuingMapResponseBase> {
        public GetOnuPortFrameEnqueuingMap_Response_TablesFieldDescriptor() : base("Tables", "Tables", "Priority mapping tables") {
        }

        public override IListFieldInfo GetListInfo() {
            // Only the count descriptor is supplied; the other three list settings are passed as
            // null.
            return new ListFieldInfo<OnuPortPriMapping>(null, null, new GetOnuPortFrameEnqueuingMap_Response_TablesCountFieldDescriptor(), null);
        }

        public override BoundedList<OnuPortPriMapping> GetValue(GetOnuPortFrameEnqueuingMapResponseBase parent) {
            return parent.Tables;
        }

        public override void SetValue(GetOnuPortFrameEnqueuingMapResponseBase parent, BoundedList<OnuPortPriMapping> value) {
            parent.Tables = value;
        }
    }
}
