///////////////////////////////////////////////////////////
//                                                       //
//   WARNING: This is a generated file.                  //
//   Any changes made to this file will be lost when     //
//   this file is regenerated!                           //
//                                                       //
///////////////////////////////////////////////////////////

using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Describes the LegacyOnuInfoExtension family as a classified structure. The Extensions field
    /// is the classifier, and the substructure list maps its values to concrete subtypes, matching
    /// the choice that LegacyOnuInfoExtension.StaticUnpack makes when decoding.
    /// </summary>
    internal class LegacyOnuInfoExtensionDescriptor : ClassifiedStructureDescriptor<LegacyOnuInfoExtension, LegacyOnuInfoExtensions>
    {
        public LegacyOnuInfoExtensionDescriptor() : base("LegacyOnuInfoExtension", "Legacy ONU Info Extension", "Base class for ONU information vendor-specific extensions", Categories.OnuManagement, null, new LegacyOnuInfoExtension_ExtensionsFieldDescriptor()) {}
        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[]{
                    new LegacyOnuInfoExtension_ExtensionsFieldDescriptor()
                };
        }
        public override IEnumerable<SubStructureDescriptor<LegacyOnuInfoExtensions>> GetSubStructures()
        {
            // OnuInfoExtensionUnknown is registered with no classifier value, matching
            // StaticUnpack, which decodes every value other than Ixnedex as that type.
            // LegacyOnuInfoExtensionIxnedex is bound to Ixnedex. A new subtype belongs both here
            // and as a branch in StaticUnpack, so that the description and the decoding agree.
            return new SubStructureDescriptor<LegacyOnuInfoExtensions>[]{
                    new SubStructureDescriptor<LegacyOnuInfoExtensions>(typeof(OnuInfoExtensionUnknown)), 
                    new SubStructureDescriptor<LegacyOnuInfoExtensions>(typeof(LegacyOnuInfoExtensionIxnedex), LegacyOnuInfoExtensions.Ixnedex), 
                };
        }
    }

    internal class LegacyOnuInfoExtension_ExtensionsFieldDescriptor : FieldDescriptor<LegacyOnuInfoExtensions, LegacyOnuInfoExtension>
    {
        public LegacyOnuInfoExtension_ExtensionsFieldDescriptor() : base("Extensions", "Extensions", "The directive that chooses which extensions to apply") {}

        public override LegacyOnuInfoExtensions GetValue(LegacyOnuInfoExtension parent) { return parent.Extensions; }
        /// <summary>
        /// Assigns through the Extensions property, whose base setter returns early on an equal
        /// value, so PropertyChanged is raised only on a real change.
        /// </summary>
        public override void SetValue(LegacyOnuInfoExtension parent, LegacyOnuInfoExtensions value) { parent.Extensions = value; }
    }
}
