/*
 * Exposes the Link field of message 319 to the generic field framework, once for the request and
 * once for the response. Each accessor reads or writes the Link property directly, so the
 * property's own rules apply. Assigning null throws ArgumentNullException, and assigning an equal
 * value raises no PropertyChanged.
 */
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    internal class ClearAllOltDynamicMacTableForLink_IDField_LinkFieldDescriptor : FieldDescriptor<MacAddress, ClearAllOltDynamicMacTableForLinkRequest, ClearAllOltDynamicMacTableForLinkResponse>
    {
        /// <summary>
        /// The base arguments are the field name, the display name and the description.
        /// </summary>
        public ClearAllOltDynamicMacTableForLink_IDField_LinkFieldDescriptor()
            : base("Link", "Link", "Link to clear entries for")
        {
        }

        #region Request Methods

        public override MacAddress GetValue(ClearAllOltDynamicMacTableForLinkRequest parent)
        {
            return parent.Link;
        }

        public override void SetValue(ClearAllOltDynamicMacTableForLinkRequest parent, MacAddress value)
        {
            parent.Link = value;
        }

        #endregion
        #region Response Methods

        public override MacAddress GetValue(ClearAllOltDynamicMacTableForLinkResponse parent)
        {
            return parent.Link;
        }

        public override void SetValue(ClearAllOltDynamicMacTableForLinkResponse parent, MacAddress value)
        {
            parent.Link = value;
        }

        #endregion
    }
}
