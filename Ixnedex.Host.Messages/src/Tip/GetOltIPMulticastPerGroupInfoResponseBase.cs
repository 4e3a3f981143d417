/*
 * Holds a domain ID and a bounded list of IGMP per-group entries. Its wire layout is a ushort
 * domain ID, a ushort entry count, and then each entry packed in list order. Unpack reads the same
 * sequence back, clears the list and refills it, and labels each failure with the name of the
 * field that broke. GetByteLength adds the two 2-byte headers to the sum of each entry's own
 * length. Add request 340 derives from this class and reuses all of this unchanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetOltIPMulticastPerGroupInfoResponseBase : PackableNotifyBase, IEquatable<GetOltIPMulticastPerGroupInfoResponseBase>
    {
        #region Properties / Members

        private ushort domainId;
        public ushort DomainId
        {
            get { return domainId; }
            set
            {
                if (value == DomainId) return;
                
                domainId = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DomainId"));
            }
        }


        /// <summary>
        /// The count is cast to ushort to match the 2-byte count field that Pack writes.
        /// </summary>
        public ushort EntriesCount { get { return (ushort)Entries.Count; } }

        private BoundedList<OltIgmpPerGroupEntry> entries;
        public BoundedList<OltIgmpPerGroupEntry> Entries
        {
            get { return entries;}
            set
            {
                // The same instance returns early. After that, null throws, and a list whose
                // MinimumEntries or MaximumEntries differ from the current list's throws
                // ArgumentException. This means the bounds of the list created by the constructor
                // stay fixed for the life of the object.
                if (value == Entries) return;
                if (value == null)
                    throw new ArgumentNullException();
                if (value.MinimumEntries != entries.MinimumEntries ||
                    value.MaximumEntries != entries.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                entries = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Entries"));
            }
        }


        #endregion

        #region Constructors

        #region Empty

        public GetOltIPMulticastPerGroupInfoResponseBase()
        {
            domainId = 0;
            // This list's default bounds become the object's permanent bounds, because the Entries
            // setter only accepts lists with matching bounds.
            entries = new BoundedList<OltIgmpPerGroupEntry>();
        }

        #endregion
        #region All Settings

        public GetOltIPMulticastPerGroupInfoResponseBase(ushort domainId, IEnumerable<OltIgmpPerGroupEntry> entries) : this()
        {
            DomainId = domainId;
            // The entries are appended through AddRange into the bounded list, rather than
            // replacing the list.
            Entries.AddRange(entries);
        }

        public GetOltIPMulticastPerGroupInfoResponseBase(ushort domainId, params OltIgmpPerGroupEntry[] entries) : this()
        {
            DomainId = domainId;
            Entries.AddRange(entries);
        }


        #endregion


        #endregion

        #region Equals

        public bool Equals(GetOltIPMulticastPerGroupInfoResponseBase other)
        {
            if (other == null) return false;
            // Both DomainId and the entry contents, compared through EntriesEqual, must match for
            // two messages to be equal.
            return DomainId.Equals(other.DomainId) &&
                   Entries.EntriesEqual(other.Entries);
        }
        

        #endregion

        #region Pack

        public override void Pack(BinaryWriter writer)
        {
            writer.Write(DomainId);
            // The count written is EntriesCount, so it always matches the number of entries packed
            // by the loop that follows.
            writer.Write(EntriesCount);
            for (int i = 0; i < Entries.Count; i++)
            {
                Entries[i].Pack(writer);
            }
        }
        #endregion

        #region Unpack

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Each header read is wrapped on its own, so the exception names the exact field
                // that failed: "DomainId" here and "EntriesCount" next.
                DomainId = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DomainId");
            }
            ushort count = 0;
            try
            {
                count = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("EntriesCount");
            }
            try
            {
                // The existing list is cleared first, so the unpacked entries replace the old
                // contents instead of adding to them. A count of 0 leaves the list empty, and a
                // count of 3 reads exactly three entries in order.
                Entries.Clear();
                while (Entries.Count < count)
                {
                    OltIgmpPerGroupEntry item = new OltIgmpPerGroupEntry();
                    item.Unpack(reader);
                    Entries.Add(item);
                }
            }
            catch (MessageUnpackException ex)
            {
                // Only a MessageUnpackException from an entry is wrapped, with "Entries" put in
                // front of the entry's own FailurePath. Any other exception type passes through as
                // it is.
                throw new MessageUnpackException("Entries", ex.FailurePath);
            }
        }
        #endregion

        #region GetByteLength

        /// <summary>
        /// For example, two entries of 10 bytes each give 2 + 2 + 20 = 24 bytes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int size = 0;
            size += 2;
            size += 2;
            for (int i = 0; i < Entries.Count; i++)
            {
                size += Entries[i].GetByteLength();
            }
            return size;
        }

        #endregion
    }

}
