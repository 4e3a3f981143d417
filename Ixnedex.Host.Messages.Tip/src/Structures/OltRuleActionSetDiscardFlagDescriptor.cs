/*
 * Describes OltRuleActionSetDiscardFlag to the message framework through a single ushort field,
 * PortBitmap, in the Classification category. The nested accessor checks its object parent for
 * null and for the structure type, then reads or writes PortBitmap. That property is the only
 * field Pack writes after the base action part.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class OltRuleActionSetDiscardFlagDescriptor : StructureDescriptor<OltRuleActionSetDiscardFlag>
    {
        /// <see cref="IStructureDescriptor.ShortName" />
   public override string ShortName
        {
            get { return "OltRuleActionSetDiscardFlag"; }
        }

        /// <see cref="IStructureDescriptor.LongName" />
   public override string LongName
        {
            get { return "OLT Rule Action Set Discard Flag"; }
        }

        /// <see cref="IStructureDescriptor.Description" />
   public override string Description
        {
            get { return "OLT rule action for 'SetDiscardFlag'"; }
        }

        /// <see cref="IStructureDescriptor.Category" />
   public override ICategory Category
        {
            get { return Categories.Classification; }
        }

        /// <see cref="IStructureDescriptor.LengthFieldInfo" />
   public override ILengthFieldInfo LengthFieldInfo
        {
            // Null: no length field is described. The specific part is always two bytes, the size
            // of the ushort.
            get { return null; }
        }

        /// <see cref="IStructureDescriptor.GetFields" />
   public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Contains one entry because PortBitmap is the structure's only field of its own.
            return new IFieldDescriptor[]
            {
                new PortBitmapFieldDescriptor(),
            };
        }

        private class PortBitmapFieldDescriptor : FieldDescriptor<ushort>
        {
            /// <inheritdoc />
            public override string ShortName
            {
                get { return "PortBitmap"; }
            }

            /// <inheritdoc />
            public override string LongName
            {
                get { return "Port Bitmap"; }
            }

            /// <inheritdoc />
            public override string Description
            {
                // By this text, bit 0 is EPON-0 and bit 3 is NNI-1, so 0x0009 selects both. A
                // value of 0 requests automatic selection, not zero ports.
                get { return "Which OLT ports [EPON-0=0...NNI-1=3] to set the discard flag on (0 for auto)"; }
            }

            /// <inheritdoc />
            public override FieldDisplayMode DisplayMode
            {
                // Hex shows the port bits directly, for example 0x0009 instead of 9.
                get { return FieldDisplayMode.Hex; }
            }

            /// <inheritdoc />
            public override ushort GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException(nameof(parent));
                }

                // OltRuleActionSetDiscardFlag is sealed, so only that exact type passes this test;
                // any other type raises ArgumentException.
                if (parent == null || !typeof(OltRuleActionSetDiscardFlag).IsAssignableFrom(parent.GetType()))
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }

                return ((OltRuleActionSetDiscardFlag)parent).PortBitmap;
            }

            /// <inheritdoc />
            public override void SetValue(object parent, ushort value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException(nameof(parent));
                }

                // After this check, any ushort is stored unchanged; bits beyond the ports the
                // description names are not masked off.
                if (parent == null || !typeof(OltRuleActionSetDiscardFlag).IsAssignableFrom(parent.GetType()))
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }

                ((OltRuleActionSetDiscardFlag)parent).PortBitmap = value;
            }
        }
    }
}
