/*
 * Models an OAM attribute container made of a 16-bit leaf code, a one-byte width code and up to
 * 128 value bytes, and raises change notification on Leaf and Value. The width code works in both
 * directions: on unpack it limits how many bytes are read and decides whether any are read at all,
 * and on pack Width recomputes it from the content unless a code of 128 or more was stored.
 * HasValue, Width, Pack, GetSpecificByteLength and Equals all read the same widthCache field, so
 * it must be set before they are used. Branch is fixed to Attribute.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.ComponentModel;
using Utilities;

using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages.Oam;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    ///<summary>Basic VAR container structure.</summary>
    public class VarContainerAttribute : VarContainerBase, IEquatable<VarContainerAttribute>
    {
        private VarLeafAttribute leaf;
        /// <summary>
        /// Value bytes. Its MinimumEntries and MaximumEntries are fixed at construction, because
        /// the Value setter only accepts lists with the same bounds.
        /// </summary>
        private BoundedList<byte> value;
        /// <summary>
        /// Raw width code, last unpacked or last assigned through Width. It is 0 by default, so a
        /// new instance has HasValue true. Codes 128–255 mean there is no value, and Width returns
        /// them unchanged.
        /// </summary>
        private byte widthCache;
        /// <summary>
        /// Bytes left in the constrained region after the value at unpack. Width and
        /// GetSpecificByteLength both count them.
        /// </summary>
        private ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>(new byte[0]);

        #region Construction

        /// <summary>Initialize a new instance.</summary>
        public VarContainerAttribute()
        {
            // Leaf starts at code 0. Branch is set on the base directly because the overriding
            // Branch setter stores nothing.
            this.leaf = (VarLeafAttribute)0; 
            this.value = new BoundedList<byte>(); 
            base.Branch = VarBranch.Attribute; 
        }

        /// <summary>Initialize a new instance.</summary>
        public VarContainerAttribute(VarLeafAttribute leaf, IEnumerable<byte> value)
            : this()
        {
			Leaf = leaf;
            Value.AddRange(value);
        }
 
        /// <summary>Initialize a new instance.</summary>
        public VarContainerAttribute(VarLeafAttribute leaf, params byte[] value)
            : this()
        {
			Leaf = leaf;
            Value.AddRange(value);
        }
        #endregion

        #region Field Properties
 
        /// <summary>Attribute type.</summary>
        public VarLeafAttribute Leaf
        {
            get
            {
                return this.leaf;
            }
            set
            {
                // Assigning the leaf it already has raises no PropertyChanged.
                if (value == this.leaf)
                {
                    return;
                }
                this.leaf = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Leaf"));
            }
        }
        
        /// <summary>Contained value.</summary>
        public BoundedList<byte> Value
        {
            get
            {
                return this.value;
            }
            set
            {
                // Assigning the same list instance does nothing. A different list is rejected
                // unless its entry bounds equal the current list's, so the bounds set in the
                // constructor hold for the object's lifetime.
                if ((object)value == this.value)
                {
                    return;
                }
                if (value is null)
                {
                    throw new ArgumentNullException();
                }
                if (value.MinimumEntries != this.value.MinimumEntries || value.MaximumEntries != this.value.MaximumEntries)
                {
                     throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.value = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Value"));
            }
        }
        #endregion

        #region Non-Field Properties
 
        /// <summary>Flag indicating if value is present</summary>
        public bool HasValue
        {
            get
            {
                // Example: a width code of 0 or 10 gives true, and 128 or 200 gives false.
                return (widthCache < 128);
            }
        }
 

        /// <summary>Length of whole field, in octets, including the type and length octets</summary>
        public byte Width
        {
            get
            { 
                // A code of 128 or more is passed through as is, so a no-value container packs the
                // code it arrived with.
                if (widthCache >= 128) return widthCache;
                // Otherwise the stored code is ignored and the width is the leftover count plus
                // the value count. Example: 3 value bytes and no leftover give 3.
                int width = unparsedBytes.Count; 
                if(HasValue) width += this.Value.Count; 
                if (width > 128) throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!"); 
                // A full 128-byte container is encoded as width 0. This matches
                // UnpackClassifiedFields, which reads 0 as 128 bytes.
                if(width == 128) width = 0; 
                return (byte)width; 
            }
            // Sets only the raw code. A value below 128 just keeps HasValue true, because the
            // getter then recomputes the width from content.
            set { widthCache = value; }
        }
        #endregion

        #region Overrides

        public override VarBranch Branch
        {
            get { return base.Branch; }
            set
            {
                // Any other branch throws. Attribute is accepted but nothing is stored, since the
                // constructor already set it.
                if (value != VarBranch.Attribute) throw new MessageFrameworkOperationException("Classifier value cannot be changed from Attribute");
            }
        }

        /// <summary>
        /// Callers get the read-only collection itself, and its IList modifiers throw
        /// NotSupportedException.
        /// </summary>
        public IList<byte> GetUnparsedBytes()
        {
            return unparsedBytes;
        }
        #endregion

        #region Equality

        /// <summary>Specific equality check for VarContainerAttribute.</summary>
        public bool Equals(VarContainerAttribute other)
        {
            if (other is null) return false;
            // HasValue is compared, not the raw width, so containers with different no-value codes
            // such as 128 and 255 can still be equal. Value entries are compared even when
            // HasValue is false.
            return (base.Equals(other) && this.Leaf.Equals(other.Leaf) && this.Value.EntriesEqual(other.Value)&& this.HasValue == other.HasValue);
        }

        /// <summary>Equality check for VarContainerBase.</summary>
        public override bool Equals(VarContainerBase other)
        {
            // The type check admits subclasses before the cast to the specific Equals.
            return (other != null && typeof(VarContainerAttribute).IsAssignableFrom(other.GetType()) && this.Equals((VarContainerAttribute)other));
        }
        #endregion

        #region Pack/Unpack/Length/Clone

        /// <summary>SerializableType packer.</summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // Layout after the base fields is a 2-byte leaf, a 1-byte width code, then the value
            // bytes only when HasValue is true.
            writer.Write((ushort)Leaf);
            writer.Write((byte)Width);
            if(HasValue) for (int i = 0; i < Value.Count; i++) writer.Write(Value[i]);
        }

        /// <summary>Full type specific clone operation.</summary>
       public VarContainerAttribute CloneSpecific()
       {
           VarContainerAttribute dupe = new VarContainerAttribute();
            dupe.Leaf = this.Leaf;
            // CloneSpecific and Clone copy leaf, value and width code; unparsed bytes reset to
            // defaults.
            dupe.Value = this.Value.Clone();
            // The width code is copied raw, so a no-value code of 128 or more carries over to the
            // copy.
            dupe.widthCache = this.widthCache;
            return dupe;
       }

        /// <summary>Operation returning type specific serialized length.</summary>
       protected override int GetSpecificByteLength()
       {
           int size = 0;
           size += unparsedBytes.Count;
           // Counts 2 bytes for the leaf and 1 for the width code. Example: 4 value bytes and no
           // leftover give 7.
           size += 2;
           ++size;
           if(HasValue) size += Value.Count;
           return size;
        }

        /// <summary>Type specific unpack of classifier data</summary>
       protected override void UnpackClassifiedFields(BinaryReader reader)
       {
            try
            {
                // Leaf is set through the property, so it raises PropertyChanged when the code
                // changes.
                Leaf = (VarLeafAttribute)reader.ReadUInt16();
            }
            catch (Exception)
            {
                 throw new MessageUnpackException("Leaf");
            }
            byte temp = 0;
            try
            {
                temp = reader.ReadByte();
                // The rest is read through a new reader of the same runtime type over a
                // ConstrainedStream, so that type needs a constructor taking a single stream. The
                // limit works like this: width 0 gives 128 bytes, 1–127 give that many bytes, and
                // 128 or more give 0.
                reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new object[] {new ConstrainedStream(reader.BaseStream, (long)(temp != 0 ? (temp < 128 ? temp : 0) : 128))});
            }
            catch (Exception)
            {
                 throw new MessageUnpackException("Width");
            }
            // The code is stored only after the wrapper is built, so a failed width read leaves
            // the previous code in place.
            widthCache = temp;
            byte field;
            try
            {
				if(HasValue)
				{
					// Existing entries are cleared first. When HasValue is false, the old Value is
					// left as it was.
					this.Value.Clear();
                  // Reads one byte at a time until the constrained stream's position reaches its
                  // length. Any exception, whether from the read or from Add, is reported as a
                  // Value unpack failure.
                  while(reader.BaseStream.Position < reader.BaseStream.Length)
                  {
                     field = reader.ReadByte();
                     this.Value.Add(field); 
                  }
				}
            }
            catch (Exception)
            {
                 throw new MessageUnpackException("Value");
            }
            // Whatever the constrained stream still holds at this point becomes the leftover
            // bytes.
            this.unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        /// <summary>Clone this object.</summary>
       public override object Clone()
        {
            // Leaf, value and width code; unparsed bytes are not carried into the copy.
            VarContainerAttribute dupe = new VarContainerAttribute();
            dupe.Leaf = this.Leaf;
            dupe.Value = this.Value.Clone();
            dupe.widthCache = this.widthCache;
            return dupe;
        }

        #endregion
    }
}
