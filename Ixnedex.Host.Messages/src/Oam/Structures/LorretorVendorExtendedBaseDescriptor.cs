/*
 * Describes the vendor extension base to the framework as a classified structure whose subtype is
 * selected by its Op value. The constructor names Op as the classifier, GetCommonFields lists Op
 * once for display, and GetSubStructures pairs each subtype with the opcode that selects it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Maps opcode values to vendor extension subtypes for display and editing.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Automatcally generated file")]
    internal class LorretorVendorExtendedBaseDescriptor
        :
        ClassifiedStructureDescriptor<LorretorVendorExtendedBase, LorretorOpCode>
    {
        #region Construction
        /// <summary>
        /// The classifier gets its own new Op field descriptor, separate from the instance that
        /// GetCommonFields returns.
        /// </summary>
        public LorretorVendorExtendedBaseDescriptor()
            :
            base(shortName: "LorretorVendorExtendedBase",
                 longName: "LORRETOR Vendor Extended Base",
                 description: "",
                 category: Categories.Misc, classifierField: new LorretorVendorExtendedBase_OpFieldDescriptor())
        {
        }
        #endregion

        #region MessageFramework.ClassifiedStructureDescriptor<LorretorVendorExtendedBase,LorretorOpCode> Members
        /// <summary>
        /// A new array is built on each call, and Op is its only entry.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[] 
            {
                new LorretorVendorExtendedBase_OpFieldDescriptor()
            };
        }

        /// <summary>
        /// For example, an Op of 114 selects LorretorVendorExtendedFirmwareUpdate. The literal is
        /// narrowed to Byte before the cast to LorretorOpCode.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<LorretorOpCode>> GetSubStructures()
        {
            // The entry without a type value acts as the fallback for unmatched opcodes.
            return new SubStructureDescriptor<LorretorOpCode>[]
            {
                new SubStructureDescriptor<LorretorOpCode>( typeof(Ixnedex.Host.Messages.Oam.Structures.LorretorVendorExtendedUnknown) ),
                new SubStructureDescriptor<LorretorOpCode>( typeof(Ixnedex.Host.Messages.Oam.Structures.LorretorVendorExtendedFirmwareUpdate), classifierValue: (LorretorOpCode)(Byte)114 )
            };
        }
        #endregion
    }
}
