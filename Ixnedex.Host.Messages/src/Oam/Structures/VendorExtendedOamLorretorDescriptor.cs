/*
 * Describes VendorExtendedOamLorretor to the message framework as a structure with one field,
 * Value, which holds the LORRETOR-specific body. Reads and writes go straight to the Value
 * property, so that property's rules apply here too.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Editor description exposing the single Value field of the CALLETIA extension.
    /// </summary>
    internal class VendorExtendedOamLorretorDescriptor : StructureDescriptor<VendorExtendedOamLorretor>
    {
        public VendorExtendedOamLorretorDescriptor()
            : base("VendorExtendedOamLorretor", "Vendor Extended OAM LORRETOR", "", Categories.Misc, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new VendorExtendedOamLorretor_ValueFieldDescriptor(),
            };
        }
    }

    internal class VendorExtendedOamLorretor_ValueFieldDescriptor : FieldDescriptor<LorretorVendorExtendedBase, VendorExtendedOamLorretor>
    {
        public VendorExtendedOamLorretor_ValueFieldDescriptor()
            : base("Value", "Value", "")
        {
        }

        /// <summary>
        /// Returns the body object held by the parent, not a copy.
        /// </summary>
        public override LorretorVendorExtendedBase GetValue(VendorExtendedOamLorretor parent)
        {
            return parent.Value;
        }

        /// <summary>
        /// Value is never null because the constructor starts it as LorretorVendorExtendedUnknown.
        /// Passing null therefore reaches the setter's ArgumentNullException, and passing the same
        /// instance does nothing.
        /// </summary>
        public override void SetValue(VendorExtendedOamLorretor parent, LorretorVendorExtendedBase value)
        {
            parent.Value = value;
        }
    }
}
