/*
 * Describes the ClearAddVlan action structure to the message framework through its names, the
 * Classification category, no length-field information and one field. The nested field descriptor
 * gives generic code get and set access to VlanLayerBitmap on an object passed as a plain parent,
 * after checking that the parent is non-null and of the right type.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed partial class OltRuleActionClearAddVlanDescriptor : StructureDescriptor<OltRuleActionClearAddVlan>
    {   
        // Implement IStructureDescriptor
        public override string ShortName { get { return "OltRuleActionClearAddVlan"; } }
        public override string LongName { get { return "OLT Rule Action Clear Add Vlan";  } }
        public override string Description { get { return "OLT rule action for 'ClearAddVlan'"; } }
        public override ICategory Category { get { return Categories.Classification; } }
        public override ILengthFieldInfo LengthFieldInfo { get { return null; } }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // A new array is built on every call and holds only the VlanLayerBitmap field.
            return new IFieldDescriptor[]
            {
                new VlanLayerBitmapFieldDescriptor(),
            };
        }
    }

    internal sealed partial class OltRuleActionClearAddVlanDescriptor : StructureDescriptor<OltRuleActionClearAddVlan>
    {   
        /// <summary>
        /// Typed as byte to match the single byte that the structure packs for the bitmap.
        /// </summary>
        private class VlanLayerBitmapFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName { get { return "VlanLayerBitmap"; } }
            public override string LongName { get { return "Vlan Layer Bitmap"; } }
            public override string Description { get { return "VLAN layer bitmap (Bit [0] indicates outermost VLAN, Bit [1] the next-to-outermost and so on)"; } }

            public override byte GetValue(object parent)
            {
                if (parent == null) throw new System.ArgumentNullException("parent");
                // Accepts the structure type or a subtype, and any other object ends in
                // ArgumentException rather than a cast failure.
                if (parent != null && typeof(OltRuleActionClearAddVlan).IsAssignableFrom(parent.GetType()))
                    return ((OltRuleActionClearAddVlan)parent).VlanLayerBitmap;
                else
                    throw new System.ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Writes value to the parent's VlanLayerBitmap after the same null and type checks as
            /// GetValue.
            /// </summary>
            public override void SetValue(object parent, byte value)
            {
                if (parent == null) throw new System.ArgumentNullException("parent");
                if (parent != null && typeof(OltRuleActionClearAddVlan).IsAssignableFrom(parent.GetType()))
                    ((OltRuleActionClearAddVlan)parent).VlanLayerBitmap = value;
                else
                    throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
