/*
 * Describes the ClearDiscardFlag action structure to the message framework through its names, the
 * Classification category, no length-field information and one PortBitmap field. The nested field
 * descriptor exposes that 16-bit bitmap for reading and writing on an untyped parent object, after
 * checking that the parent is non-null and of the structure's type.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed partial class OltRuleActionClearDiscardFlagDescriptor : StructureDescriptor<OltRuleActionClearDiscardFlag>
    {   
        // Implement IStructureDescriptor
        public override string ShortName { get { return "OltRuleActionClearDiscardFlag"; } }
        public override string LongName { get { return "OLT Rule Action Clear Discard Flag";  } }
        public override string Description { get { return "OLT rule action for 'ClearDiscardFlag'"; } }
        public override ICategory Category { get { return Categories.Classification; } }
        public override ILengthFieldInfo LengthFieldInfo { get { return null; } }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Each call returns a new one-entry array.
            return new IFieldDescriptor[]
            {
                new PortBitmapFieldDescriptor(),
            };
        }
    }

    internal sealed partial class OltRuleActionClearDiscardFlagDescriptor : StructureDescriptor<OltRuleActionClearDiscardFlag>
    {   
        /// <summary>
        /// Typed as ushort to match the two bytes the structure packs for PortBitmap.
        /// </summary>
        private class PortBitmapFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName { get { return "PortBitmap"; } }
            public override string LongName { get { return "Port Bitmap"; } }
            public override string Description { get { return "Which OLT ports [EPON-0=0...NNI-1=3] to clear the discard flag on (0 for auto)"; } }
            /// <summary>
            /// Decimal display means a bitmap with bits 0 and 3 set appears as 9.
            /// </summary>
            public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Decimal; } }

            public override ushort GetValue(object parent)
            {
                if (parent == null) throw new System.ArgumentNullException("parent");
                // Subtypes also pass, and any other type results in ArgumentException.
                if (parent != null && typeof(OltRuleActionClearDiscardFlag).IsAssignableFrom(parent.GetType()))
                    return ((OltRuleActionClearDiscardFlag)parent).PortBitmap;
                else
                    throw new System.ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Runs the same checks as GetValue, then stores the value as it is; the setter applies
            /// no range rule, so any ushort from 0 to 65535 is kept.
            /// </summary>
            public override void SetValue(object parent, ushort value)
            {
                if (parent == null) throw new System.ArgumentNullException("parent");
                if (parent != null && typeof(OltRuleActionClearDiscardFlag).IsAssignableFrom(parent.GetType()))
                    ((OltRuleActionClearDiscardFlag)parent).PortBitmap = value;
                else
                    throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
