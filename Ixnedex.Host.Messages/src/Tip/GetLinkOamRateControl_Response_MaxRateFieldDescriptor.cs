/*
 * Exposes MaxRate of a message 153 response as an editable byte field. Any value from 0 to 255 can
 * be read or written, and the setter stores it on the response as given.
 */
using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    #region GetLinkOamRateControl_Response_MaxRateFieldDescriptor

    internal class GetLinkOamRateControl_Response_MaxRateFieldDescriptor : FieldDescriptor<byte, GetLinkOamRateControlResponseBase>
    {
        public GetLinkOamRateControl_Response_MaxRateFieldDescriptor()
            : base("MaxRate", "Max Rate", "Maximum number of OAM frames in units of PDUs/100ms")
        {
        }

        public override byte GetValue(GetLinkOamRateControlResponseBase parent)
        {
            return parent.MaxRate;
        }

        public override void SetValue(GetLinkOamRateControlResponseBase parent, byte value)
        {
            parent.MaxRate = value;
        }
    }

    #endregion GetLinkOamRateControl_Response_MaxRateFieldDescriptor
}
