/*
 * Describes two types to the message framework. OnuFieldSelectorDescriptor lists five byte-valued
 * field descriptors. Each one reads or writes one property of an OnuFieldSelector passed as an
 * untyped parent, throwing ArgumentNullException for a null parent and ArgumentException for any
 * other type. OnuForwardModeDescriptor describes the OnuForwardMode enum as a non-flags set of two
 * named byte values. Both descriptors build their field or entry array anew on every call.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Bound to OnuFieldSelector and filed under ONU management, unlike the shaping descriptors,
    /// which use switch provisioning.
    /// </summary>
    internal sealed class OnuFieldSelectorDescriptor:
        StructureDescriptor<OnuFieldSelector>
    {
        public override string ShortName
        {
            get { return "OnuFieldSelector"; }
        }

        public override string LongName
        {
            get { return "ONU Field Selector"; }
        }

        public override string Description
        {
            get { return "Single ONU field selector"; }
        }

        public override ICategory Category
        {
            get { return Categories.OnuManagement; }
        }

        /// <summary>
        /// Returns null, giving no length-field information for this fixed five-byte structure.
        /// </summary>
        public override ILengthFieldInfo LengthFieldInfo
        {
            get { return null; }
        }

        /// <summary>
        /// Field order matches OnuFieldSelector's Pack and Unpack: RefCount, LayerSelect,
        /// DwordOffset, Lsb, BitWidth.
        /// </summary>
        public override IEnumerable<MessageFramework.IFieldDescriptor>
            GetFields()
        {
            return new IFieldDescriptor[] {
                new RefCountFieldDescriptor(),
                new LayerSelectFieldDescriptor(),
                new DwordOffsetFieldDescriptor(),
                new LsbFieldDescriptor(),
                new BitWidthFieldDescriptor(),
            };
        }


        /// <summary>
        /// Byte field for RefCount, accepting the full range from 0 to 255.
        /// </summary>
        class RefCountFieldDescriptor: FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return "RefCount"; }
            }

            public override string LongName
            {
                get { return "Ref Count"; }
            }

            public override string Description
            {
                get { return "Reference count"; }
            }

            /// <summary>
            /// Throws instead of returning 0 when the parent is null or not an OnuFieldSelector, so
            /// a bad parent never reads as a valid count.
            /// </summary>
            public override byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent is OnuFieldSelector)
                {
                    return ((OnuFieldSelector)parent).RefCount;
                }
                else
                {
                    throw new
                        ArgumentException("parent was not of correct type " +
                            "for this field");
                }
            }

            public override void SetValue(object parent, byte value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent is OnuFieldSelector)
                {
                    ((OnuFieldSelector)parent).RefCount = value;
                }
                else
                {
                    throw new
                        ArgumentException("parent was not of correct type " +
                            "for this field");
                }
            }
        }


        /// <summary>
        /// Byte field backed by the selector's LayerSelect property.
        /// </summary>
        class LayerSelectFieldDescriptor: FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return "LayerSelect"; }
            }

            public override string LongName
            {
                get { return "Layer Select"; }
            }

            public override string Description
            {
                get { return "Layer select"; }
            }

            public override byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent is OnuFieldSelector)
                {
                    return ((OnuFieldSelector)parent).LayerSelect;
                }
                else
                {
                    throw new
                        ArgumentException("parent was not of correct type " +
                            "for this field");
                }
            }

            /// <summary>
            /// Writes LayerSelect after the same two checks. No byte value is rejected.
            /// </summary>
            public override void SetValue(object parent, byte value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent is OnuFieldSelector)
                {
                    ((OnuFieldSelector)parent).LayerSelect = value;
                }
                else
                {
                    throw new
                        ArgumentException("parent was not of correct type " +
                            "for this field");
                }
            }
        }


        /// <summary>
        /// Byte field backed by DwordOffset.
        /// </summary>
        class DwordOffsetFieldDescriptor: FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return "DwordOffset"; }
            }

            public override string LongName
            {
                get { return "Dword Offset"; }
            }

            public override string Description
            {
                get { return "DWORD offset into field"; }
            }

            /// <summary>
            /// Reads DwordOffset through the same null check and then the same type check.
            /// </summary>
            public override byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent is OnuFieldSelector)
                {
                    return ((OnuFieldSelector)parent).DwordOffset;
                }
                else
                {
                    throw new
                        ArgumentException("parent was not of correct type " +
                            "for this field");
                }
            }

            public override void SetValue(object parent, byte value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent is OnuFieldSelector)
                {
                    ((OnuFieldSelector)parent).DwordOffset = value;
                }
                else
                {
                    throw new
                        ArgumentException("parent was not of correct type " +
                            "for this field");
                }
            }
        }


        /// <summary>
        /// Byte field backed by Lsb. Its short name and long name are both Lsb.
        /// </summary>
        class LsbFieldDescriptor: FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return "Lsb"; }
            }

            public override string LongName
            {
                get { return "Lsb"; }
            }

            public override string Description
            {
                get { return "Least significant bit offset"; }
            }

            public override byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent is OnuFieldSelector)
                {
                    return ((OnuFieldSelector)parent).Lsb;
                }
                else
                {
                    throw new
                        ArgumentException("parent was not of correct type " +
                            "for this field");
                }
            }

            /// <summary>
            /// Nothing here relates Lsb to BitWidth. Each byte is stored on its own.
            /// </summary>
            public override void SetValue(object parent, byte value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent is OnuFieldSelector)
                {
                    ((OnuFieldSelector)parent).Lsb = value;
                }
                else
                {
                    throw new
                        ArgumentException("parent was not of correct type " +
                            "for this field");
                }
            }
        }


        /// <summary>
        /// Byte field backed by BitWidth, the last of the five in pack order.
        /// </summary>
        class BitWidthFieldDescriptor: FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return "BitWidth"; }
            }

            public override string LongName
            {
                get { return "Bit Width"; }
            }

            public override string Description
            {
                get { return "Bit width of field"; }
            }

            public override byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent is OnuFieldSelector)
                {
                    return ((OnuFieldSelector)parent).BitWidth;
                }
                else
                {
                    throw new
                        ArgumentException("parent was not of correct type " +
                            "for this field");
                }
            }

            /// <summary>
            /// Follows the same pattern as the other setters: check for a null parent, then check
            /// the type, then assign the byte.
            /// </summary>
            public override void SetValue(object parent, byte value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent is OnuFieldSelector)
                {
                    ((OnuFieldSelector)parent).BitWidth = value;
                }
                else
                {
                    throw new
                        ArgumentException("parent was not of correct type " +
                            "for this field");
                }
            }
        }
    }


    /// <summary>
    /// Describes the OnuForwardMode enum with byte-backed entries, filed under the classification
    /// category.
    /// </summary>
    internal sealed class OnuForwardModeDescriptor:
        EnumDescriptor<OnuForwardMode, byte>
    {
        public override string ShortName
        {
            get { return "OnuForwardMode"; }
        }

        public override string LongName
        {
            get { return "ONU Forward Mode"; }
        }

        public override string Description
        {
            get { return "ONU Forwarding modes"; }
        }

        public override ICategory Category
        {
            get { return Categories.Classification; }
        }

        /// <summary>
        /// Returns false, so the entries are separate values and are not combined as bit flags.
        /// </summary>
        public override bool Flags
        {
            get { return false; }
        }


        /// <summary>
        /// Two entries, each carrying two names, a description and its byte value. A byte of 0x00
        /// maps to Forward802dot1d and 0x01 maps to MacAddrControl.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[] {
                new EnumEntryDescriptor<byte>("Forward802dot1d",
                    "Forward802dot1d", "Forward (per 802.1d)", 0x00),
                new EnumEntryDescriptor<byte>("MacAddrControl", "MAC Addr " +
                    "Control", "MAC address control", 0x01),
            };
        }
    }
}
