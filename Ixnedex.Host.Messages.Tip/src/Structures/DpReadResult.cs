using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Result of a LUE data port read
    /// </summary>
    public sealed class DpReadResult : PackableBase, IBytePackable, ICustomType, IEquatable<DpReadResult>
    {
        private UInt16 index;
        /// <summary>
        /// The result always holds exactly 4 words, so the packed form is always 2 + 4 x 4 = 18
        /// bytes.
        /// </summary>
        private BoundedList<UInt32> result;

        /// <summary>
        /// Creates a new DpReadResult and sets all fields to their specified default values
        /// </summary>
        public DpReadResult()
        {
            this.index = 0;
            // With min and max both 4, the list size is fixed and Pack and Unpack need no count on
            // the wire.
            this.result = new BoundedList<UInt32>(minimumEntries: 4, maximumEntries: 4);
        }

        /// <summary>
        /// Creates a new DpReadResult with the specified values
        /// </summary>
        public DpReadResult(UInt16 index, System.Collections.Generic.IEnumerable<UInt32> result)
            : this()
        {
            this.Index = index;
            // AddRange appends to the list from this(), which is subject to the list's own 4-entry
            // bound.
            this.Result.AddRange(result);
        }

        /// <summary>
        /// Index
        /// </summary>
        public UInt16 Index
        {
            get
            {
                return this.index;
            }
            set
            {
                this.index = value;
            }
        }

        /// <summary>
        /// Data result
        /// </summary>
        public BoundedList<UInt32> Result
        {
            get
            {
                return this.result;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();

                // A replacement list must keep the 4..4 bounds so the fixed wire size stays true.
                if (value.MinimumEntries != this.result.MinimumEntries ||
                    value.MaximumEntries != this.result.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                this.result = value;
            }
        }

        /// <summary>
        /// Determines whether this instance and another specified object have the same value.
        /// </summary>
        /// <param name="other">The DpReadResult to compare to this instance.</param>
        /// <returns>Whether this instance and another specified object have the same value.</returns>
        public bool Equals(DpReadResult other)
        {
            if (((Object)other) == null)
                return false;

            // Results are compared entry by entry, not by reference.
            return this.Index.Equals(other.Index)
                && this.Result.EntriesEqual(other.Result);
        }

        /// <summary>
        /// Packs the current instance into a series of bytes.
        /// </summary>
        /// <param name="writer">The writer to which to write packed bytes.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            writer.Write(Index);
            // No count is written before the words; the reader relies on the fixed 4-entry size.
            for (var i = 0; i < Result.Count; i++)
                writer.Write(Result[i]);
           
        }

        /// <summary>
        /// Creates an instance of this class that is a perfect clone of this object, but is a completely different object in memory.
        /// </summary>
        /// <returns>An exact clone</returns>
        public DpReadResult Clone()
        {
            DpReadResult copy = new DpReadResult();

            copy.Index = this.Index;
            copy.Result = this.Result.Clone();

            return copy;
        }

        /// <summary>
        /// Gets the number of bytes when packed into a series of bytes.
        /// </summary>
        /// <returns>Number of bytes when packed into a series of bytes.</returns>
        public int GetByteLength()
        {
            int count = 0;

            count += 2;
            // Each UInt32 entry takes 4 bytes; with 4 entries this adds 16.
            count += 4 * this.Result.Count;

            return count;
        }

        /// <summary>
        /// Unpacks a series of bytes into a this instance.
        /// </summary>
        /// <param name="reader">The position from which to read bytes.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            Index = reader.ReadUInt16();
            // Entries are overwritten in place, so only as many words are read as the list already
            // holds.
            for (var i = 0; i < Result.Count; i++)
                Result[i] = reader.ReadUInt32();
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
