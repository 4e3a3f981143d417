/*
 * Describes the ClearCos action structure to the message framework through its names, the
 * Classification category, no length-field information and one VlanLayerBitmap field. The nested
 * field descriptor maps get and set calls on an untyped parent onto the structure's property and
 * rejects null or wrongly typed parents.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed partial class OltRuleActionClearCosDescriptor : StructureDescriptor<OltRuleActionClearCos>
    {   
        // Implement IStructureDescriptor
        public override string ShortName { get { return "OltRuleActionClearCos"; } }
        public override string LongName { get { return "OLT Rule Action Clear Cos";  } }
        public override string Description { get { return "OLT rule action for 'ClearCos'"; } }
        public override ICategory Category { get { return Categories.Classification; } }
        public override ILengthFieldInfo LengthFieldInfo { get { return null; } }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // A new array is built on each call and holds the single bitmap field.
            return new IFieldDescriptor[]
            {
                new VlanLayerBitmapFieldDescriptor(),
            };
        }
    }

    internal sealed partial class OltRuleActionClearCosDescriptor : StructureDescriptor<OltRuleActionClearCos>
    {   
        /// <summary>
        /// Typed as byte to match the one byte the structure packs for VlanLayerBitmap.
        /// </summary>
        private class VlanLayerBitmapFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName { get { return "VlanLayerBitmap"; } }
            public override string LongName { get { return "Vlan Layer Bitmap"; } }
            public override string Description { get { return "VLAN layer bitmap (Bit [0] indicates outermost VLAN, Bit [1] the next-to-outermost and so on)"; } }
            /// <summary>
            /// Asks for decimal display, so a bitmap with bits 0 and 2 set shows as 5.
            /// </summary>
            public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Decimal; } }

            public override byte GetValue(object parent)
            {
                if (parent == null) throw new System.ArgumentNullException("parent");
                // Subtypes of OltRuleActionClearCos pass this test, and other objects cause
                // ArgumentException.
                if (parent != null && typeof(OltRuleActionClearCos).IsAssignableFrom(parent.GetType()))
                    return ((OltRuleActionClearCos)parent).VlanLayerBitmap;
                else
                    throw new System.ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Stores value in the parent's VlanLayerBitmap after the same null and type checks as
            /// GetValue.
            /// </summary>
            public override void SetValue(object parent, byte value)
            {
                if (parent == null) throw new System.ArgumentNullException("parent");
                if (parent != null && typeof(OltRuleActionClearCos).IsAssignableFrom(parent.GetType()))
                    ((OltRuleActionClearCos)parent).VlanLayerBitmap = value;
                else
                    throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
