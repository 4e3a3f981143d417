/*
 * Registers TelbezoDbaProvGetRequest with the descriptor framework in the Misc category, with null
 * length-field info and an empty field list.
 */
using System.Collections;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Structure Descriptor
    /// Structure Descriptor for TelbezoDbaProvGetRequest
    internal class TelbezoDbaProvGetRequestDescriptor : StructureDescriptor<TelbezoDbaProvGetRequest>
    {
        #region Constructors
        public TelbezoDbaProvGetRequestDescriptor()
            : base("TelbezoDbaProvGetRequest", "TELBEZO DBA Prov Get Request", "", Categories.Misc, null){}
        #endregion

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Empty because the get request carries nothing beyond the DbaCode byte that its base
            // packs and unpacks.
            return new IFieldDescriptor[]
                {
                };
        }
    }
    #endregion
}
