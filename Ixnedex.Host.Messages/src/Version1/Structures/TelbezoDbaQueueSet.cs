using System;
using System.Collections.Generic;
using System.ComponentModel;
using LibArrayHelpers;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// Describes 1 of the 4 replies of the TELBEZO DBA parameters retrival
    /// </summary>
    /// <seealso cref="PackableNotifyBase" />
    /// <seealso cref="ICustomType" />
    /// <seealso cref="IBytePackable" />
    /// <seealso cref="ICloneable" />
    /// <seealso cref="IEquatable{T}" />
    public class TelbezoDbaQueueSet:PackableNotifyBase,ICustomType,IBytePackable,ICloneable,IEquatable<TelbezoDbaQueueSet>
    {
        /// <summary>
        /// Bitmap over the eight thresholds, one bit per threshold. For example, 0x05 selects
        /// thresholds 0 and 2.
        /// </summary>
        private byte reported;
        /// <summary>
        /// Always exactly eight entries: the constructor fixes both bounds at 8, and the setter
        /// rejects any list with other bounds.
        /// </summary>
        private BoundedList<ushort> thresholds;

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoDbaQueueSet"/> class.
        /// </summary>
        public TelbezoDbaQueueSet()
        {
            reported = 0;
            // Both bounds are 8, which fixes the wire size at 8 × 2 = 16 bytes of thresholds.
            thresholds = new BoundedList<ushort>(8, 8);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoDbaQueueSet"/> class.
        /// </summary>
        /// <param name="reported">The reported.</param>
        /// <param name="thresholds">The thresholds.</param>
        public TelbezoDbaQueueSet(byte reported, IList<ushort> thresholds)
            : this()
        {
            Reported = reported;
            // Copies the values into the existing eight-entry list rather than replacing it, so
            // the bounds stay at 8; input of another length is left to SetEntries to handle.
            Thresholds.SetEntries(thresholds);
        }

        /// <summary>
        /// Gets or sets the reported.
        /// </summary>
        /// <value>
        /// The reported.
        /// </value>
        public byte Reported
        {
            get { return reported; }
            set
            {
                // Skips the change notification when the value is unchanged.
                if (value == Reported) return;
                reported = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Reported)));
            }
        }

        /// <summary>
        /// Gets or sets the thresholds.
        /// </summary>
        /// <value>
        /// The thresholds.
        /// </value>
        public BoundedList<ushort> Thresholds
        {
            get { return thresholds; }
            set
            {
                // Compares by reference, so assigning the current list raises no event and passes
                // no checks.
                if (value == Thresholds) return;
                if (value == null) throw new ArgumentNullException();
                // Bounds must match so that Pack, Unpack and GetByteLength keep assuming eight
                // entries.
                if (value.MinimumEntries != thresholds.MinimumEntries || value.MaximumEntries != thresholds.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                thresholds = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Thresholds)));
            }
        }

        public bool Equals(TelbezoDbaQueueSet other)
        {
            if (other == null)
                return false;
            // Compares list contents, not references, so clones compare equal.
            return Reported.Equals(other.Reported) && Thresholds.EntriesEqual(other.Thresholds);
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            writer.Write(Reported);
            // Writes one byte followed by 8 ushorts, matching GetByteLength: 1 + 8 × 2 = 17.
            for (int i = 0; i < Thresholds.Count; i++)
                writer.Write(Thresholds[i]);
        }

        public TelbezoDbaQueueSet Clone()
        {
            var result = new TelbezoDbaQueueSet();
            result.Reported = Reported;
            // Assigns a cloned list so the copy shares no list with the source; the setter's
            // bounds check passes because the clone keeps 8/8.
            result.Thresholds = Thresholds.Clone();
            return result;
        }

        public int GetByteLength()
        {
            var result = 0;
            result++;
            // 8 thresholds × 2 bytes each. Change this if the list bounds change.
            result += 16;
            return result;
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            try { Reported = reader.ReadByte(); } catch (Exception) { throw new MessageUnpackException("Reported"); }
            // Overwrites the existing eight slots in place. Any read failure, such as running out
            // of data, becomes a MessageUnpackException naming "Thresholds", and slots already
            // read stay overwritten.
            try { for (int i = 0; i < Thresholds.Count; i++) Thresholds[i] = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("Thresholds"); }
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
