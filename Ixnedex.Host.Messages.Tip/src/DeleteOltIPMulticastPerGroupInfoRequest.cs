/*
 * Models the request for message 341: a DomainId plus a bounded list of per-group entries. Pack
 * writes DomainId, then the entry count, then each entry. Unpack reads the same layout and
 * GetByteLength computes its size. Send hands the request and a fresh empty response to an
 * OltCommunication and wraps the outcome in SendResult, which rejects a response whose DomainId
 * differs. Clone and the Get and Add conversions copy DomainId and clone the entry list, so the
 * list is not shared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Manage OLT IGMP info per-group
    /// </summary>
    public sealed class DeleteOltIPMulticastPerGroupInfoRequest : MessageFramework.PackableBase, MessageFramework.IMessageRequest, MessageFramework.IMessagePart, MessageFramework.IBytePackable, Utilities.IPackable, MessageFramework.IHasByteLength, ICloneable, IEquatable<DeleteOltIPMulticastPerGroupInfoRequest>
    {
        private UInt16 domainId;
        /// <summary>
        /// Never null: the constructor creates it and the Entries setter rejects null.
        /// </summary>
        private Ixnedex.Host.MessageFramework.BoundedList<OltIgmpPerGroupEntry> entries;

        public DeleteOltIPMulticastPerGroupInfoRequest()
        {
            domainId = default (UInt16);
            entries = new Ixnedex.Host.MessageFramework.BoundedList<OltIgmpPerGroupEntry>();
        }

        /// <summary>
        /// Chaining to this() first creates the empty list that AddRange appends to.
        /// </summary>
        public DeleteOltIPMulticastPerGroupInfoRequest(UInt16 domainId, IEnumerable<OltIgmpPerGroupEntry> entries) : this()
        {
            DomainId = domainId;
            Entries.AddRange(entries);
        }

        public UInt16 DomainId { get { return domainId; } set { domainId = value; } }

        /// <summary>
        /// Derived from the list rather than stored. In an unchecked context, the ushort cast would
        /// wrap a count of 65536 to 0.
        /// </summary>
        public UInt16 EntriesCount { get { return (ushort) Entries.Count; } }

        /// <summary>
        /// A replacement list must be non-null and have the same MinimumEntries and MaximumEntries
        /// as the current one; otherwise the setter throws and the current list is kept.
        /// </summary>
        public Ixnedex.Host.MessageFramework.BoundedList<OltIgmpPerGroupEntry> Entries { get { return entries; } set { if (value == null) throw new ArgumentNullException(); if (value.MinimumEntries != entries.MinimumEntries || value.MaximumEntries != entries.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); entries = value; } }

        UInt16 MessageFramework.IMessagePart.MessageID { get { return 341; } }

        /// <summary>
        /// The new empty response is the object the exchange fills in. SendResult's constructor
        /// then checks it against this request.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new DeleteOltIPMulticastPerGroupInfoResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new DeleteOltIPMulticastPerGroupInfoResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new DeleteOltIPMulticastPerGroupInfoResponse(), timeoutMs));
        }

        public bool Equals(DeleteOltIPMulticastPerGroupInfoRequest other)
        {
            if ((object) other == null)
                return false;

            // DomainId is compared by value and the lists through EntriesEqual.
            return DomainId.Equals(other.DomainId) && Entries.EntriesEqual(other.Entries);
        }

        /// <summary>
        /// Layout: 2-byte DomainId, 2-byte count, then each entry in list order. Example: DomainId
        /// 5 with 2 entries of n bytes each gives 4 + 2n bytes.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(DomainId);
            writer.Write(EntriesCount);
            foreach (OltIgmpPerGroupEntry entry in Entries)
                entry.Pack(writer);
        }

        /// <summary>
        /// Clearing first keeps a reused object from appending to stale entries. The loop then
        /// reads exactly count entries, so a count of 0 leaves the list empty. ReadUInt16 throws
        /// EndOfStreamException if the stream ends early.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            DomainId = reader.ReadUInt16();
            UInt16 count = reader.ReadUInt16();
            Entries.Clear();
            while (Entries.Count < count)
            {
                OltIgmpPerGroupEntry entry = new OltIgmpPerGroupEntry();
                entry.Unpack(reader);
                Entries.Add(entry);
            }
        }

        /// <summary>
        /// Must agree with Pack: 2 bytes for DomainId, 2 for the count, plus each entry's own
        /// length.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
            length += 2;
            length += 2;
            foreach (OltIgmpPerGroupEntry entry in Entries)
                length += entry.GetByteLength();
            return length;
        }

        public DeleteOltIPMulticastPerGroupInfoRequest Clone()
        {
            DeleteOltIPMulticastPerGroupInfoRequest result = new DeleteOltIPMulticastPerGroupInfoRequest();
            result.DomainId = DomainId;
            // Assigning through the property gives the copy its own cloned list, and the setter's
            // null and bounds checks apply.
            result.Entries = Entries.Clone();
            return result;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }

        public GetOltIPMulticastPerGroupInfoResponse ToGetResponse()
        {
            GetOltIPMulticastPerGroupInfoResponse result = new GetOltIPMulticastPerGroupInfoResponse();
            result.DomainId = DomainId;
            result.Entries = Entries.Clone();
            return result;
        }

        public AddOltIPMulticastPerGroupInfoRequest ToAddRequest()
        {
            AddOltIPMulticastPerGroupInfoRequest result = new AddOltIPMulticastPerGroupInfoRequest();
            result.DomainId = DomainId;
            result.Entries = Entries.Clone();
            return result;
        }

        /// <summary>
        /// On success, a DomainId mismatch between request and response throws
        /// IDFieldMismatchException from this constructor. Send therefore throws instead of
        /// returning a result.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if (IsSuccess)
                {
                    if (!(Request.DomainId.Equals(Response.DomainId)))
                        throw new MessageFramework.IDFieldMismatchException(String.Format("ID field mismatch! DomainId value was {0}, is now {1}", Request.DomainId, Response.DomainId));
                }
            }

            /// <summary>
            /// These hide the base properties with typed casts of the same objects.
            /// </summary>
            public new DeleteOltIPMulticastPerGroupInfoRequest Request { get { return (DeleteOltIPMulticastPerGroupInfoRequest) ((SendMessageResponse) this).Request; } }

            public new DeleteOltIPMulticastPerGroupInfoResponse Response { get { return (DeleteOltIPMulticastPerGroupInfoResponse) ((SendMessageResponse) this).Response; } }
        }
    }
}
