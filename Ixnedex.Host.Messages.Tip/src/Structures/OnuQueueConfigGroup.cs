/*
 * Holds a variable-length list of one-byte queue sizes in a BoundedList built with bounds -1 and
 * 17, and packs it as a count byte followed by the entries. Unpack reads the count and then that
 * many bytes, and GetByteLength returns one plus the entry count. The QueueSizes setter accepts
 * only a list with the same bounds, so every instance keeps the same limits.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class OnuQueueConfigGroup : PackableBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<OnuQueueConfigGroup>
    {
        #region Fields

        private BoundedList<Byte> queueSizes;

        #endregion

        #region Constructors

        public OnuQueueConfigGroup()
        {
            this.queueSizes = new BoundedList<Byte>(-1, 17);
        }
        public OnuQueueConfigGroup(IEnumerable<Byte> queueSizes)
            : this()
        {
            // Each supplied entry goes into the bounded list created by the default constructor.
            this.QueueSizes.AddRange(queueSizes);
        }

        #endregion

        #region Properties

        public Byte QueueSizesCount
        {
            // The count is derived from the list rather than stored, so it always matches the
            // entries Pack writes after it.
            get { return (Byte)this.QueueSizes.Count; }
        }
        public BoundedList<Byte> QueueSizes
        {
            get { return this.queueSizes; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                // Rejecting other bounds keeps the limits fixed for any list assigned, including
                // the copy that Clone installs.
                if (value.MinimumEntries != this.queueSizes.MinimumEntries ||
                    value.MaximumEntries != this.queueSizes.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.queueSizes = value;
            }
        }

        #endregion

        #region Methods

        public Boolean Equals(OnuQueueConfigGroup other)
        {
            if (((Object)other) == null)
                return false;
            if (!this.QueueSizes.EntriesEqual(other.QueueSizes))
                return false;
            return true;

        }
        public override void Pack(BinaryWriter writer)
        {
            // For sizes 4, 8 and 16, this writes 03 04 08 10: the count, then each entry in list
            // order.
            writer.Write(this.QueueSizesCount);
            for (Int32 i = 0; i < this.QueueSizes.Count; ++i)
                writer.Write(this.QueueSizes[i]);
        }
        public OnuQueueConfigGroup Clone()
        {
            OnuQueueConfigGroup output = new OnuQueueConfigGroup();
            output.QueueSizes = this.QueueSizes.Clone();
            return output;
        }
        public Int32 GetByteLength()
        {
            Int32 byteLength = 0;
            byteLength += 1;
            // One count byte plus one byte per entry, so three entries give 4.
            byteLength += this.QueueSizes.Count;
            return byteLength;
        }
        public override void Unpack(BinaryReader reader)
        {
            Byte queueSizesCount = reader.ReadByte();
            // Clearing first means earlier entries are not kept alongside the unpacked ones. A
            // count of 0 leaves the list empty after reading one byte.
            this.QueueSizes.Clear();
            while (this.QueueSizes.Count < queueSizesCount)
            {
                Byte newQueueSize = reader.ReadByte();
                this.QueueSizes.Add(newQueueSize);
            }
        }
        Object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
