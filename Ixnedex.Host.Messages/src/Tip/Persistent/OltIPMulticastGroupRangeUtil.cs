/*
 * Keeps a DomainId and a bounded list of per-group range entries and syncs them over the stored
 * OltCommunication using the Get, Add and Delete messages of the same family. Each Try method
 * builds a new request from the current state and sends it. On success, TryGet replaces both
 * DomainId and Entries, while TryAdd and TryDelete refresh only DomainId. The non-Try variants
 * call the Try method and then throw any error exceptions. Pack and Unpack use a DomainId, then a
 * ushort count, then that many entries.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class OltIPMulticastGroupRangeUtil : PackableNotifyBase, ICloneable, IEquatable<OltIPMulticastGroupRangeUtil>
    {
        OltCommunication olt;
        ushort domainId;
        /// <summary>
        /// This is always a list with the bounds of a freshly built BoundedList: the constructor
        /// creates one, the Entries setter rejects any list with other bounds, and Unpack only
        /// refills the list in place.
        /// </summary>
        BoundedList<OltIgmpPerGroupRangeEntry> entries;
        public OltIPMulticastGroupRangeUtil(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
            this.domainId = 0;
            this.entries = new BoundedList<OltIgmpPerGroupRangeEntry>();
        }
        public OltIPMulticastGroupRangeUtil() : this(null) { }
        public ushort DomainId
        {
            get { return this.domainId; }
            set
            {
                if (value == this.DomainId) { return; }
                this.domainId = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("DomainId"));
            }
        }
        /// <summary>
        /// The cast keeps the low 16 bits, so a count of 65536 would read as 0; Pack writes this
        /// same value as the entry count.
        /// </summary>
        public ushort EntriesCount { get { return (ushort)Entries.Count; } }
        public BoundedList<OltIgmpPerGroupRangeEntry> Entries
        {
            get { return this.entries; }
            set
            {
                if (ReferenceEquals(value, this.Entries)) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                // TryGet and Clone both assign lists through this setter, so a response list or
                // cloned list with different bounds throws ArgumentException.
                if (value.MinimumEntries != this.entries.MinimumEntries || value.MaximumEntries != this.entries.MaximumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
                this.entries = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Entries"));
            }
        }
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
        public void Get()
        {
            this.TryGet().ThrowErrorExceptions();
        }
        public GetOltIPMulticastGroupRangeRequest.SendResult TryGet()
        {
            GetOltIPMulticastGroupRangeRequest request = new GetOltIPMulticastGroupRangeRequest();
            request.DomainId = this.DomainId;
            GetOltIPMulticastGroupRangeRequest.SendResult result = request.TrySend(this.olt);
            if (result.IsSuccess)
            {
                this.DomainId = result.Response.DomainId;
                // Stores the list object the response returns as is, without cloning it.
                this.Entries = result.Response.Entries;
            }
            return result;
        }
        public void Add()
        {
            this.TryAdd().ThrowErrorExceptions();
        }
        public AddOltIPMulticastGroupRangeRequest.SendResult TryAdd()
        {
            AddOltIPMulticastGroupRangeRequest request = new AddOltIPMulticastGroupRangeRequest();
            request.DomainId = this.DomainId;
            request.Entries = this.Entries;
            AddOltIPMulticastGroupRangeRequest.SendResult result = request.TrySend(this.olt);
            // Only DomainId is refreshed on success; the local Entries list stays as it was sent.
            if (result.IsSuccess)
            {
                this.DomainId = result.Response.DomainId;
            }
            return result;
        }
        public void Delete()
        {
            this.TryDelete().ThrowErrorExceptions();
        }
        public DeleteOltIPMulticastGroupRangeRequest.SendResult TryDelete()
        {
            DeleteOltIPMulticastGroupRangeRequest request = new DeleteOltIPMulticastGroupRangeRequest();
            request.DomainId = this.DomainId;
            request.Entries = this.Entries;
            DeleteOltIPMulticastGroupRangeRequest.SendResult result = request.TrySend(this.olt);
            // Same update rule as TryAdd.
            if (result.IsSuccess)
            {
                this.DomainId = result.Response.DomainId;
            }
            return result;
        }
        public OltIPMulticastGroupRangeUtil Clone()
        {
            OltIPMulticastGroupRangeUtil clone = new OltIPMulticastGroupRangeUtil(this.olt);
            clone.DomainId = this.DomainId;
            clone.Entries = this.Entries.Clone();
            return clone;
        }
        object ICloneable.Clone() { return this.Clone(); }
        public bool Equals(OltIPMulticastGroupRangeUtil other)
        {
            if (ReferenceEquals(other, null)) { return false; }
            // Entries are compared with EntriesEqual rather than Equals; the connection is not
            // compared.
            return this.DomainId.Equals(other.DomainId) && this.Entries.EntriesEqual(other.Entries);
        }
        #region IPackable Members
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.DomainId);
            // BinaryWriter writes both ushorts little-endian, two bytes each; for example, domain
            // 3 with two entries starts with 03 00 02 00.
            writer.Write(this.EntriesCount);
            for (int i = 0; i < this.Entries.Count; i++) { this.Entries[i].Pack(writer); }
        }
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Goes through the DomainId setter, so unpacking raises PropertyChanged when the
                // value differs from the current one.
                this.DomainId = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DomainId");
            }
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
                // The list is cleared first, so a count of 0 leaves it empty; if an entry fails
                // partway, the entries read before it stay in the list.
                this.Entries.Clear();
                while (this.Entries.Count < entriesCount)
                {
                    OltIgmpPerGroupRangeEntry entry = new OltIgmpPerGroupRangeEntry();
                    entry.Unpack(reader);
                    this.Entries.Add(entry);
                }
            }
            catch (MessageUnpackException e)
            {
                // Entry failures are reported under Entries plus the entry's own failure path;
                // other exception types pass through unchanged.
                throw new MessageUnpackException("Entries", e.FailurePath);
            }
        }
        #endregion
    }
}
