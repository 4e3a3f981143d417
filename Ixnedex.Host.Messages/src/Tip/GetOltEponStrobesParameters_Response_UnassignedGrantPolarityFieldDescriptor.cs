/*
 * Exposes the response's UnassignedGrantPolarity, an OltStrobePolarity, under the internal name
 * "UnassignedGrantPolarity" and the display name "Unassigned Grant Polarity".
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
  internal class GetOltEponStrobesParameters_Response_UnassignedGrantPolarityFieldDescriptor : FieldDescriptor<OltStrobePolarity, GetOltEponStrobesParametersResponseBase>
    {
        public GetOltEponStrobesParameters_Response_UnassignedGrantPolarityFieldDescriptor()
            : base("UnassignedGrantPolarity",
               "Unassigned Grant Polarity",
               @"Unassigned grant strobe polarity")
        {
        }

        /// <summary>
        /// Last of the ten fields in both lists. Clone and ToSetRequest copy it by plain assignment
        /// rather than through Clone.
        /// </summary>
        public override OltStrobePolarity GetValue(GetOltEponStrobesParametersResponseBase parent)
        {
            return parent.UnassignedGrantPolarity;
        }

        public override void SetValue(GetOltEponStrobesParametersResponseBase parent, OltStrobePolarity value)
        {
            parent.UnassignedGrantPolarity = value;
        }
    }
}
