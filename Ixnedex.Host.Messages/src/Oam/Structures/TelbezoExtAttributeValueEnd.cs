/*
 * Models an extended-attribute value locked to the End leaf. Its body is a width byte followed by
 * raw bytes held in a bounded byte list. Unpacking reads the width, rewraps the reader over a
 * ConstrainedStream sized from that width, and copies what the narrowed stream yields into
 * Unknown. Width and GetSpecificByteLength recompute sizes from the list. A stored width of 128 or
 * more is a no-fields marker that suppresses Unknown on both read and write, so widthCache is the
 * state that ties Unpack, HasUnknown, Width, Pack and Equals together.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    using System;
    using System.ComponentModel;
    using System.Collections.ObjectModel;
    using System.Collections.Generic;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using Utilities;

    public class TelbezoExtAttributeValueEnd : TelbezoExtAttributeValueBase, IEquatable<TelbezoExtAttributeValueEnd>
    {
        private BoundedList<byte> unknown;
        /// <summary>
        /// Holds the width as last unpacked or set. Only values of 128 or more affect behaviour;
        /// lower values are ignored by the Width getter, which recomputes the size.
        /// </summary>
        private byte widthCache;
        /// <summary>
        /// Holds the bytes left in the narrowed stream after Unknown is read. It starts empty and
        /// is counted by Width and GetSpecificByteLength.
        /// </summary>
        private ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>(new byte[] { });

        /// <summary>
        /// Starts with an empty list and sets Leaf through the override, which accepts only End.
        /// </summary>
        public TelbezoExtAttributeValueEnd()
        {
            this.unknown = new BoundedList<byte>();
            this.Leaf = TelbezoLeafExtAttribute.End;
        }

        /// <summary>
        /// Both overloads chain to the parameterless constructor, so Leaf is fixed before the bytes
        /// are added.
        /// </summary>
        public TelbezoExtAttributeValueEnd(IEnumerable<byte> unknown)
            : this()
        {
            this.Unknown.AddRange(unknown);
        }

        public TelbezoExtAttributeValueEnd(params byte[] unknown)
            : this()
        {
            this.Unknown.AddRange(unknown);
        }
        public BoundedList<byte> Unknown
        {
            get
            {
                return this.unknown;
            }
            set
            {
                // Reassigning the same list is a no-op and raises no PropertyChanged.
                if (object.ReferenceEquals(value, this.Unknown))
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // A replacement list must keep the current entry bounds, so the constraints set at
                // construction survive the swap.
                if (value.MinimumEntries != this.unknown.MinimumEntries || value.MaximumEntries != this.unknown.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.unknown = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Unknown"));
            }
        }
        /// <summary>
        /// This is false only under the no-fields marker; a new instance reports true because the
        /// cache starts at 0.
        /// </summary>
        public bool HasUnknown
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
                // A marker is returned unchanged, so a cache of 200 packs as 200 whatever the list
                // holds.
                if (widthCache >= 128)
                {
                    return this.widthCache;
                }
                // Otherwise the size is leftovers plus Unknown bytes. For example, 5 unknown bytes
                // give 5, 128 give 0 because one byte cannot carry 128, and 129 throw.
                int ret = unparsedBytes.Count;
                if (HasUnknown)
                {
                    ret += Unknown.Count;
                }
                if(ret > 128)
                {
                    throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");
                }
                if(ret == 128)
                {
                    return 0;
                }
                return (byte)ret;
            }
            set
            {
                // Only the cache is stored; a value below 128 does not change what the getter
                // returns.
                this.widthCache = value;
            }
        }

        public override TelbezoLeafExtAttribute Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                if (value != TelbezoLeafExtAttribute.End)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from End");
                }
                base.Leaf = value;
            }
        }

        public IList<byte> GetUnparsedBytes()
        {
            return unparsedBytes;
        }
        /// <summary>
        /// Compares base fields, list entries and marker state; unparsedBytes and a cached width
        /// below 128 take no part.
        /// </summary>
        public bool Equals(TelbezoExtAttributeValueEnd other)
        {
            if (other == null)
            {
                return false;
            }
            return
                base.Equals(other) &&
                    this.Unknown.EntriesEqual(other.Unknown) &&
                    this.HasUnknown == other.HasUnknown;
        }

        public override bool Equals(TelbezoExtAttributeValueBase other)
        {
            // The IsAssignableFrom test admits this type and its subclasses; any other type yields
            // false rather than an invalid cast.
            return other != null && typeof(TelbezoExtAttributeValueEnd).IsAssignableFrom(other.GetType()) &&
                this.Equals((TelbezoExtAttributeValueEnd)other);
        }

        /// <summary>
        /// Writes the base fields, the width byte, then the Unknown bytes unless the marker is set;
        /// with the marker, only the width byte follows the base fields.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write(this.Width);
            if (HasUnknown)
            {
                for (int i = 0; i < this.Unknown.Count; i++)
                {
                    writer.Write(Unknown[i]);
                }
            }
        }

        public TelbezoExtAttributeValueEnd CloneSpecific()
        {
            // The bytes and the width cache are copied, so a no-fields marker is carried over.
            TelbezoExtAttributeValueEnd retVal = new TelbezoExtAttributeValueEnd();
            retVal.Unknown = this.Unknown.Clone();
            retVal.widthCache = this.widthCache;
            retVal.unparsedBytes = this.unparsedBytes;
            return retVal;
        }

        /// <summary>
        /// Adds one byte for the width itself, so 5 unknown bytes and no leftovers give 6.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int ret = 0;
            ret += unparsedBytes.Count;
            ret += 1;
            if (HasUnknown)
            {
                ret += Unknown.Count;
            }
            return ret;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            byte width = 0;
            try
            {
                width = reader.ReadByte();
                // Width 0 becomes a 128-byte limit, 1 to 127 limit to their own count, and 128 or
                // more limit to 0. The new reader has the caller's reader type, so that type needs
                // a Stream constructor, and any failure here is reported as the Width field.
                reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new ConstrainedStream(reader.BaseStream, width == 0 ? 128 : width < 128 ? width : 0));
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Width");
            }
            // The width is cached before HasUnknown is consulted, because HasUnknown reads the
            // cache.
            this.widthCache = width;
            try
            {
                if (HasUnknown)
                {
                    // Clearing first makes unpacking into an existing instance replace, not append
                    // to, old contents.
                    this.Unknown.Clear();
                    // The loop reads until the narrowed stream's Position reaches its Length, so
                    // every byte the width covers lands in Unknown.
                    while (reader.BaseStream.Position < reader.BaseStream.Length)
                    {
                        byte newElement = default(byte);
                        newElement = reader.ReadByte();
                        this.Unknown.Add(newElement);
                    }
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Unknown");
            }
            // Whatever the narrowed stream still holds is kept here; under the marker, Unknown is
            // skipped and any readable bytes land here instead.
            this.unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }
}
