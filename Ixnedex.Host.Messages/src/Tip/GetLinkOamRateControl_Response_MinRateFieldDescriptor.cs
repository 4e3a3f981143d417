/*
 * Exposes MinRate of a message 153 response as an editable byte field. Any value from 0 to 255 can
 * be read or written, and the setter stores it on the response as given.
 */
using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    #region GetLinkOamRateControl_Response_MinRateFieldDescriptor

    internal class GetLinkOamRateControl_Response_MinRateFieldDescriptor : FieldDescriptor<byte, GetLinkOamRateControlResponseBase>
    {
        public GetLinkOamRateControl_Response_MinRateFieldDescriptor()
            : base("MinRate", "Min Rate", "Number of 100ms periods between heartbeats")
        {
        }

        public override byte GetValue(GetLinkOamRateControlResponseBase parent)
        {
            return parent.MinRate;
        }

        public override void SetValue(GetLinkOamRateControlResponseBase parent, byte value)
        {
            parent.MinRate = value;
        }
    }

    #endregion GetLinkOamRateControl_Response_MinRateFieldDescriptor
}
