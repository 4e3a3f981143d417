using System;
using System.IO;
using Utilities;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// <para>Represents the TelbezoExtAttributeValueUnknown structure in MIB Description</para>
    /// <para>The structure is defined as follows:</para>
    /// <para>Field  | Type    | Length | Default Value</para>
    /// <para>-------|---------|--------|--------------</para>
    /// <para>      N/A | Leaf    |   1    |      N/A     </para>
    /// <para>      N/A | Length  |   1    | 0x24         </para>
    /// <para>      N/A | Width   |   1    |      N/A     </para>
    /// <para>Unknown | Unknown |   N    |      N/A     </para>
    /// </summary>
    public class TelbezoExtAttributeValueUnknown : TelbezoExtAttributeValueBase, IEquatable<TelbezoExtAttributeValueUnknown>
    {
        /// <summary>
        /// Raw content bytes of an attribute whose leaf has no dedicated structure.
        /// </summary>
        private BoundedList<Byte> unknown;

        /// <summary>
        /// Raw width byte as received. 0 means 128 content bytes; 128 or more marks the content as
        /// absent.
        /// </summary>
        private Byte widthCache;

        /// <summary>
        /// Starts empty; it is filled only by unpacking.
        /// </summary>
        private ReadOnlyCollection<Byte> unparsedBytes = new ReadOnlyCollection<Byte>(new Byte[0]);

        /// <summary>
        /// Unknown
        /// </summary>
        public BoundedList<Byte> Unknown
        {
            get { return unknown; }
            set
            {
                if ((Object)value == this.Unknown)
                {
                    return;
                }

                if ((Object)value == null)
                {
                    throw new ArgumentNullException();
                }

                // A replacement list must have the same entry bounds as the current one, so the
                // bounds set at construction cannot be changed by swapping lists.
                if (value.MinimumEntries != unknown.MinimumEntries 
                    || value.MaximumEntries != unknown.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                unknown = value;
                
                this.OnPropertyChanged(new PropertyChangedEventArgs("Unknown"));
            }
        }

        /// <summary>
        /// Whether the object <see cref="TelbezoExtAttributeValueUnknown.Unknown">Unknown</see> exists in the structure.
        /// </summary>
        /// <remarks>
        /// If <see cref="TelbezoExtAttributeValueUnknown.HasUnknown">HasUnknown</see> is true, the object <see cref="TelbezoExtAttributeValueUnknown.Unknown">Unknown</see> exists in the structure, and should be valid.
        /// If <see cref="TelbezoExtAttributeValueUnknown.HasUnknown">HasUnknown</see> is false, <see cref="TelbezoExtAttributeValueUnknown.Unknown">Unknown</see> does not exist in the structure.
        /// <see cref="TelbezoExtAttributeValueUnknown.HasUnknown">HasUnknown</see> is true when the structure is generated locally.  
        /// When the structure is loaded via <see cref="TelbezoExtAttributeValueUnknown.StaticUnpack(BinaryReader, long)">StaticUnpack</see>, it may be false.
        /// </remarks>
        public Boolean HasUnknown
        {
            // Presence is decided only by the width byte. A value of 128 or more means no Unknown
            // bytes were carried.
            get { return widthCache < 128; }
        }

        /// <summary>
        /// Retrieves the number of bytes in the structure <see cref="TelbezoExtAttributeValueUnknown"/>.
        /// </summary>
        /// <remarks>
        /// This parameter is read-only.  The value is calculated automatically by setting the length of the 
        /// <see cref="TelbezoExtAttributeValueUnknown.Unknown">Unknown</see> field.
        /// </remarks>
        public Byte Width
        {
            get 
            {
                // A width of 128 or more is echoed back unchanged, so an absent container keeps
                // its original width byte.
                if (widthCache >= 128)
                {
                    return widthCache;
                }
                
                Int32 Count = unparsedBytes.Count;
                
                if (HasUnknown)
                {
                    Count += Unknown.Count;
                }

                // One width byte cannot express more than 128 content bytes; anything larger is
                // rejected here and not truncated.
                if (Count > 128)
                {
                    throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");
                }

                // Exactly 128 is encoded as 0. For example, 20 Unknown bytes and no unparsed bytes
                // give a width of 20.
                return (Byte)((Count == 128) ? 0 : Count);
            }
            set
            {
                widthCache = value;
            }
        }

        /// <summary>
        /// Creates a new TelbezoExtAttributeValueUnknown describing the Unknown structure from MIB description.
        /// </summary>
        /// <remarks>
        /// When this constructor is used, all appropriate <see cref="TelbezoExtAttributeValueUnknown.HasUnknown">HasUnknown</see> properties will be true.
        /// HasUnknown properties to optional structures are only false in structures received via <see cref="TelbezoExtAttributeValueUnknown.StaticUnpack(BinaryReader, long)">StaticUnpack</see>.
        /// </remarks>
        public TelbezoExtAttributeValueUnknown()
        {
            // The list starts empty; the constructors that take bytes fill it by appending.
            unknown = new BoundedList<Byte>();

            // Sets the leaf through this.Leaf, unlike the sibling types, which assign base.Leaf
            // directly.
            this.Leaf = TelbezoLeafExtAttribute.End; 
        }

        /// <summary>
        /// Creates a new TelbezoExtAttributeValueUnknown describing the Unknown structure from MIB description.
        /// </summary>
        /// <remarks>
        /// When this constructor is used, all appropriate <see cref="TelbezoExtAttributeValueUnknown.HasUnknown">HasUnknown</see> properties will be true.
        /// HasUnknown properties to optional structures are only false in structures received via <see cref="TelbezoExtAttributeValueUnknown.StaticUnpack(BinaryReader, long)">StaticUnpack</see>.
        /// </remarks>
        public TelbezoExtAttributeValueUnknown(IEnumerable<Byte> unknown)
            : this()
        {
            // Appends to the existing list, so its bounds come from the default list created
            // above.
            Unknown.AddRange(unknown);
        }

        /// <summary>
        /// Creates a new TelbezoExtAttributeValueUnknown describing the Unknown structure from MIB description.
        /// </summary>
        /// <remarks>
        /// When this constructor is used, all appropriate <see cref="TelbezoExtAttributeValueUnknown.HasUnknown">HasUnknown</see> properties will be true.
        /// HasUnknown properties to optional structures are only false in structures received via <see cref="TelbezoExtAttributeValueUnknown.StaticUnpack(BinaryReader, long)">StaticUnpack</see>.
        /// </remarks>
        public TelbezoExtAttributeValueUnknown(params Byte[] unknown)
            : this()
        {
            Unknown.AddRange(unknown);
        }

        /// <summary>
        /// Retrieves the unparsed bytes that were received in the OAM frame that should have been part of this structure.
        /// </summary>
        public IList<Byte> GetUnparsedBytes()
        {
            return unparsedBytes;
        }

        /// <summary>
        /// Determines whether two TelbezoExtAttributeValueUnknown objects are equivelent.
        /// </summary>
        /// <param name="other">The <see cref="TelbezoExtAttributeValueUnknown"/> object to compare to.</param>
        /// <returns>true if the objects have the same values. false otherwise</returns>
        public bool Equals(TelbezoExtAttributeValueUnknown other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            // Entries are compared element by element, together with presence.
            return base.Equals(other)
                && this.Unknown.EntriesEqual(other.Unknown)
                && this.HasUnknown == other.HasUnknown;
        }
        
        /// <summary>
        /// Determines whether two TelbezoExtAttributeValueBase objects are equivelent.
        /// </summary>
        /// <param name="other">The <see cref="TelbezoExtAttributeValueBase"/> object to compare to.</param>
        /// <returns>true if the objects have the same values. false otherwise</returns>
        public override bool Equals(TelbezoExtAttributeValueBase other)
        {
            return !ReferenceEquals(other, null)
                && typeof(TelbezoExtAttributeValueUnknown).IsAssignableFrom(other.GetType())
                && Equals((TelbezoExtAttributeValueUnknown)other);
        }

        /// <summary>
        /// Stores this object as a byte array.
        /// </summary>
        /// <param name="writer">The <see cref="System.IO.BinaryWriter"/> to write to.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // Width is written first, then each byte in list order.
            writer.Write(Width);
            if (HasUnknown) { for (Int32 index = 0; index < Unknown.Count; index++) { writer.Write(Unknown[index]); } }
        }

        /// <summary>
        /// Retrieves the length of the unpacked TelbezoExtAttributeValueUnknown object.  
        /// </summary>
        /// <returns>The number of bytes it takes to express this object as part of the OAM Framework message.</returns>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            length += unparsedBytes.Count;
            length++;
            // Must stay in step with Pack: one width byte, plus one byte for each Unknown entry
            // when present, plus the unparsed bytes.
            if (HasUnknown) { length += ((Collection<Byte>)Unknown).Count; }
            return length;
        }

        /// <summary>
        /// Unpacks the a <see cref="System.IO.BinaryReader"/> containing the byte representation of this structure.  
        /// </summary>
        /// <remarks>Can handle partial structures Post TELBEZO version 1.1.  Throws a MessageFrameworkException in any other condition.</remarks>
        /// <param name="reader">The <see cref="System.IO.BinaryReader"/> containing the structure.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            Byte localWidth = 0;
            
            try
            {
            localWidth = reader.ReadByte();
            // Later reads are bound to the width. 0 gives a 128-byte window, 1 to 127 give that
            // many bytes, and 128 or more give an empty window.
            reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new Object[] { new ConstrainedStream(reader.BaseStream, localWidth == 0 ? 128 : localWidth < 128 ? localWidth : 0) });
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Width");
            }
            this.widthCache = localWidth;
            Byte entry;
            
            try
            {
                // The list is cleared first and then takes every byte left in the window. Nothing
                // remains for unparsed bytes unless the read fails.
                if (this.HasUnknown) { ((Collection<Byte>)this.Unknown).Clear(); while (reader.BaseStream.Position < reader.BaseStream.Length) {entry = reader.ReadByte(); ((Collection<Byte>)this.Unknown).Add(entry);}
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Unknown");
            }
            // Normally empty, because the loop above has already consumed the window.
            this.unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<Byte>(reader.ReadBytes((Int32)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        /// <summary>
        /// Creates a clone of this TelbezoExtAttributeValueUnknown object.  
        /// </summary>
        /// <returns>A deep copy of this object.</returns>
        public TelbezoExtAttributeValueUnknown CloneSpecific()
        {
            TelbezoExtAttributeValueUnknown clone = new TelbezoExtAttributeValueUnknown();
            // The byte list is cloned, so edits to the copy do not reach this object. The width
            // cache is copied; the unparsed bytes are not.
            clone.Unknown = this.Unknown.Clone();
            clone.widthCache = this.widthCache;
            return clone;
        }

        /// <summary>
        /// Creates a clone of this TelbezoExtAttributeValueUnknown object.  
        /// </summary>
        /// <returns>A deep copy of this object.</returns>
        public override Object Clone()
        {
            return this.CloneSpecific();
        }
    }

    /// <summary>
    /// Contains the structural information for the <see cref="TelbezoExtAttributeValueUnknown"/> class.
    /// </summary>
    [StructureDescriptorExport(Name = "TELBEZO Ext Attribute Value Unknown")]
    internal class TelbezoExtAttributeValueUnknownDescriptor : StructureDescriptor<TelbezoExtAttributeValueUnknown>
    {
        public TelbezoExtAttributeValueUnknownDescriptor()
            : base("TelbezoExtAttributeValueUnknown", "TELBEZO Ext Attribute Value Unknown", "", Categories.Misc, new TelbezoExtAttributeValueUnknownLengthFieldInfo())
        {

        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] 
            { 
				new TelbezoExtAttributeValueUnknown_WidthFieldDescriptor(),
				new TelbezoExtAttributeValueUnknown_UnknownFieldDescriptor()
            };
        }

        private class TelbezoExtAttributeValueUnknownLengthFieldInfo : ILengthFieldInfo
        {
            public IFieldDescriptor Field
            {
                get { return new TelbezoExtAttributeValueUnknown_WidthFieldDescriptor(); }
            }

            public Int32 Add
            {
                get { return 0; }
            }
            public LengthFieldOptions Options
            {
                get { return LengthFieldOptions.Content; }
            }

            public System.Collections.Generic.IList<Byte> GetUnparsedBytes(Object parent)
            {
                return ((TelbezoExtAttributeValueUnknown)parent).GetUnparsedBytes();
            }
        }
    }

    /// <summary>
    /// <para>Class descriptor for the field Width.</para>
    /// </summary>
    internal class TelbezoExtAttributeValueUnknown_WidthFieldDescriptor : FieldDescriptor<Byte, TelbezoExtAttributeValueUnknown>
    {
        public TelbezoExtAttributeValueUnknown_WidthFieldDescriptor()
            : base("Width", "Width", "")
        {
        }

        public override Boolean CanSetValue
        {
            get
            {
                return false;
            }
        }

        public override Byte GetValue(TelbezoExtAttributeValueUnknown parent)
        {
            return parent.Width;
        }
    }

    /// <summary>
    /// <para>Class descriptor for the field Unknown.</para>
    /// </summary>
    internal class TelbezoExtAttributeValueUnknown_UnknownFieldDescriptor : FieldDescriptor<BoundedList<Byte>, TelbezoExtAttributeValueUnknown>
    {
        public TelbezoExtAttributeValueUnknown_UnknownFieldDescriptor()
            : base("Unknown", "Unknown", "")
        {
        }

        /// <summary>
        /// Marks the field as a list of bytes for the descriptor framework.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<Byte>();
        }

        public override BoundedList<Byte> GetValue(TelbezoExtAttributeValueUnknown parent)
        {
            return parent.Unknown;
        }

        public override void SetValue(TelbezoExtAttributeValueUnknown parent, BoundedList<Byte> value)
        {
           parent.Unknown = value;
        }

		public override bool GetHasValue(TelbezoExtAttributeValueUnknown parent)
        {
            return parent.HasUnknown;
        }
    }
}
