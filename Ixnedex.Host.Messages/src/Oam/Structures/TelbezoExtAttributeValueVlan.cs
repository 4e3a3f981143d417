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
    /// <para>Represents the TelbezoExtAttributeValueVlan structure in MIB Description</para>
    /// <para>The structure is defined as follows:</para>
    /// <para>Field| Type   | Length | Default Value</para>
    /// <para>-----|--------|--------|--------------</para>
    /// <para> N/A | Leaf   |   1    |      N/A     </para>
    /// <para> N/A | Length |   1    | 0x24         </para>
    /// <para> N/A | Width  |   1    |      N/A     </para>
    /// <para>Vlan |VlanInfo|   N    |      N/A     </para>
    /// </summary>
    public class TelbezoExtAttributeValueVlan : TelbezoExtAttributeValueBase, IEquatable<TelbezoExtAttributeValueVlan>
    {
        private TelbezoVlanProvBase vlanInfo;

        /// <summary>
        /// Raw width byte as received. 0 means 128 content bytes; 128 or more marks the content as
        /// absent. A locally built object keeps 0 here.
        /// </summary>
        private Byte widthCache;

        /// <summary>
        /// Starts empty; it is filled only by unpacking.
        /// </summary>
        private ReadOnlyCollection<Byte> unparsedBytes = new ReadOnlyCollection<Byte>(new Byte[0]);

        /// <summary>
        /// VlanInfo
        /// </summary>
        public TelbezoVlanProvBase VlanInfo
        {
            get { return vlanInfo; }
            set
            {
                if ((Object)value == this.VlanInfo)
                {
                    return;
                }

                // VlanInfo is never null after construction; a null assignment throws instead of
                // being stored.
                if ((Object)value == null)
                {
                    throw new ArgumentNullException();
                }

                vlanInfo = value;
                
                this.OnPropertyChanged(new PropertyChangedEventArgs("VlanInfo"));
            }
        }

        /// <summary>
        /// Whether the object <see cref="TelbezoExtAttributeValueVlan.VlanInfo">VlanInfo</see> exists in the structure.
        /// </summary>
        /// <remarks>
        /// If <see cref="TelbezoExtAttributeValueVlan.HasVlanInfo">HasVlanInfo</see> is true, the object <see cref="TelbezoExtAttributeValueVlan.VlanInfo">VlanInfo</see> exists in the structure, and should be valid.
        /// If <see cref="TelbezoExtAttributeValueVlan.HasVlanInfo">HasVlanInfo</see> is false, <see cref="TelbezoExtAttributeValueVlan.VlanInfo">VlanInfo</see> does not exist in the structure.
        /// <see cref="TelbezoExtAttributeValueVlan.HasVlanInfo">HasVlanInfo</see> is true when the structure is generated locally.  
        /// When the structure is loaded via <see cref="TelbezoExtAttributeValueVlan.StaticUnpack(BinaryReader, long)">StaticUnpack</see>, it may be false.
        /// </remarks>
        public Boolean HasVlanInfo
        {
            // Presence is decided only by the width byte. A value of 128 or more means VlanInfo
            // was not carried.
            get { return widthCache < 128; }
        }

        /// <summary>
        /// Retrieves the number of bytes in the structure <see cref="TelbezoExtAttributeValueVlan"/>.
        /// </summary>
        /// <remarks>
        /// This parameter is read-only.  The value is calculated automatically by setting the length of the 
        /// <see cref="TelbezoExtAttributeValueVlan.VlanInfo">VlanInfo</see> field.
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
                
                if (HasVlanInfo)
                {
                    Count += ((IHasByteLength)VlanInfo).GetByteLength();
                }

                // One width byte cannot express more than 128 content bytes; anything larger is
                // rejected here and not truncated.
                if (Count > 128)
                {
                    throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");
                }

                // Exactly 128 is encoded as 0. For example, 3 unparsed bytes plus a 5-byte
                // VlanInfo give a width of 8, and a total of 128 gives 0.
                return (Byte)((Count == 128) ? 0 : Count);
            }
            set
            {
                widthCache = value;
            }
        }

        /// <summary>
        /// The TELBEZO defined leaf value of the Ext Attribute.
        /// </summary>
        public override TelbezoLeafExtAttribute Leaf
        {
            get { return base.Leaf; }
            set
            {
                if (value != TelbezoLeafExtAttribute.Vlan)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Vlan");
                }
            }
        }

        /// <summary>
        /// Creates a new TelbezoExtAttributeValueVlan describing the Vlan structure from MIB description.
        /// </summary>
        /// <remarks>
        /// When this constructor is used, all appropriate <see cref="TelbezoExtAttributeValueVlan.HasVlanInfo">HasVlanInfo</see> properties will be true.
        /// HasVlanInfo properties to optional structures are only false in structures received via <see cref="TelbezoExtAttributeValueVlan.StaticUnpack(BinaryReader, long)">StaticUnpack</see>.
        /// </remarks>
        public TelbezoExtAttributeValueVlan()
        {
            // The default is an unknown VLAN provisioning object, so VlanInfo is never null even
            // before a value is supplied.
            vlanInfo = new TelbezoVlanProvUnknown();

            // Goes through base.Leaf because the overridden setter never stores a value.
            base.Leaf = TelbezoLeafExtAttribute.Vlan; 
        }

        /// <summary>
        /// Creates a new TelbezoExtAttributeValueVlan describing the Vlan structure from MIB description.
        /// </summary>
        /// <remarks>
        /// When this constructor is used, all appropriate <see cref="TelbezoExtAttributeValueVlan.HasVlanInfo">HasVlanInfo</see> properties will be true.
        /// HasVlanInfo properties to optional structures are only false in structures received via <see cref="TelbezoExtAttributeValueVlan.StaticUnpack(BinaryReader, long)">StaticUnpack</see>.
        /// </remarks>
        public TelbezoExtAttributeValueVlan(TelbezoVlanProvBase vlanInfo)
            : this()
        {
            VlanInfo = vlanInfo;
        }

        /// <summary>
        /// Retrieves the unparsed bytes that were received in the OAM frame that should have been part of this structure.
        /// </summary>
        public IList<Byte> GetUnparsedBytes()
        {
            return unparsedBytes;
        }

        /// <summary>
        /// Determines whether two TelbezoExtAttributeValueVlan objects are equivelent.
        /// </summary>
        /// <param name="other">The <see cref="TelbezoExtAttributeValueVlan"/> object to compare to.</param>
        /// <returns>true if the objects have the same values. false otherwise</returns>
        public bool Equals(TelbezoExtAttributeValueVlan other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            // Compares the VLAN contents and presence. A received object without VlanInfo is not
            // equal to a locally built one.
            return base.Equals(other)
                && this.VlanInfo.Equals(other.VlanInfo)
                && this.HasVlanInfo == other.HasVlanInfo;
        }
        
        /// <summary>
        /// Determines whether two TelbezoExtAttributeValueBase objects are equivelent.
        /// </summary>
        /// <param name="other">The <see cref="TelbezoExtAttributeValueBase"/> object to compare to.</param>
        /// <returns>true if the objects have the same values. false otherwise</returns>
        public override bool Equals(TelbezoExtAttributeValueBase other)
        {
            return !ReferenceEquals(other, null)
                && typeof(TelbezoExtAttributeValueVlan).IsAssignableFrom(other.GetType())
                && Equals((TelbezoExtAttributeValueVlan)other);
        }

        /// <summary>
        /// Stores this object as a byte array.
        /// </summary>
        /// <param name="writer">The <see cref="System.IO.BinaryWriter"/> to write to.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // Width must be written before the content, because the reader uses it to size the
            // content window.
            writer.Write(Width);
            if (HasVlanInfo)
            {
                ((PackableBase)VlanInfo).Pack(writer);
            }
            foreach (Byte unparsedByte in unparsedBytes)
            {
                writer.Write(unparsedByte);
            }
        }

        /// <summary>
        /// Retrieves the length of the unpacked TelbezoExtAttributeValueVlan object.  
        /// </summary>
        /// <returns>The number of bytes it takes to express this object as part of the OAM Framework message.</returns>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            length += unparsedBytes.Count;
            // One byte for the width field itself, on top of any unparsed bytes and the VlanInfo
            // content.
            length++;
            if (HasVlanInfo) { length += ((IHasByteLength)VlanInfo).GetByteLength(); }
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
            // The width byte is read from the outer reader, before the window is narrowed.
            localWidth = reader.ReadByte();
            // Later reads are bound to the width. 0 gives a 128-byte window, 1 to 127 give that
            // many bytes, and 128 or more give an empty window. A reader of the same concrete type
            // as the caller's wraps the constrained stream.
            reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new Object[] { new ConstrainedStream(reader.BaseStream, localWidth == 0 ? 128 : localWidth < 128 ? localWidth : 0) });
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Width");
            }
            // Stored only after a successful read, so HasVlanInfo reflects the received width from
            // here on.
            this.widthCache = localWidth;
            
            try
            {
                // The nested failure path is kept, so an unpack error points to the exact inner
                // field.
                if (this.HasVlanInfo) { this.VlanInfo = TelbezoVlanProvBase.StaticUnpack(reader); }
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("VlanInfo", ex.FailurePath);
            }
            // Bytes left inside the width window after VlanInfo are kept as unparsed. For example,
            // a width of 10 with a 6-byte VlanInfo leaves 4 unparsed bytes.
            this.unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<Byte>(reader.ReadBytes((Int32)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        /// <summary>
        /// Creates a clone of this TelbezoExtAttributeValueVlan object.  
        /// </summary>
        /// <returns>A deep copy of this object.</returns>
        public TelbezoExtAttributeValueVlan CloneSpecific()
        {
            TelbezoExtAttributeValueVlan clone = new TelbezoExtAttributeValueVlan();
            // The VLAN object is cloned, so the copy shares no mutable state. The width cache and
            // unparsed bytes are copied, so the clone reports VlanInfo present as the source does.
            clone.VlanInfo = ((TelbezoVlanProvBase)this.VlanInfo.Clone());
            clone.widthCache = this.widthCache;
            clone.unparsedBytes = this.unparsedBytes;
            return clone;
        }

        /// <summary>
        /// Creates a clone of this TelbezoExtAttributeValueVlan object.  
        /// </summary>
        /// <returns>A deep copy of this object.</returns>
        public override Object Clone()
        {
            return this.CloneSpecific();
        }
    }

    /// <summary>
    /// Contains the structural information for the <see cref="TelbezoExtAttributeValueVlan"/> class.
    /// </summary>
    [StructureDescriptorExport(Name = "TELBEZO Ext Attribute Value VLAN")]
    internal class TelbezoExtAttributeValueVlanDescriptor : StructureDescriptor<TelbezoExtAttributeValueVlan>
    {
        public TelbezoExtAttributeValueVlanDescriptor()
            : base("TelbezoExtAttributeValueVlan", "TELBEZO Ext Attribute Value VLAN", "", Categories.Misc, new TelbezoExtAttributeValueVlanLengthFieldInfo())
        {

        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] 
            { 
				new TelbezoExtAttributeValueVlan_WidthFieldDescriptor(),
				new TelbezoExtAttributeValueVlan_VlanInfoFieldDescriptor()
            };
        }

        private class TelbezoExtAttributeValueVlanLengthFieldInfo : ILengthFieldInfo
        {
            public IFieldDescriptor Field
            {
                // The width field, not the base length, carries the content size for this
                // structure.
                get { return new TelbezoExtAttributeValueVlan_WidthFieldDescriptor(); }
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
                return ((TelbezoExtAttributeValueVlan)parent).GetUnparsedBytes();
            }
        }
    }

    /// <summary>
    /// <para>Class descriptor for the field Width.</para>
    /// </summary>
    internal class TelbezoExtAttributeValueVlan_WidthFieldDescriptor : FieldDescriptor<Byte, TelbezoExtAttributeValueVlan>
    {
        public TelbezoExtAttributeValueVlan_WidthFieldDescriptor()
            : base("Width", "Width", "")
        {
        }

        /// <summary>
        /// Width is computed from the content, so it cannot be set through the descriptor.
        /// </summary>
        public override Boolean CanSetValue
        {
            get
            {
                return false;
            }
        }

        public override Byte GetValue(TelbezoExtAttributeValueVlan parent)
        {
            return parent.Width;
        }
    }

    /// <summary>
    /// <para>Class descriptor for the field VlanInfo.</para>
    /// </summary>
    internal class TelbezoExtAttributeValueVlan_VlanInfoFieldDescriptor : FieldDescriptor<TelbezoVlanProvBase, TelbezoExtAttributeValueVlan>
    {
        public TelbezoExtAttributeValueVlan_VlanInfoFieldDescriptor()
            : base("VlanInfo", "VLAN Info", "")
        {
        }

        public override TelbezoVlanProvBase GetValue(TelbezoExtAttributeValueVlan parent)
        {
            return parent.VlanInfo;
        }

        public override void SetValue(TelbezoExtAttributeValueVlan parent, TelbezoVlanProvBase value)
        {
           parent.VlanInfo = value;
        }

		/// <summary>
		/// Reports presence derived from the width byte, and not whether a value is set.
		/// </summary>
		public override bool GetHasValue(TelbezoExtAttributeValueVlan parent)
        {
            return parent.HasVlanInfo;
        }
    }
}
