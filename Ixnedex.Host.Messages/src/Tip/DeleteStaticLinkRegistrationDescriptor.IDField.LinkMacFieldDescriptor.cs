/*
 * Exposes the LinkMac MAC address of the delete-static-link-registration request and of its
 * response as one named field. Descriptor-driven code can then read and write it on either message
 * without knowing the concrete type.
 */
#pragma warning disable 1591

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    class DeleteStaticLinkRegistration_IDField_LinkMacFieldDescriptor :
        FieldDescriptor<MacAddress, DeleteStaticLinkRegistrationRequest, DeleteStaticLinkRegistrationResponse>
    {
        public DeleteStaticLinkRegistration_IDField_LinkMacFieldDescriptor()
            : base(
                "LinkMac", "Link MAC", "Target logical link"
            )
        {
        }

        public override MacAddress GetValue(DeleteStaticLinkRegistrationRequest parent)
        {
            return parent.LinkMac;
        }

        /// <summary>
        /// The request's LinkMac setter throws ArgumentNullException for null. It raises no
        /// PropertyChanged event when the new value compares equal under == to the current one.
        /// </summary>
        public override void SetValue(DeleteStaticLinkRegistrationRequest parent, MacAddress value)
        {
            parent.LinkMac = value;
        }

        public override MacAddress GetValue(DeleteStaticLinkRegistrationResponse parent)
        {
            return parent.LinkMac;
        }

        public override void SetValue(DeleteStaticLinkRegistrationResponse parent, MacAddress value)
        {
            parent.LinkMac = value;
        }
    }
}
