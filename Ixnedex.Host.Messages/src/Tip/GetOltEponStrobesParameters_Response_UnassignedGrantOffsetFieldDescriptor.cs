/*
 * Exposes the response's UnassignedGrantOffset, a UInt24, under the internal name
 * "UnassignedGrantOffset" and the display name "Unassigned Grant Offset".
 */
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
  internal class GetOltEponStrobesParameters_Response_UnassignedGrantOffsetFieldDescriptor : FieldDescriptor<UInt24, GetOltEponStrobesParametersResponseBase>
    {
        public GetOltEponStrobesParameters_Response_UnassignedGrantOffsetFieldDescriptor()
            : base("UnassignedGrantOffset",
               "Unassigned Grant Offset",
               @"Unassigned grant strobe offset")
        {
        }

        /// <summary>
        /// Direct property access. Clone and ToSetRequest copy this value through UInt24's Clone.
        /// </summary>
        public override UInt24 GetValue(GetOltEponStrobesParametersResponseBase parent)
        {
            return parent.UnassignedGrantOffset;
        }

        public override void SetValue(GetOltEponStrobesParametersResponseBase parent, UInt24 value)
        {
            parent.UnassignedGrantOffset = value;
        }
    }
}
