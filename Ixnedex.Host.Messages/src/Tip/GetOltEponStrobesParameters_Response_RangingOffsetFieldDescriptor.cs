/*
 * Exposes the response's RangingOffset, a UInt24, under the internal name "RangingOffset" and the
 * display name "Ranging Offset".
 */
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
  internal class GetOltEponStrobesParameters_Response_RangingOffsetFieldDescriptor : FieldDescriptor<UInt24, GetOltEponStrobesParametersResponseBase>
    {
        public GetOltEponStrobesParameters_Response_RangingOffsetFieldDescriptor()
            : base("RangingOffset",
               "Ranging Offset",
               @"Ranging strobe offset")
        {
        }

        /// <summary>
        /// Direct property access. Clone and ToSetRequest copy this value through UInt24's Clone.
        /// </summary>
        public override UInt24 GetValue(GetOltEponStrobesParametersResponseBase parent)
        {
            return parent.RangingOffset;
        }

        public override void SetValue(GetOltEponStrobesParametersResponseBase parent, UInt24 value)
        {
            parent.RangingOffset = value;
        }
    }
}
