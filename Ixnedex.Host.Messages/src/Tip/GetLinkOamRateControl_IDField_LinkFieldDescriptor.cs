/*
 * Lets the framework get and set the Link ID field on both the request and response sides of
 * message 153 through one descriptor. The descriptor places it in all four of its field groups.
 */
using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    #region GetLinkOamRateControl_IDField_LinkFieldDescriptor

    internal class GetLinkOamRateControl_IDField_LinkFieldDescriptor : FieldDescriptor<MacAddress, GetLinkOamRateControlRequestBase, GetLinkOamRateControlResponseBase>
    {
        public GetLinkOamRateControl_IDField_LinkFieldDescriptor()
            : base("Link", "Link", "Link to Get/Set OAM rate On")
        {
        }

        public override MacAddress GetValue(GetLinkOamRateControlRequestBase parent)
        {
            return parent.Link;
        }

        /// <summary>
        /// Stores the given MacAddress as is, without cloning, unlike the Clone and converter
        /// methods.
        /// </summary>
        public override void SetValue(GetLinkOamRateControlRequestBase parent, MacAddress value)
        {
            parent.Link = value;
        }

        public override MacAddress GetValue(GetLinkOamRateControlResponseBase parent)
        {
            return parent.Link;
        }

        public override void SetValue(GetLinkOamRateControlResponseBase parent, MacAddress value)
        {
            parent.Link = value;
        }
    }

    #endregion GetLinkOamRateControl_IDField_LinkFieldDescriptor
}
