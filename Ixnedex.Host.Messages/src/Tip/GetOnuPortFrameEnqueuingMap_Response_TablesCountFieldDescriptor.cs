/*
 * Gives a read-only view of the Tables element count on the response base, and serves as the count
 * field of the Tables list descriptor.
 */
using System;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetOnuPortFrameEnqueuingMap_Response_TablesCountFieldDescriptor : FieldDescriptor<byte, GetOnuPortFrameEnqueuingMapResponseBase>
    {
        public GetOnuPortFrameEnqueuingMap_Response_TablesCountFieldDescriptor() :
            base("TablesCount", "Tables Count", "Number of elements in Tables") { }

        /// <summary>
        /// Reports the field as not settable, and only GetValue is overridden here.
        /// </summary>
        public override Boolean CanSetValue { get { return false; } }

        public override byte GetValue(GetOnuPortFrameEnqueuingMapResponseBase parent) { return parent.TablesCount; }
    }
}
