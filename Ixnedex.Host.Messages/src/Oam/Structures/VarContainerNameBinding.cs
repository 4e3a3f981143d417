/*
 * Holds one name-binding container, a 16-bit leaf code followed by a one-byte width and up to 128
 * value bytes, and converts it to and from a binary stream. The private widthCache ties these
 * steps together. Unpacking stores the raw width byte there, HasValue turns false when it is 128
 * or more, and Width then reports that marker unchanged. Otherwise Width is computed from the
 * value and unparsed bytes, with a full 128 written as 0. Unpacking reads only within the width
 * through a constrained stream and keeps leftover bytes as unparsed, which GetUnparsedBytes
 * exposes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class VarContainerNameBinding : VarContainerBase, IEquatable<VarContainerNameBinding>
    {
        private VarLeafNameBinding leaf;

        private BoundedList<byte> value;
        /// <summary>
        /// The raw width byte from the last unpack, or copied by CloneSpecific. It is 0 on a new
        /// object, which counts as having a value.
        /// </summary>
        private byte widthCache;
        /// <summary>
        /// Holds bytes left inside the container's width after the value was read. It stays empty
        /// until an unpack sets it.
        /// </summary>
        private ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>(new byte[0]);

        public VarContainerNameBinding()
        {
            this.leaf = default(VarLeafNameBinding);
            // Every later Value assignment must carry this list's MinimumEntries and
            // MaximumEntries.
            this.value = new BoundedList<byte>();
            base.Branch = VarBranch.NameBinding;
        }

        public VarContainerNameBinding(VarLeafNameBinding leaf, IEnumerable<byte> value) 
            : this()
        {
            this.Leaf = leaf;
            // Appends to the list created by this() instead of replacing it, so the Value setter's
            // bound check is not involved.
            this.Value.AddRange(value);
        }

        public VarContainerNameBinding(VarLeafNameBinding leaf, params byte[] value) 
            : this()
        {
            this.Leaf = leaf;
            this.Value.AddRange(value);
        }

        public VarLeafNameBinding Leaf
        {
            get { return this.leaf; }
            set
            {
                if (value == this.Leaf)
                {
                    return;
                }

                this.leaf = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
            }
        }

        public BoundedList<byte> Value
        {
            get { return this.value; }
            set
            {
                // The same reference returns before the null check, so assigning the current list
                // is a no-op.
                if ((object)(value) == (object)(this.Value))
                {
                    return;
                }

                if ((object)(value) == null)
                {
                    throw new ArgumentNullException();
                }

                // Only lists with identical MinimumEntries and MaximumEntries are accepted, which
                // keeps the bounds fixed for the object's life.
                if ((value.MinimumEntries != this.value.MinimumEntries) ||
                    (value.MaximumEntries != this.value.MaximumEntries))
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.value = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Value"));
            }
        }

        public bool HasValue
        {
            get
            {
                if (this.widthCache >= 128)
                {
                    return false;
                }

                return true;
            }
        }

        public byte Width
        {
            get
            {
                // A stored width of 128 or more is the no-value marker and is returned as is. For
                // example, 200 gives 200.
                if (this.widthCache >= 128)
                {
                    return this.widthCache;
                }

                // Counts unparsed bytes plus value bytes. For example, 3 unparsed and 10 value
                // bytes give 13.
                int len = this.unparsedBytes.Count;
                if (this.HasValue)
                {
                    len += this.Value.Count;
                }


                if (len > 128)
                {
                    throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");
                }

                // A full container of 128 bytes is encoded as 0. Unpacking treats 0 the same way,
                // as a 128-byte limit.
                if (len == 128)
                {
                    len = 0;
                }

                return (byte)(len);
            }

            // Stores the raw byte. Only values of 128 or more change what Width returns and make
            // HasValue false.
            set { this.widthCache = value; }
        }

        public override VarBranch Branch
        {
            get
            {
                return base.Branch;
            }

            set
            {
                // Only validates, so a matching value changes nothing and any other value throws.
                if (value != VarBranch.NameBinding)
                {
                    throw new MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from NameBinding");
                }
            }
        }

        public IList<byte> GetUnparsedBytes()
        {
            // Returns the read-only collection itself, so writes through the IList interface throw
            // NotSupportedException.
            return unparsedBytes;
        }

        public bool Equals(VarContainerNameBinding other)
        {
            if (!ReferenceEquals(other, null))
            {
                // Compares the leaf, the value entries and presence. The unparsed bytes take no
                // part.
                return base.Equals(other) &&
                       ((object)this.Leaf).Equals(other.Leaf) &&
                       this.Value.EntriesEqual(other.Value) &&
                       (this.HasValue == other.HasValue);
            }

            return false;
        }

        public override bool Equals(VarContainerBase other)
        {
            // Null, or a container of another branch type, gives false before the cast.
            return (!ReferenceEquals(other, null)) &&
                typeof(VarContainerNameBinding).IsAssignableFrom(other.GetType()) &&
                this.Equals((VarContainerNameBinding)other);
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
            // After the base fields come the 2-byte leaf, then the width byte, then the value
            // bytes only when present. Width is read before any value byte is written, so more
            // than 128 bytes throws here.
            writer.Write((ushort)(this.Leaf));
            writer.Write(this.Width);
            if (this.HasValue)
            {
                for (int idx = 0; idx < this.Value.Count; idx++)
                {
                    writer.Write(this.Value[idx]);
                }
            }
        }

        public VarContainerNameBinding CloneSpecific()
        {
            // The clone copies the width cache but not the unparsed bytes, so it keeps any
            // no-value marker.
            VarContainerNameBinding clone = new VarContainerNameBinding();
            clone.widthCache = this.widthCache;

            clone.Leaf = this.Leaf;
            clone.Value = this.Value.Clone();
            return clone;
        }

        protected override int GetSpecificByteLength()
        {
            int total = 0;
            // Adds 2 for the leaf and 1 for the width, plus unparsed bytes and any value bytes.
            // For example, 5 value bytes and nothing unparsed give 8.
            total += unparsedBytes.Count;
            total += 2;
            total += 1;
            if (this.HasValue)
            {
                total += this.Value.Count;
            }
            return total;
        }

        protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
        {
            try
            {
                this.Leaf = ((VarLeafNameBinding)(reader.ReadUInt16()));
            }
            catch (Exception)
            {
                throw new MessageFramework.MessageUnpackException("Leaf");
            }

            byte width = 0;
            try
            {
                width = reader.ReadByte();
                // Wraps the same base stream in a ConstrainedStream and a new reader of the same
                // runtime type, so later reads stop at the container's end. The limit comes from
                // the width byte: 0 means 128, 1 to 127 are used as is, and 128 or more give 0.
                // That type needs a public one-Stream constructor, or this fails as a Width error.
                reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new Object[] { new ConstrainedStream(reader.BaseStream, ((width != 0) ? (width < 128 ? width : 0) : 128)) });
            }
            catch (Exception)
            {
                throw new MessageFramework.MessageUnpackException("Width");
            }

            // Set only after the constrained reader is built, so a failure above leaves the
            // previous width cache in place.
            this.widthCache = width;

            byte entry = 0;
            try
            {
                if (this.HasValue)
                {
                    // The list is cleared only when a value is present. With the marker width, its
                    // old entries stay.
                    this.Value.Clear();
                    // Reads one byte at a time up to the constrained stream's end, so a present
                    // value takes the whole width.
                    while (reader.BaseStream.Position < reader.BaseStream.Length)
                    {
                        entry = reader.ReadByte();
                        this.Value.Add(entry);
                    }
                }
            }
            catch (Exception)
            {
                throw new MessageFramework.MessageUnpackException("Value");
            }

            // With a value present this reads nothing. With the marker width it keeps whatever the
            // constrained stream still holds.
            unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }
}
