/*
 * Keeps a local copy of one destination's PPPoE entries and syncs it with the OLT. TryGet sends a
 * get request for the current DestID and, on success, copies the reply's DestID and Entries into
 * the properties. TryAdd sends the current DestID and Entries as an add request. The properties
 * raise PropertyChanged only when a value actually changes. Pack and Unpack read and write the
 * same layout: DestID, the entry count, then each entry. The OLT connection must be set, in the
 * constructor or through ReInitializeOltConnection, before Get, TryGet, Add or TryAdd is called.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class PppoeEntriesUtil : PackableNotifyBase, ICloneable, IEquatable<PppoeEntriesUtil>
    {

        /// <summary>
        /// Null when built with the parameterless constructor; it is passed straight to TrySend.
        /// </summary>
        private OltCommunication olt;

        private ushort destID;
        private BoundedList<DestPppoeEntry> entries;

        public PppoeEntriesUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            destID = 0;
            // The bounds of this first list become the ones that the Entries setter demands of
            // every later list.
            entries = new BoundedList<DestPppoeEntry>();
        }

        public PppoeEntriesUtil() : this(null) { }

        public ushort DestID
        {
            get { return destID; }

            set
            {
                // An equal value returns early, so no change event is raised.
                if (value == DestID) return;
                destID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
            }
        }

        public ushort EntriesCount
        {
            // Always derived from the list, never stored; a count above 65535 would wrap in the
            // ushort cast.
            get { return (ushort)(Entries.Count); }
        }

        public BoundedList<DestPppoeEntry> Entries
        {
            get { return entries; }
            // Allow settable because a collection item's value could change
            // and this subset of fields/properties may be equivalent with a different
            // instance of this utility class.
            set
            {
                // Assigning the list already held returns before the null and bounds checks.
                if (value == Entries) return;
                if (value == null) throw new ArgumentNullException();
                // A list with different bounds is rejected, so the bounds stay as constructed.
                if (value.MinimumEntries != entries.MinimumEntries || value.MaximumEntries != entries.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                entries = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Entries"));
            }
        }

        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            // Throws for any error that TrySend records in the result.
            TryGet().ThrowErrorExceptions();
        }

        public GetPppoeEntriesRequest.SendResult TryGet()
        {
            GetPppoeEntriesRequest msg = new GetPppoeEntriesRequest();

            msg.DestID = DestID;

            GetPppoeEntriesRequest.SendResult response = msg.TrySend(olt);
            if (response.IsSuccess)
            {
                // SendResult has already thrown if the IDs differ, so this assignment normally
                // leaves DestID unchanged and raises no event.
                DestID = response.Response.DestID;
                // The reply's list object itself is stored, not a copy; it must have the same
                // bounds or the setter throws.
                Entries = response.Response.Entries;
            }

            return response;
        }

        public void Add()
        {
            TryAdd().ThrowErrorExceptions();
        }

        public AddPppoeEntriesRequest.SendResult TryAdd()
        {
            AddPppoeEntriesRequest msg = new AddPppoeEntriesRequest();

            msg.DestID = DestID;
            // The request gets the same list instance this object holds.
            msg.Entries = Entries;

            AddPppoeEntriesRequest.SendResult response = msg.TrySend(olt);
            if (response.IsSuccess)
            {
                // Only DestID is taken back from the add reply; the local Entries list is left as
                // it was.
                DestID = response.Response.DestID;
            }

            return response;
        }

        public PppoeEntriesUtil Clone()
        {
            // The clone shares the same OLT connection object.
            PppoeEntriesUtil cloneTarget = new PppoeEntriesUtil(olt);

            cloneTarget.DestID = DestID;
            // A cloned list is assigned, so its bounds must match the new instance's default list.
            cloneTarget.Entries = Entries.Clone();

            return cloneTarget;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        public bool Equals(PppoeEntriesUtil other)
        {
            if (other == null) return false;

            // Compares list contents through EntriesEqual; the OLT connection plays no part in
            // equality.
            return DestID.Equals(other.DestID) && Entries.EntriesEqual(other.Entries);
        }

        /// <summary>
        /// Example: DestID 7 with two entries writes 7 as UInt16, then 2 as UInt16, then both
        /// entries packed in list order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(DestID);
            writer.Write(EntriesCount);
            for (int idx = 0; idx < Entries.Count; idx++)
            {
                Entries[idx].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            // Any read failure becomes a MessageUnpackException naming the field; setting DestID
            // through the property can raise PropertyChanged.
            try { DestID = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("DestID");}
            UInt16 entriesCount = 0;
            try { entriesCount = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("EntriesCount");}
            try
            {
                // Clearing first means a count of 0 leaves an empty list; only
                // MessageUnpackException from an entry is rewrapped with "Entries" added to its
                // path.
                Entries.Clear();
                while (Entries.Count < entriesCount)
                {
                    DestPppoeEntry item = new DestPppoeEntry();
                    item.Unpack(reader);
                    Entries.Add(item);
                }
            }
            catch (MessageUnpackException e) { throw new MessageUnpackException("Entries", e.FailurePath);}
        }
	}
}
