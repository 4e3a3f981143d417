/*
 * Exposes the response's RangingPolarity, an OltStrobePolarity, under the internal name
 * "RangingPolarity" and the display name "Ranging Polarity".
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
  internal class GetOltEponStrobesParameters_Response_RangingPolarityFieldDescriptor : FieldDescriptor<OltStrobePolarity, GetOltEponStrobesParametersResponseBase>
    {
        public GetOltEponStrobesParameters_Response_RangingPolarityFieldDescriptor()
            : base("RangingPolarity",
               "Ranging Polarity",
               @"Ranging strobe polarity")
        {
        }

        /// <summary>
        /// Clone and ToSetRequest copy this value by plain assignment, while the strobe and offset
        /// fields are copied through Clone.
        /// </summary>
        public override OltStrobePolarity GetValue(GetOltEponStrobesParametersResponseBase parent)
        {
            return parent.RangingPolarity;
        }

        public override void SetValue(GetOltEponStrobesParametersResponseBase parent, OltStrobePolarity value)
        {
            parent.RangingPolarity = value;
        }
    }
}
