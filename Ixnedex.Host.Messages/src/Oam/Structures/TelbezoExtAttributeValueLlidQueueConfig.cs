/*
 * Models one extended OAM attribute value, a table of LLID/queue entries prefixed by a one-byte
 * width and an entry count, and holds any trailing bytes it did not parse so they can be written
 * back unchanged. UnpackClassifiedFields reads the width and limits the rest of the read to it,
 * then fills the count, the table and the leftover bytes. Pack writes those parts back in the same
 * order. widthCache links the two paths: a value of 128 or more marks the count and table as
 * absent, and is then echoed as the width instead of being computed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class TelbezoExtAttributeValueLlidQueueConfig : TelbezoExtAttributeValueBase,
                                                       IEquatable<TelbezoExtAttributeValueLlidQueueConfig>
    {
        /// <summary>
        /// Replaced only through the LlidQueueTable setter, which keeps the list's entry bounds
        /// unchanged.
        /// </summary>
        private BoundedList<TelbezoOnuLlidQueue> llidQueueTable;
        /// <summary>
        /// Starts empty so Width, Pack and GetSpecificByteLength can count and write it before
        /// anything has been unpacked.
        /// </summary>
        private ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>(new byte[0]);
        /// <summary>
        /// Set by UnpackClassifiedFields or the Width setter; only values of 128 and above change
        /// behaviour.
        /// </summary>
        private byte widthCache;

        public TelbezoExtAttributeValueLlidQueueConfig()
        {
            llidQueueTable = new BoundedList<TelbezoOnuLlidQueue>();
            base.Leaf = TelbezoLeafExtAttribute.LlidQueueConfig;
        }

        public TelbezoExtAttributeValueLlidQueueConfig(IEnumerable<TelbezoOnuLlidQueue> llidQueueTable)
            : this()
        {
            LlidQueueTable.AddRange(llidQueueTable);
        }

        public TelbezoExtAttributeValueLlidQueueConfig(params TelbezoOnuLlidQueue[] llidQueueTable)
            : this()
        {
            LlidQueueTable.AddRange(llidQueueTable);
        }

        public byte LlidQueueTableCount
        {
            // The cast keeps only the low eight bits of Count; Width throws long before a table
            // that large could be packed.
            get { return (byte) LlidQueueTable.Count; }
        }

        public bool HasLlidQueueTableCount
        {
            get
            {
                if (widthCache >= 128)
                {
                    return false;
                }

                return true;
            }
        }

        public BoundedList<TelbezoOnuLlidQueue> LlidQueueTable
        {
            get { return llidQueueTable; }
            set
            {
                // A reference to the current list returns at once, before the null check, and
                // raises no PropertyChanged.
                if (value == LlidQueueTable)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // The replacement must have the same minimum and maximum entry counts as the list
                // it replaces.
                if (value.MinimumEntries != llidQueueTable.MinimumEntries ||
                    value.MaximumEntries != llidQueueTable.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                llidQueueTable = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LlidQueueTable"));
            }
        }

        public bool HasLlidQueueTable
        {
            get
            {
                if (widthCache >= 128)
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
                // A cached width of 128 or more is returned as it is, and no length is computed.
                if (widthCache >= 128)
                {
                    return widthCache;
                }

                // Width counts the count byte, four bytes per table entry and the unparsed bytes,
                // but not the width byte itself; for example three entries and no leftovers give 1
                // + 12 = 13.
                var length = unparsedBytes.Count;

                if (HasLlidQueueTableCount)
                {
                    length += 1;
                }

                if (HasLlidQueueTable)
                {
                    length += 4*LlidQueueTable.Count;
                }

                if (length > 128)
                {
                    throw new InvalidOperationException(
                        "Structure is invalid!  OAM containers cannot contain more than 128 bytes!");
                }

                // Exactly 128 bytes is encoded as 0, which UnpackClassifiedFields reads back as a
                // 128-byte limit.
                if (length == 128)
                {
                    length = 0;
                }

                return (byte) length;
            }
            // Only the cache is stored; a value below 128 leaves the computed width unchanged and
            // only keeps the Has flags true.
            set { widthCache = value; }
        }

        public override TelbezoLeafExtAttribute Leaf
        {
            get { return base.Leaf; }
            set
            {
                // LlidQueueConfig is accepted without storing anything, because the constructor
                // has already set it on the base.
                if (value != TelbezoLeafExtAttribute.LlidQueueConfig)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from LlidQueueConfig");
                }
            }
        }

        /// <summary>
        /// Retrieves the bytes not parsed into the structure before this structure was packed
        /// </summary>
        /// <returns>Bytes that were contained in this structure that were </returns>
        public IList<byte> GetUnparsedBytes()
        {
            return unparsedBytes;
        }

        #region IEquatable<TelbezoExtAttributeValueLlidQueueConfig> Members

        /// <summary>
        /// Returns true if the late passed in object is equal to this one
        /// </summary>
        /// <param name="other">Object to verify for equality</param>
        /// <returns>True if the two objects are equal</returns>
        public bool Equals(TelbezoExtAttributeValueLlidQueueConfig other)
        {
            if ((object) other == null)
            {
                return false;
            }

            // Entries are compared with EntriesEqual, and the presence flags are compared as well,
            // so a width-only value never equals one that carries a table.
            return base.Equals(other) && HasLlidQueueTableCount == other.HasLlidQueueTableCount &&
                   LlidQueueTable.EntriesEqual(other.LlidQueueTable) &&
                   HasLlidQueueTable == other.HasLlidQueueTable;
        }

        #endregion

        public override bool Equals(TelbezoExtAttributeValueBase other)
        {
            return other is TelbezoExtAttributeValueLlidQueueConfig && Equals((TelbezoExtAttributeValueLlidQueueConfig) other);
        }

        /// <summary>
        /// Packs the Packable object into the BinaryWriter.
        /// </summary>
        /// <param name="writer">Writer to store the packed data into</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // Written as a computed byte, so Pack throws InvalidOperationException if the contents
            // exceed 128 bytes.
            writer.Write(Width);

            if (HasLlidQueueTableCount)
            {
                writer.Write(LlidQueueTableCount);
            }

            if (HasLlidQueueTable)
            {
                for (var i = 0; i < LlidQueueTable.Count; i++)
                {
                    LlidQueueTable[i].Pack(writer);
                }
            }

            // Trailing bytes are appended after the table, so a value unpacked with extra bytes
            // re-packs to the same length.
            writer.Write(unparsedBytes.ToArray());
        }

        public TelbezoExtAttributeValueLlidQueueConfig CloneSpecific()
        {
            var retVal = new TelbezoExtAttributeValueLlidQueueConfig();
            // The table, the unparsed bytes and the cached width are copied.
            retVal.LlidQueueTable = LlidQueueTable.Clone();
            // The read-only collection is shared with the clone rather than rebuilt.
            retVal.unparsedBytes = unparsedBytes;
            retVal.widthCache = widthCache;

            return retVal;
        }

        protected override int GetSpecificByteLength()
        {
            int retVal = 0;
            retVal += unparsedBytes.Count;
            // Unlike Width, this total includes the width byte, so it is always one greater than a
            // computed Width that is not wrapped to 0.
            retVal += 1;

            if (HasLlidQueueTableCount)
            {
                retVal += 1;
            }

            if (HasLlidQueueTable)
            {
                retVal += 4*LlidQueueTable.Count;
            }

            return retVal;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            byte width = 0;

            try
            {
                width = reader.ReadByte();
                // A new reader of the incoming reader's runtime type is built over a
                // ConstrainedStream: width 0 allows 128 bytes, 1 to 127 allow that many, and 128
                // or more allow 0.
                reader = (BinaryReader) Activator.CreateInstance(reader.GetType(),
                                                                 new object[]
                                                                     {
                                                                         new ConstrainedStream(reader.BaseStream,
                                                                                               (width != 0
                                                                                                    ? (width < 128
                                                                                                           ? width
                                                                                                           : 0)
                                                                                                    : 128))
                                                                     });
            }
            catch (Exception)
            {
                // Any failure reading the byte or building the reader is reported as a Width
                // failure.
                throw new MessageUnpackException("Width");
            }

            // Must be cached before the Has checks below, which decide from it whether the count
            // and table are present.
            widthCache = width;

            byte llidQueueTableCount = 0;

            try
            {
                if (HasLlidQueueTableCount)
                {
                    llidQueueTableCount = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LlidQueueTableCount");
            }

            try
            {
                if (HasLlidQueueTable)
                {
                    // Earlier entries are removed so that repeated unpacks do not add to them.
                    LlidQueueTable.Clear();

                    while (LlidQueueTable.Count < llidQueueTableCount)
                    {
                        var temp = new TelbezoOnuLlidQueue();
                        temp.Unpack(reader);

                        LlidQueueTable.Add(temp);
                    }
                }
            }
            catch (MessageUnpackException e)
            {
                // Only MessageUnpackException is wrapped with the failure path; other exceptions
                // from an entry pass through unchanged.
                throw new MessageUnpackException("LlidQueueTable", e.FailurePath);
            }

            // Whatever the entries did not consume becomes unparsed bytes; for example width 20
            // with three entries leaves 20 − 1 − 12 = 7 bytes, and Width recomputes 20 on the next
            // pack.
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int) (reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        public override Object Clone()
        {
            return CloneSpecific();
        }
    }
}
