/*
 * Reads and writes a container element of the Object branch: a 2-byte leaf, a 1-byte width and up
 * to 128 further bytes. Unpacking first reads the leaf, then uses the width byte to limit a new
 * reader. Value bytes are read from that limited reader, and anything left inside the limit is
 * kept as unparsed bytes. A width byte of 0x80 or more is kept in widthCache as read; it marks the
 * element as having no value and is reported unchanged by Width. Packing, GetSpecificByteLength
 * and Equals all decide on HasValue whether to count or compare the value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Its Branch is fixed to VarBranch.Object from construction onward.
    /// </summary>
    public class VarContainerObject : VarContainerBase, IEquatable<VarContainerObject>
    {
        private VarLeafObject leaf;
        public VarLeafObject Leaf
        {
            get
            {
                return leaf;
            }
            set
            {
                if(value == Leaf)
                {
                    return;
                }
                leaf = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
            }
        }

        private BoundedList<byte> value;
        public BoundedList<byte> Value
        {
            get
            {
                return value;
            }
            set
            {
                // Assigning the same list instance does nothing. Any other list must be non-null
                // and have the same MinimumEntries and MaximumEntries as the current one, so the
                // bounds of the list made in the constructor carry over to every later list.
                if(value == Value)
                {
                    return;
                }
                if(value == null)
                {
                    throw new ArgumentNullException();
                }
                if(value.MinimumEntries != this.value.MinimumEntries || value.MaximumEntries != this.value.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.value = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Value"));
            }
        }

        public bool HasValue
        {
            get
            {
                // A widthCache of 0x80 or more means the element has no value bytes. Any smaller
                // value, including the default 0, leaves HasValue true.
                if(widthCache >= 0x80)
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Only a value of 0x80 or more in this field changes what Width and HasValue report.
        /// </summary>
        private byte widthCache; // Needed to support offset-spoofing vulnerability
        public byte Width
        {
            get
            {
                // A width of 0x80 or more is returned exactly as it was read or set; below that,
                // the stored number is ignored and the width is recomputed.
                if(widthCache >= 0x80)
                {
                    return widthCache;
                }
                else
                {
                    int width = unparsedBytes.Count;
                    if(HasValue)
                    {
                        width += Value.Count;
                    }
                    // The total counts unparsed and value bytes, and 128 is encoded as 0x00 to
                    // match the unpacker, which reads a width byte of 0 as 128. For example, 3
                    // unparsed bytes plus 125 value bytes give 128, so the getter returns 0; a
                    // total of 129 throws.
                    if(width > 0x80)
                    {
                        throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");
                    }
                    if(width == 0x80)
                    {
                        width = 0x00;
                    }
                    return (byte)width;
                }
            }
            set
            {
                // Smaller values are stored here, but the getter ignores them and recomputes.
                widthCache = value;
            }
        }
        public override VarBranch Branch
        {
            get
            {
                return base.Branch;
            }
            set
            {
                // Only VarBranch.Object is accepted. The base value is already Object from the
                // constructor, so accepting it stores nothing.
                if(value != VarBranch.Object)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Object");
                }
            }
        }
        /// <summary>
        /// Replaced only by UnpackClassifiedFields, with the bytes left inside the width-limited
        /// region after the value is read.
        /// </summary>
        private ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>(new byte[0]);

        public VarContainerObject()
        {
            leaf = default(VarLeafObject);
            value = new BoundedList<byte>();
            // Written on base directly because the override only validates and never stores.
            base.Branch = VarBranch.Object;
        }

        public VarContainerObject(VarLeafObject leaf, IEnumerable<byte> value) : this()
        {
            Leaf = leaf;
            Value.AddRange(value);
        }

        public VarContainerObject(VarLeafObject leaf, params byte[] value) : this()
        {
            Leaf = leaf;
            Value.AddRange(value);
        }

        public IList<byte> GetUnparsedBytes()
        {
            return unparsedBytes;
        }

        public bool Equals(VarContainerObject other)
        {
            if((object)other == null)
            {
                return false;
            }
            // Comparing HasValue keeps an element whose width was 0x80 or more from equalling one
            // with an empty value.
            return base.Equals(other)
                    // Since unparsedBytes is ReadOnly and doesn't have a public constructor, and tampering with it would have no effect, we don't consider it in equality.
                    && this.Leaf.Equals(other.Leaf)
                    && Value.EntriesEqual(other.Value)
                    // Width is a consequence of other data.
                    && HasValue == other.HasValue;
        }

        public override bool Equals(VarContainerBase other)
        {
            // IsAssignableFrom lets subclasses of VarContainerObject compare; any other
            // VarContainerBase yields false.
            if(object.ReferenceEquals(other, null) || !typeof(VarContainerObject).IsAssignableFrom(other.GetType()))
            {
                return false;
            }
            return Equals((VarContainerObject)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write((ushort)Leaf);
            // Reading Width here throws InvalidOperationException when unparsed plus value bytes
            // exceed 128.
            writer.Write(Width);
            if(HasValue)
            {
                for(int i=0; i<Value.Count; i++)
                {
                    writer.Write(Value[i]);
                }
            }
        }

        public VarContainerObject CloneSpecific()
        {
            var m = new VarContainerObject();
            m.Leaf = Leaf;
            // Since unparsedBytes is read-only and there is no way to set it other than unpacking, we don't need/want to clone it.
            m.Value = Value.Clone();
            // Width is a consequence of other data, except a code width, which is copied here.
            m.widthCache = widthCache;
            // HasValue is a consequence of Width.
            return m;
        }

        protected override int GetSpecificByteLength()
        {
            // Counts unparsed bytes, 2 for the leaf, 1 for the width byte and, when HasValue, the
            // value bytes. For example, no unparsed bytes and a 4-byte value give 7.
            int length = 0;
            length += unparsedBytes.Count;
            length += 2;
            length += 1;
            if(HasValue)
            {
                length += Value.Count;
            }
            return length;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                this.Leaf = (VarLeafObject)reader.ReadUInt16();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Leaf");
            }

            byte temp = 0;
            try
            {
                temp = reader.ReadByte();
                // The width byte sets the limit of a ConstrainedStream, wrapped in a new reader of
                // the same type, so that type needs a constructor taking a Stream. A byte of 0
                // means 128 bytes, 1 to 0x7F mean that many bytes, and 0x80 or more means 0 bytes.
                // From here on the method reads only through the limited reader.
                reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new object[] { new ConstrainedStream(reader.BaseStream, temp == 0 ? 0x80 : (temp < 0x80 ? temp : 0x00)) });
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Width");
            }
            // Stored only after the limited reader is built, so a failed width read leaves the
            // earlier width in place.
            this.widthCache = temp;

            try
            {
                // When the width byte is 0x80 or more, Value is neither cleared nor read and keeps
                // its earlier contents.
                if(HasValue)
                {
                    Value.Clear();
                    // Reads byte by byte until the constrained stream reports its end. A failure
                    // from reading or from Value.Add surfaces as a MessageUnpackException for
                    // Value.
                    while(reader.BaseStream.Position < reader.BaseStream.Length)
                    {
                        byte val = reader.ReadByte();
                        Value.Add(val);
                    }
                }
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Value");
            }

            // Whatever the limited reader still holds becomes the new unparsed bytes.
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
