/*
 * Gives the framework get and set access to the nested organization-specific event held by a
 * LinkEventTlvOrganizationSpecific.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class LinkEventTlvOrganizationSpecific_ValueFieldDescriptor
                    :
                    FieldDescriptor<Ixnedex.Host.Messages.Oam.Structures.OrganizationSpecificLinkEventBase, LinkEventTlvOrganizationSpecific >
    {
        #region Construction
        public LinkEventTlvOrganizationSpecific_ValueFieldDescriptor()
            :
            base(shortName: "Value",
                 longName: "Value",
                 description: "")
        {
        }
        #endregion

        #region MessageFramework.FieldDescriptor<> Members
        public override Ixnedex.Host.Messages.Oam.Structures.OrganizationSpecificLinkEventBase GetValue(LinkEventTlvOrganizationSpecific parent)
        {
            return parent.Value;
        }

        public override void SetValue(LinkEventTlvOrganizationSpecific parent, Ixnedex.Host.Messages.Oam.Structures.OrganizationSpecificLinkEventBase value)
        {
            // Goes through the Value setter, so passing null throws ArgumentNullException and
            // assigning the same object again raises no event.
            parent.Value = value;
        }
        #endregion
    }
}
