/*
 * Describes OrganizationSpecificInfoTek to the framework as a plain structure whose only listed
 * field is its TLV list. The OUI is not exposed as a field here.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    class OrganizationSpecificInfoTekDescriptor : StructureDescriptor<OrganizationSpecificInfoTek>
    {

        #region Constructor

        public OrganizationSpecificInfoTekDescriptor()
            : base("OrganizationSpecificInfoTek", "Organization Specific Info Tek", "", Categories.Misc, null)
        {
        }

        #endregion

        #region Descriptor Overrides

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]{
                  new OrganizationSpecificInfoTek_TlvsFieldDescriptor()
          };
        }

        #endregion
    }
}
