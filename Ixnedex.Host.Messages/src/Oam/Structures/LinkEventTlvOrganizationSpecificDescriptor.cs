/*
 * Describes LinkEventTlvOrganizationSpecific to the message framework under the Misc category,
 * exposing its nested Value as the single field.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class LinkEventTlvOrganizationSpecificDescriptor
        :
        StructureDescriptor<LinkEventTlvOrganizationSpecific>
    {
        #region Construction
        public LinkEventTlvOrganizationSpecificDescriptor()
            :
            base(  shortName: "LinkEventTlvOrganizationSpecific",
                   longName: "Link Event TLV Organization Specific",
                   description: "", category: Categories.Misc
                )
        {
        }
        #endregion

        #region MessageFramework.StructureDescriptor<LinkEventTlvOrganizationSpecific> Members
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Returns a fresh one-element array holding the Value descriptor on each call.
            return new IFieldDescriptor[] 
            {
                new LinkEventTlvOrganizationSpecific_ValueFieldDescriptor()
            };
        }
        #endregion
    }
}
