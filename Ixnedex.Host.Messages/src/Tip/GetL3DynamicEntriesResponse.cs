/*
 * Holds the reply to message 174: the echoed Target MAC address, a reserved 16-bit word and a list
 * of OltL3EntryData records. The wire layout is Target, then Reserved, then a 16-bit entry count,
 * then each entry in order. Pack writes this layout, Unpack rebuilds the list from the count, and
 * GetByteLength computes the matching size. The request's SendResult compares this Target with the
 * one it sent.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetL3DynamicEntriesResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetL3DynamicEntriesResponse>
    {
        private MacAddress target;
        private ushort reserved;
        /// <summary>
        /// Never null, and the Entries setter accepts only a list with the same MinimumEntries and
        /// MaximumEntries as the current one.
        /// </summary>
        private BoundedList<Structures.OltL3EntryData> entries;

        public GetL3DynamicEntriesResponse()
        {
            target = new MacAddress();
            reserved = (ushort)0;
            entries = new BoundedList<Structures.OltL3EntryData>();
        }

        #region properties

        public MacAddress Target
        {
            get
            {
                return target;
            }
            set
            {
                if (value == Target)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                target = value;

                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        public ushort Reserved
        {
            get
            {
                return reserved;
            }
            set
            {
                if (value == Reserved)
                {
                    return;
                }

                reserved = value;

                OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
            }
        }

        /// <summary>
        /// Derived from Entries rather than stored, so Pack writes the current list length as the
        /// count.
        /// </summary>
        public ushort EntriesCount
        {
            get
            {
                return (ushort)Entries.Count;
            }
        }

        public BoundedList<Structures.OltL3EntryData> Entries
        {
            get
            {
                return entries;
            }
            set
            {
                if (value == Entries)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // Keeps this message's bounds fixed: a list with other limits throws
                // ArgumentException, even if its contents would fit.
                if (value.MinimumEntries != entries.MinimumEntries ||
                    value.MaximumEntries != entries.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                entries = value;

                OnPropertyChanged(new PropertyChangedEventArgs("Entries"));
            }
        }

        #endregion

        #region ISubMessage Members

        ushort IMessagePart.MessageID
        {
            get
            {
                return 174;
            }
        }

        #endregion

        #region comparison methods

        public bool Equals(GetL3DynamicEntriesResponse other)
        {
            if (other == null)
            {
                return false;
            }

            // Entries are compared with EntriesEqual; EntriesCount needs no check because it is
            // derived from Entries.
            if (Target.Equals(other.Target) &&
                Reserved.Equals(other.Reserved) &&
                Entries.EntriesEqual(other.Entries))
                return true;

            return false;
        }

        #endregion

        #region serialization methods

        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
            // BinaryWriter writes the ushort as 2 bytes, little-endian.
            writer.Write(Reserved);
            writer.Write(EntriesCount);

            for (int i = 0; i < Entries.Count; i++)
            {
                Entries[i].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Target.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Target");
            }

            try
            {
                Reserved = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Reserved");
            }

            // The count read from the wire is kept in a local, because EntriesCount has no setter
            // and is recomputed from the list.
            ushort entriesCount = 0;

            try
            {
                entriesCount = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("EntriesCount");
            }

            try
            {
                // Clearing first makes a repeated Unpack replace the old entries rather than
                // append to them; a count of 0 leaves the list empty.
                Entries.Clear();

                // Reads exactly entriesCount records; with a count of 3 the loop stops once the
                // list holds 3.
                while (Entries.Count < entriesCount)
                {
                    Structures.OltL3EntryData item = new Structures.OltL3EntryData();
                    item.Unpack(reader);
                    Entries.Add(item);
                }
            }
            catch (MessageUnpackException ex)
            {
                // An entry failure is rethrown under "Entries" and carries the inner exception's
                // FailurePath.
                throw new MessageUnpackException("Entries", ex.FailurePath);
            }
        }

        #endregion

        #region length methods

        /// <summary>
        /// The size is 6 bytes for Target, plus 2 for Reserved, plus 2 for the count, plus 20 per
        /// entry; with 3 entries that is 6 + 2 + 2 + 60 = 70.
        /// </summary>
        public virtual int GetByteLength()
        {
            int ret = 0;

            ret += 6;
            ret += 2;
            ret += 2;
            ret += 20 * Entries.Count;

            return ret;
        }

        #endregion

        #region cloning methods

        public GetL3DynamicEntriesResponse Clone()
        {
            GetL3DynamicEntriesResponse clone = new GetL3DynamicEntriesResponse();

            clone.Target = Target.Clone();
            clone.Reserved = Reserved;
            // The cloned list must keep the same MinimumEntries and MaximumEntries as the new
            // object's default list, or the Entries setter throws.
            clone.Entries = (BoundedList<Structures.OltL3EntryData>)Entries.Clone();

            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
}
