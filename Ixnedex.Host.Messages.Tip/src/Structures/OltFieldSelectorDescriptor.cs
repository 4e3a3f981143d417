/*
 * Describes the OltFieldSelector structure to the message framework: its names, its category and
 * five accessor objects, one per property, that read and write a selector instance passed in as a
 * plain object. GetFields hands these accessors out in a fixed order. Each accessor checks that
 * the object it receives is non-null and is an OltFieldSelector before casting it and touching the
 * matching property. The descriptor holds no state of its own, so every call works only on the
 * instance passed to it.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
      #region Descriptor
    /// <summary>
    /// Sealed and internal. The generic argument ties the descriptor to OltFieldSelector, but the
    /// nested accessors repeat that type check at run time because they receive the parent as
    /// object.
    /// </summary>
    internal sealed class OltFieldSelectorDescriptor : StructureDescriptor<OltFieldSelector>
    {
        public override string ShortName
        {
            get { return "OltFieldSelector"; }
        }

        public override string LongName
        {
            get { return "OLT Field Selector"; }
        }

        public override string Description
        {
            get { return "Single OLT field selector"; }
        }

        public override ICategory Category
        {
            get { return Categories.OltManagement; }
        }

        /// <summary>
        /// Returns null, so this structure declares no length field.
        /// </summary>
        public override ILengthFieldInfo LengthFieldInfo
        {
            get { return null; }
        }

        /// <summary>
        /// Builds a new array on each call, with RefCount first and BitWidth last. The RefCount
        /// accessor is typed ushort and the other four are typed byte, matching the property types
        /// they read and write.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new RefCountFieldDescriptor(),
                new LayerSelectFieldDescriptor(),
                new DwordOffsetFieldDescriptor(),
                new LsbFieldDescriptor(),
                new BitWidthFieldDescriptor(),
            };
        }

        /// <summary>
        /// Reads and writes OltFieldSelector.RefCount as a ushort. A null parent raises
        /// ArgumentNullException and a parent of any other type raises ArgumentException, so a
        /// wrong object never reaches the cast.
        /// </summary>
        private class RefCountFieldDescriptor : FieldDescriptor<ushort>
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
            /// IsAssignableFrom accepts OltFieldSelector or any type derived from it. For example,
            /// passing an OltFifoBandwidthPerDomain skips the return and falls through to the
            /// ArgumentException.
            /// </summary>
            public override ushort GetValue( object parent )
            {
                if (parent == null)
                    throw new ArgumentNullException( "parent" );
                if (parent != null && typeof( OltFieldSelector ).IsAssignableFrom( parent.GetType() ))
                    return ((OltFieldSelector)parent).RefCount;

                throw new ArgumentException( "parent was not of correct type for this field" );
            }

            /// <summary>
            /// Runs the same two checks as GetValue before writing the value into the property, so
            /// nothing is written when the parent is bad.
            /// </summary>
            public override void SetValue( object parent, ushort value )
            {
                if (parent == null)
                    throw new ArgumentNullException( "parent" );
                if (parent != null && typeof( OltFieldSelector ).IsAssignableFrom( parent.GetType() ))
                {
                    ((OltFieldSelector)parent).RefCount = value;
                    return;
                }

                throw new ArgumentException( "parent was not of correct type for this field" );
            }
        }

        /// <summary>
        /// Accessor for LayerSelect as a byte, with the same null and type checks as the RefCount
        /// accessor.
        /// </summary>
        private class LayerSelectFieldDescriptor : FieldDescriptor<byte>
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

            public override byte GetValue( object parent )
            {
                if (parent == null)
                    throw new ArgumentNullException( "parent" );
                if (parent != null && typeof( OltFieldSelector ).IsAssignableFrom( parent.GetType() ))
                    return ((OltFieldSelector)parent).LayerSelect;

                throw new ArgumentException( "parent was not of correct type for this field" );
            }

            /// <summary>
            /// Like every SetValue here, the write is the last step, so an exception leaves the
            /// selector unchanged.
            /// </summary>
            public override void SetValue( object parent, byte value )
            {
                if (parent == null)
                    throw new ArgumentNullException( "parent" );
                if (parent != null && typeof( OltFieldSelector ).IsAssignableFrom( parent.GetType() ))
                {
                    ((OltFieldSelector)parent).LayerSelect = value;
                    return;
                }

                throw new ArgumentException( "parent was not of correct type for this field" );
            }
        }

        /// <summary>
        /// Accessor for DwordOffset as a byte. Values from 0 to 255 pass straight through, with no
        /// range check here.
        /// </summary>
        private class DwordOffsetFieldDescriptor : FieldDescriptor<byte>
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

            public override byte GetValue( object parent )
            {
                if (parent == null)
                    throw new ArgumentNullException( "parent" );
                if (parent != null && typeof( OltFieldSelector ).IsAssignableFrom( parent.GetType() ))
                    return ((OltFieldSelector)parent).DwordOffset;

                throw new ArgumentException( "parent was not of correct type for this field" );
            }

            public override void SetValue( object parent, byte value )
            {
                if (parent == null)
                    throw new ArgumentNullException( "parent" );
                if (parent != null && typeof( OltFieldSelector ).IsAssignableFrom( parent.GetType() ))
                {
                    ((OltFieldSelector)parent).DwordOffset = value;
                    return;
                }

                throw new ArgumentException( "parent was not of correct type for this field" );
            }
        }

        /// <summary>
        /// Accessor for Lsb, whose short and long names are identical.
        /// </summary>
        private class LsbFieldDescriptor : FieldDescriptor<byte>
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

            /// <summary>
            /// The value is returned as stored on the selector, with no conversion.
            /// </summary>
            public override byte GetValue( object parent )
            {
                if (parent == null)
                    throw new ArgumentNullException( "parent" );
                if (parent != null && typeof( OltFieldSelector ).IsAssignableFrom( parent.GetType() ))
                    return ((OltFieldSelector)parent).Lsb;

                throw new ArgumentException( "parent was not of correct type for this field" );
            }

            public override void SetValue( object parent, byte value )
            {
                if (parent == null)
                    throw new ArgumentNullException( "parent" );
                if (parent != null && typeof( OltFieldSelector ).IsAssignableFrom( parent.GetType() ))
                {
                    ((OltFieldSelector)parent).Lsb = value;
                    return;
                }

                throw new ArgumentException( "parent was not of correct type for this field" );
            }
        }

        /// <summary>
        /// Accessor for BitWidth, the last field returned by GetFields.
        /// </summary>
        private class BitWidthFieldDescriptor : FieldDescriptor<byte>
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

            public override byte GetValue( object parent )
            {
                if (parent == null)
                    throw new ArgumentNullException( "parent" );
                if (parent != null && typeof( OltFieldSelector ).IsAssignableFrom( parent.GetType() ))
                    return ((OltFieldSelector)parent).BitWidth;

                throw new ArgumentException( "parent was not of correct type for this field" );
            }

            public override void SetValue( object parent, byte value )
            {
                if (parent == null)
                    throw new ArgumentNullException( "parent" );
                if (parent != null && typeof( OltFieldSelector ).IsAssignableFrom( parent.GetType() ))
                {
                    ((OltFieldSelector)parent).BitWidth = value;
                    return;
                }

                throw new ArgumentException( "parent was not of correct type for this field" );
            }
        }
    }
      #endregion Descriptor
}
