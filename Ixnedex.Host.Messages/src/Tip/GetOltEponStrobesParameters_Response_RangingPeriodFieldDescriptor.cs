/*
 * Exposes the response's RangingPeriod, a UInt24, under the internal name "RangingPeriod" and the
 * display name "Ranging Period".
 */
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
  internal class GetOltEponStrobesParameters_Response_RangingPeriodFieldDescriptor : FieldDescriptor<UInt24, GetOltEponStrobesParametersResponseBase>
    {
        public GetOltEponStrobesParameters_Response_RangingPeriodFieldDescriptor()
            : base("RangingPeriod",
               "Ranging Period",
               @"Ranging strobe period")
        {
        }

        /// <summary>
        /// Direct property access on the response base. The value is cloned when the response is
        /// copied or converted.
        /// </summary>
        public override UInt24 GetValue(GetOltEponStrobesParametersResponseBase parent)
        {
            return parent.RangingPeriod;
        }

        public override void SetValue(GetOltEponStrobesParametersResponseBase parent, UInt24 value)
        {
            parent.RangingPeriod = value;
        }
    }
}
