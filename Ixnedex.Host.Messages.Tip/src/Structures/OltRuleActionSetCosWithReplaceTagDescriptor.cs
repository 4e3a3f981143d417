/*
 * Describes OltRuleActionSetCosWithReplaceTag to the message framework: its names, the
 * Classification category, and accessors for its two byte fields, VlanLayerBitmap and Cos.
 * GetFields lists the fields in the same order that the structure's Pack writes them and its
 * UnpackClassifiedFields reads them, one byte each after the base action part. Each accessor
 * receives the parent as an object, rejects null with ArgumentNullException and any other type
 * with ArgumentException, and then reads or assigns the property directly. As a result, a SetValue
 * call changes the bytes that the next Pack emits.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class OltRuleActionSetCosWithReplaceTagDescriptor : StructureDescriptor<OltRuleActionSetCosWithReplaceTag>
    {
        /// <see cref="IStructureDescriptor.ShortName" />
   public override string ShortName
        {
            get { return "OltRuleActionSetCosWithReplaceTag"; }
        }

        /// <see cref="IStructureDescriptor.LongName" />
   public override string LongName
        {
            get { return "OLT Rule Action Set Cos With Replace Tag"; }
        }

        /// <see cref="IStructureDescriptor.Description" />
   public override string Description
        {
            get { return "OLT rule action for 'SetCosWithReplaceTag'"; }
        }

        /// <see cref="IStructureDescriptor.Category" />
   public override ICategory Category
        {
            get { return Categories.Classification; }
        }

        /// <see cref="IStructureDescriptor.LengthFieldInfo" />
   public override ILengthFieldInfo LengthFieldInfo
        {
            // Null: no length field is described. The structure's GetSpecificByteLength fixes the
            // specific part at two bytes.
            get { return null; }
        }

        /// <see cref="IStructureDescriptor.GetFields" />
   public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // This order mirrors the wire order, with the VlanLayerBitmap byte first and the Cos
            // byte second.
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
                // For example, 0x05 sets bits 0 and 2, which picks the outermost layer and the
                // layer two levels inside it.
                get { return "VLAN layer bitmap (Bit [0] indicates outermost VLAN, Bit [1] the next-to-outermost and so on)"; }
            }

            /// <inheritdoc />
            public override FieldDisplayMode DisplayMode
            {
                // Hex shows which layer bits are set at a glance.
                get { return FieldDisplayMode.Hex; }
            }

            /// <inheritdoc />
            public override byte GetValue(object parent)
            {
                // Null is rejected before the type test so the exception names the parameter.
                if (parent == null)
                {
                    throw new ArgumentNullException(nameof(parent));
                }

                // OltRuleActionSetCosWithReplaceTag is sealed, so only that exact type passes this
                // test, and the cast after it always succeeds.
                if (parent == null || !typeof(OltRuleActionSetCosWithReplaceTag).IsAssignableFrom(parent.GetType()))
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }

                // Returns zero for an instance built by the parameterless constructor that has not
                // yet been set or unpacked.
                return ((OltRuleActionSetCosWithReplaceTag)parent).VlanLayerBitmap;
            }

            /// <inheritdoc />
            public override void SetValue(object parent, byte value)
            {
                // SetValue applies the same checks as GetValue, then hands the value to the
                // property setter, which stores it without validation.
                if (parent == null)
                {
                    throw new ArgumentNullException(nameof(parent));
                }

                if (parent == null || !typeof(OltRuleActionSetCosWithReplaceTag).IsAssignableFrom(parent.GetType()))
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }

                ((OltRuleActionSetCosWithReplaceTag)parent).VlanLayerBitmap = value;
            }
        }

        /// <summary>
        /// Has no DisplayMode override, so Cos uses the FieldDescriptor&lt;byte&gt; default
        /// display.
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

                // Any type other than OltRuleActionSetCosWithReplaceTag raises ArgumentException
                // before the cast.
                if (parent == null || !typeof(OltRuleActionSetCosWithReplaceTag).IsAssignableFrom(parent.GetType()))
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }

                return ((OltRuleActionSetCosWithReplaceTag)parent).Cos;
            }

            /// <inheritdoc />
            public override void SetValue(object parent, byte value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException(nameof(parent));
                }

                // After this check, the byte is stored as given; the next Pack writes it right
                // after VlanLayerBitmap.
                if (parent == null || !typeof(OltRuleActionSetCosWithReplaceTag).IsAssignableFrom(parent.GetType()))
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }

                ((OltRuleActionSetCosWithReplaceTag)parent).Cos = value;
            }
        }
    }
}
