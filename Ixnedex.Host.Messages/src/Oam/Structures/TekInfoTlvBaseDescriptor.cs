/*
 * Describes the TekInfoTlvBase structure to the message framework as a classified structure whose
 * type field picks between two registered sub-structures.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TekInfoTlvBaseDescriptor : ClassifiedStructureDescriptor<TekInfoTlvBase, TekInfoTlvType>
    {
        public TekInfoTlvBaseDescriptor()
            : base("TekInfoTlvBase",
                   "Tek Info TLV Base",
                   "",
                   Categories.Misc,
                   null,
                   new TekInfoTlvBase_TypeFieldDescriptor())
        {
        }

        /// <summary>
        /// Each call builds a new array holding a new type field descriptor, separate from the
        /// instance passed to the base constructor.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[]
            {
                new TekInfoTlvBase_TypeFieldDescriptor()
            };
        }

        public override IEnumerable<SubStructureDescriptor<TekInfoTlvType>> GetSubStructures()
        {
            // TekInfoTlvUnknown is registered with no TekInfoTlvType value, while
            // TekInfoTlvExtensionsSupport is tied to TekInfoTlvType.ExtensionsSupport.
            return new SubStructureDescriptor<TekInfoTlvType>[]
            {
                new SubStructureDescriptor<TekInfoTlvType>(typeof(TekInfoTlvUnknown)),
                new SubStructureDescriptor<TekInfoTlvType>(typeof(TekInfoTlvExtensionsSupport), TekInfoTlvType.ExtensionsSupport)
            };
        }
    }
}
