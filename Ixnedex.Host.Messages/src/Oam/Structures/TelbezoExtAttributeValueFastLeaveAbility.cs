/*
 * Holds a value locked to the FastLeaveAbility leaf: a width byte, a 32-bit count, and that many
 * 32-bit modes kept in a bounded list. The count is not stored. Pack writes the list's size, and
 * the unpacker reads the count only to know how many modes to read after narrowing the reader to
 * the width. Both count and list are present unless the cached width is the no-fields marker of
 * 128 or more, so widthCache links Unpack, the presence properties, Width, Pack and Equals.
 * Leftover bytes in the narrowed span are kept and written back after the modes.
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

    public class TelbezoExtAttributeValueFastLeaveAbility : TelbezoExtAttributeValueBase, IEquatable<TelbezoExtAttributeValueFastLeaveAbility>
    {
        private BoundedList<uint> fastLeaveModes;
        /// <summary>
        /// Holds the width as last read or set; only values of 128 or more change presence or
        /// Width.
        /// </summary>
        private byte widthCache;
        /// <summary>
        /// Holds the bytes the narrowed stream still had after the modes were read; empty on a new
        /// instance.
        /// </summary>
        private ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>(new byte[] { });

        /// <summary>
        /// Starts with an empty list and sets Leaf through the override, which accepts only
        /// FastLeaveAbility.
        /// </summary>
        public TelbezoExtAttributeValueFastLeaveAbility()
        {
            this.fastLeaveModes = new BoundedList<uint>();
            this.Leaf = TelbezoLeafExtAttribute.FastLeaveAbility;
        }

        /// <summary>
        /// Both overloads chain to the parameterless constructor before adding the modes.
        /// </summary>
        public TelbezoExtAttributeValueFastLeaveAbility(IEnumerable<uint> fastLeaveModes)
            : this()
        {
            this.FastLeaveModes.AddRange(fastLeaveModes);
        }

        public TelbezoExtAttributeValueFastLeaveAbility(params uint[] fastLeaveModes)
            : this()
        {
            this.FastLeaveModes.AddRange(fastLeaveModes);
        }
        /// <summary>
        /// Derived from the list on each call, so it matches the number of modes Pack writes.
        /// </summary>
        public uint FastLeaveModesCount
        {
            get
            {
                return (uint)FastLeaveModes.Count;
            }
        }
        /// <summary>
        /// Follows the same rule as HasFastLeaveModes, so the count and the list appear or vanish
        /// together.
        /// </summary>
        public bool HasFastLeaveModesCount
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
        public BoundedList<uint> FastLeaveModes
        {
            get
            {
                return this.fastLeaveModes;
            }
            set
            {
                // Reassigning the same list is a no-op and raises no PropertyChanged.
                if (object.ReferenceEquals(value, this.FastLeaveModes))
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // A replacement list must keep the current entry bounds.
                if (value.MinimumEntries != this.fastLeaveModes.MinimumEntries || value.MaximumEntries != this.fastLeaveModes.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.fastLeaveModes = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("FastLeaveModes"));
            }
        }
        public bool HasFastLeaveModes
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
                // A marker is returned unchanged, whatever the list holds.
                if (widthCache >= 128)
                {
                    return this.widthCache;
                }
                // Otherwise the size is leftovers plus 4 for the count plus 4 per mode. Three
                // modes give 16; 31 give 128, written as 0; 32 throw.
                int ret = unparsedBytes.Count;
                if (HasFastLeaveModesCount)
                {
                    ret += 4;
                }
                if (HasFastLeaveModes)
                {
                    ret += 4 * FastLeaveModes.Count;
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
                // Any other leaf throws; the matching one is stored in the base.
                if (value != TelbezoLeafExtAttribute.FastLeaveAbility)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from FastLeaveAbility");
                }
                base.Leaf = value;
            }
        }

        public IList<byte> GetUnparsedBytes()
        {
            return unparsedBytes;
        }
        /// <summary>
        /// Compares presence and list entries; the count needs no separate check because it follows
        /// the list, and unparsedBytes is not compared.
        /// </summary>
        public bool Equals(TelbezoExtAttributeValueFastLeaveAbility other)
        {
            if (other == null)
            {
                return false;
            }
            return
                base.Equals(other) &&
                    this.HasFastLeaveModesCount == other.HasFastLeaveModesCount &&
                    this.FastLeaveModes.EntriesEqual(other.FastLeaveModes) &&
                    this.HasFastLeaveModes == other.HasFastLeaveModes;
        }

        public override bool Equals(TelbezoExtAttributeValueBase other)
        {
            return other != null && typeof(TelbezoExtAttributeValueFastLeaveAbility).IsAssignableFrom(other.GetType()) &&
                this.Equals((TelbezoExtAttributeValueFastLeaveAbility)other);
        }

        /// <summary>
        /// Writes base fields, width, the count as a 4-byte uint, each mode as a 4-byte uint, then
        /// leftovers; the count written equals the number of modes that follow.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write(this.Width);
            if (HasFastLeaveModesCount)
            {
                writer.Write(this.FastLeaveModesCount);
            }
            if (HasFastLeaveModes)
            {
                for (int i = 0; i < this.FastLeaveModes.Count; i++)
                {
                    writer.Write(FastLeaveModes[i]);
                }
            }
            foreach (byte unparsedByte in unparsedBytes)
            {
                writer.Write(unparsedByte);
            }
        }

        public TelbezoExtAttributeValueFastLeaveAbility CloneSpecific()
        {
            // The modes, the width cache and the unparsed bytes are copied, so a no-fields marker
            // is carried over.
            TelbezoExtAttributeValueFastLeaveAbility retVal = new TelbezoExtAttributeValueFastLeaveAbility();
            retVal.FastLeaveModes = this.FastLeaveModes.Clone();
            retVal.widthCache = this.widthCache;
            retVal.unparsedBytes = this.unparsedBytes;
            return retVal;
        }

        /// <summary>
        /// Includes the width byte, so three modes with no leftovers give 17.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int ret = 0;
            ret += unparsedBytes.Count;
            ret += 1;
            if (HasFastLeaveModesCount)
            {
                ret += 4;
            }
            if (HasFastLeaveModes)
            {
                ret += 4 * FastLeaveModes.Count;
            }
            return ret;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            byte width = 0;
            try
            {
                width = reader.ReadByte();
                // Width 0 means 128 bytes, 1 to 127 their own count, and 128 or more no bytes; any
                // failure, including a reader type lacking a Stream constructor, is reported as
                // Width.
                reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new ConstrainedStream(reader.BaseStream, width == 0 ? 128 : width < 128 ? width : 0));
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Width");
            }
            // The width is cached before the presence checks below, which read it.
            this.widthCache = width;
            // The wire count is held only to drive the loop below; the property reports the list
            // size instead.
            uint fastLeaveModesCount = 0;
            try
            {
                if (HasFastLeaveModesCount)
                {
                    fastLeaveModesCount = reader.ReadUInt32();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("FastLeaveModesCount");
            }
            try
            {
                if (HasFastLeaveModes)
                {
                    // Clearing first makes repeated unpacking replace, not append to, the modes.
                    this.FastLeaveModes.Clear();
                    // Reads exactly the wire count of modes; a count of 2 consumes 8 bytes, and
                    // any failure while reading them is reported as the FastLeaveModes field.
                    while (this.FastLeaveModes.Count < fastLeaveModesCount)
                    {
                        uint newElement = default(uint);
                        newElement = reader.ReadUInt32();
                        this.FastLeaveModes.Add(newElement);
                    }
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("FastLeaveModes");
            }
            // Bytes left after the modes are kept so Pack can write them back.
            this.unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }
}
