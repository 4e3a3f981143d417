using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Response to a Get PPPoE Entries Request
    /// </summary>
    public class GetPppoeEntriesResponseBase : PackableNotifyBase, IEquatable<GetPppoeEntriesResponseBase>
    {
        /// <summary>
        /// Placed first on the wire as 2 bytes, before the count and the entries.
        /// </summary>
        private ushort destID;
        /// <summary>
        /// Created without explicit bounds; the Entries setter only accepts lists whose bounds
        /// equal whatever this default list gets.
        /// </summary>
        private BoundedList<DestPppoeEntry> entries;

        /// <summary>
        /// Default constructor for a Get PPPoE Entries Response
        /// </summary>
        public GetPppoeEntriesResponseBase() : base()
        {
            this.destID = 0;
            this.entries = new BoundedList<DestPppoeEntry>();
        }

        /// <summary>
        /// Constructor for a Get PPPoE Entries Response
        /// </summary>
        /// <param name="entries">Up to 250 destination entries.</param>
        public GetPppoeEntriesResponseBase(ushort destID, IEnumerable<DestPppoeEntry> entries)
            : this()
        {
            this.DestID = destID;
            // The entries are appended to the list created by the default constructor, so they
            // keep its bounds.
            this.Entries.AddRange(entries);
        }

        /// <summary>
        /// Constructor for a Get PPPoE Entries Response
        /// </summary>
        /// <param name="entries">Up to 250 destination entries.</param>
        public GetPppoeEntriesResponseBase(ushort destID, params DestPppoeEntry[] entries)
            : this()
        {
            this.DestID = destID;
            this.Entries.AddRange(entries);
        }

        #region Generated Properties

        /// <summary>
        /// Identifies the target that receives this message
        /// </summary>
        /// <remarks>
        /// 0x00 - 0x7FFF: Logic Target ID, 0x8000 - 0xFFFF: Physical Target ID
        /// </remarks>
        public ushort DestID
        {
            get
            {
                return this.destID;
            }

            set
            {
                if (value == this.DestID)
                {
                    // No change
                    return;
                }
                this.destID = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
            }
        }

        /// <summary>
        /// The number of entries in the entries array. This field is not directly accessible.
        /// </summary>
        public ushort EntriesCount
        {
            get
            {
                // Derived from the list on every read, so the packed count always matches the
                // entries actually written.
                return (ushort)this.Entries.Count;
            }
        }

        public BoundedList<DestPppoeEntry> Entries
        {
            get
            {
                return this.entries;
            }

            set
            {
                if (ReferenceEquals(value, Entries))
                {
                    // No change
                    return;
                }

                if (ReferenceEquals(value, null))
                {
                    throw new ArgumentNullException();
                }
                // Replacing the list is allowed only when the bounds match, so the list's limits
                // are kept.
                if (value.MinimumEntries != this.entries.MinimumEntries ||
                    value.MaximumEntries != this.entries.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.entries = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Entries"));
            }
        }

        #endregion

        #region Generated Equals

        /// <summary>
        /// Indicates if the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        public bool Equals(GetPppoeEntriesResponseBase other)
        {
            if (other == null)
            {
                return false;
            }

            // Compares the entries by content, in order, together with DestID.
            return this.DestID.Equals(other.DestID) &&
               this.Entries.EntriesEqual(other.Entries);
        }
        #endregion

        #region Generated Pack

        /// <summary>
        /// Packs the current message part into an instance of <see cref="BinaryWriter"/>.
        /// </summary>
        /// <param name="writer">The <see cref="BinaryWriter"/> to pack the message part into.</param>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.DestID); // DestID
            // The count is written as a ushort ahead of the entries, so a reader knows how many
            // 20-byte entries follow.
            writer.Write(this.EntriesCount); // EntriesCount
            for (int Entries = 0; Entries < this.Entries.Count; Entries++)
            {
                this.Entries[Entries].Pack(writer); // Entries
            }
        }
        #endregion

        #region Generated Unpack

        /// <summary>
        /// Extracts the current message part from an instance of type <see cref="BinaryReader"/>.
        /// </summary>
        /// <param name="reader">The <see cref="BinaryReader"/> that contains the information of the message part.</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.DestID = reader.ReadUInt16(); // DestID
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DestID");
            }
            // The count that was read decides how many entries are read. The entries are cleared
            // first, so unpacking replaces the old contents rather than appending to them.
            ushort EntriesLen = 0;
            try
            {
                EntriesLen = reader.ReadUInt16(); // EntriesCount
            }
            catch (Exception)
            {
                throw new MessageUnpackException("EntriesCount");
            }
            try
            {
                this.Entries.Clear();
                // With a count of 0, no entries are read and the list stays empty.
                while (this.Entries.Count < EntriesLen)
                {
                    DestPppoeEntry Entries_element = new DestPppoeEntry();
                    Entries_element.Unpack(reader); // Entries
                    this.Entries.Add(Entries_element);
                }
            }
            catch (MessageUnpackException mue)
            {
                throw new MessageUnpackException("Entries", mue.FailurePath);
            }
        }
        #endregion

        #region Generated GetByteLength

        /// <summary>
        /// Returns the number of bytes required to pack the current message part.
        /// </summary>
        /// <returns>The number of bytes required to pack the current message part.</returns>
        public virtual int GetByteLength()
        {
            int ret = 0;
            ret += 2; // DestID
            ret += 2; // EntriesCount
            // Each entry is taken as 20 bytes; for example, 3 entries make 2 + 2 + 60 = 64 bytes.
            ret += 20 * this.Entries.Count; // Entries
            return ret;
        }
        #endregion
    }
}
