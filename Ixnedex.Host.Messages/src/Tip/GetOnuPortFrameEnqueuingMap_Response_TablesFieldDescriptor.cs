/*
 * Binds the response's Tables list of OnuPortPriMapping entries to the message framework, and
 * links it to the TablesCount descriptor through GetListInfo.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetOnuPortFrameEnqueuingMap_Response_TablesFieldDescriptor : FieldDescriptor<BoundedList<OnuPortPriMapping>, GetOnuPortFrameEnqueuingMapResponseBase>
    {
        public GetOnuPortFrameEnqueuingMap_Response_TablesFieldDescriptor() :
            base("Tables", "Tables", "Priority mapping tables") { }

        /// <summary>
        /// A new count descriptor is built on each call, and the first two ListFieldInfo arguments
        /// are passed as null.
        /// </summary>
        public override IListFieldInfo GetListInfo() { return new ListFieldInfo<OnuPortPriMapping>(null, null, new GetOnuPortFrameEnqueuingMap_Response_TablesCountFieldDescriptor()); }

        public override BoundedList<OnuPortPriMapping> GetValue(GetOnuPortFrameEnqueuingMapResponseBase parent) { return parent.Tables; }
        public override void SetValue(GetOnuPortFrameEnqueuingMapResponseBase parent, BoundedList<OnuPortPriMapping> value) { parent.Tables = value; }
    }
}
