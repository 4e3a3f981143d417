/*
 * Exposes the two byte fields of OltRuleActionSetCos, VlanLayerBitmap and Cos, to the message
 * framework as named and described field descriptors under the Classification category. GetFields
 * hands out one accessor object per field. Each accessor receives the parent structure as a plain
 * object, checks that it is non-null and of a type assignable to OltRuleActionSetCos, and then
 * reads or writes the matching property. The descriptor and its accessors hold no state of their
 * own, so every call acts only on the parent passed in.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class OltRuleActionSetCosDescriptor : StructureDescriptor<OltRuleActionSetCos>
    {
        /// <see cref="IStructureDescriptor.ShortName" />
   public override string ShortName
        {
            get { return "OltRuleActionSetCos"; }
        }

        /// <see cref="IStructureDescriptor.LongName" />
   public override string LongName
        {
            get { return "OLT Rule Action Set Cos"; }
        }

        /// <see cref="IStructureDescriptor.Description" />
   public override string Description
        {
            get { return "OLT rule action for 'SetCos'"; }
        }

        /// <see cref="IStructureDescriptor.Category" />
   public override ICategory Category
        {
            get { return Categories.Classification; }
        }

        /// <see cref="IStructureDescriptor.LengthFieldInfo" />
   public override ILengthFieldInfo LengthFieldInfo
        {
            // Null means this structure describes no length field of its own.
            get { return null; }
        }

        /// <see cref="IStructureDescriptor.GetFields" />
   public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // A new array and new accessor instances are built on every call. Callers enumerate
            // the fields in this order: VlanLayerBitmap, then Cos.
            return new IFieldDescriptor[]
            {
                new VlanLayerBitmapFieldDescriptor(),
                new CosFieldDescriptor(),
            };
        }

        private class VlanLayerBitmapFieldDescriptor : FieldDescriptor<byte>
        {
            /// <inheritdoc />
            public override string ShortName
            {
                get { return "VlanLayerBitmap"; }
            }

            /// <inheritdoc />
            public override string LongName
            {
                get { return "Vlan Layer Bitmap"; }
            }

            /// <inheritdoc />
            public override string Description
            {
                // As this text defines it, a value of 0x03 sets bits 0 and 1, which selects the
                // outermost and the next-to-outermost VLAN layers.
                get { return "VLAN layer bitmap (Bit [0] indicates outermost VLAN, Bit [1] the next-to-outermost and so on)"; }
            }

            /// <inheritdoc />
            public override FieldDisplayMode DisplayMode
            {
                // Hex suits a bitmap because each set bit maps to one layer; 0x03 reads more
                // clearly than 3.
                get { return FieldDisplayMode.Hex; }
            }

            /// <inheritdoc />
            public override byte GetValue(object parent)
            {
                // Null is rejected first, with ArgumentNullException naming the parameter, before
                // any type test or cast.
                if (parent == null)
                {
                    throw new ArgumentNullException(nameof(parent));
                }

                // IsAssignableFrom accepts OltRuleActionSetCos or any type derived from it.
                // Anything else raises ArgumentException, so the cast below cannot raise
                // InvalidCastException.
                if (parent == null || !typeof(OltRuleActionSetCos).IsAssignableFrom(parent.GetType()))
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }

                return ((OltRuleActionSetCos)parent).VlanLayerBitmap;
            }

            /// <inheritdoc />
            public override void SetValue(object parent, byte value)
            {
                // SetValue runs the same two checks as GetValue before it writes.
                if (parent == null)
                {
                    throw new ArgumentNullException(nameof(parent));
                }

                if (parent == null || !typeof(OltRuleActionSetCos).IsAssignableFrom(parent.GetType()))
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }

                ((OltRuleActionSetCos)parent).VlanLayerBitmap = value;
            }
        }

        /// <summary>
        /// This accessor does not override DisplayMode, so Cos uses the FieldDescriptor&lt;byte&gt;
        /// default display rather than hex.
        /// </summary>
        private class CosFieldDescriptor : FieldDescriptor<byte>
        {
            /// <inheritdoc />
            public override string ShortName
            {
                get { return "Cos"; }
            }

            /// <inheritdoc />
            public override string LongName
            {
                get { return "Cos"; }
            }

            /// <inheritdoc />
            public override string Description
            {
                get { return "COS"; }
            }

            /// <inheritdoc />
            public override byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException(nameof(parent));
                }

                if (parent == null || !typeof(OltRuleActionSetCos).IsAssignableFrom(parent.GetType()))
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }

                // Returns the stored byte as is; no range of COS values is checked on the way out.
                return ((OltRuleActionSetCos)parent).Cos;
            }

            /// <inheritdoc />
            public override void SetValue(object parent, byte value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException(nameof(parent));
                }

                // Once this check passes, any byte from 0 to 255 is assigned unchanged; this
                // accessor enforces no COS range.
                if (parent == null || !typeof(OltRuleActionSetCos).IsAssignableFrom(parent.GetType()))
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }

                ((OltRuleActionSetCos)parent).Cos = value;
            }
        }
    }
}
