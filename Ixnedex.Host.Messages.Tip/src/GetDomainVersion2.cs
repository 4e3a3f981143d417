/*
 * Defines the request and response pair for message 0x224. The request carries only a 16-bit Id.
 * Its Send overloads pass the request to an OltCommunication together with a fresh response, then
 * wrap the outcome in SendResult, which rejects a successful reply whose Id differs from the
 * request's. The response carries flags, three table sizes, a bounded list of multicast links and
 * a usage count. Its Pack, Unpack and GetByteLength must keep the same field order and widths,
 * with a one-byte link count written ahead of the links. ToSetResponse and ToSetRequest copy
 * values into the matching Set message types.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetDomainVersion2Request : PackableBase, IMessageRequest, ICloneable, IEquatable<GetDomainVersion2Request>
    {
        private ushort id;

        public GetDomainVersion2Request()
        {
            id = 0;
        }

        public GetDomainVersion2Request(ushort id) : this()
        {
            Id = id;
        }

        public ushort Id
        {
            get { return id; }
            set
            {
                id = value;
            }
        }

        ushort IMessagePart.MessageID
        {
            // The response type reports the same ID, which pairs the two types as one message.
            get { return 0x224; }
        }

        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            /// <summary>
            /// The Id comparison runs only when IsSuccess is true, so failed sends are wrapped
            /// without any check. For example, request Id 5 with response Id 7 throws
            /// IDFieldMismatchException whose text contains "Id value was 5, is now 7".
            /// </summary>
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result) { if (IsSuccess) { if (!Request.Id.Equals(Response.Id)) { throw new IDFieldMismatchException(string.Format("ID field mismatch! Id value was {0}, is now {1}", Request.Id, Response.Id));} } }
            public GetDomainVersion2Request Request { get { return (GetDomainVersion2Request)base.Request; } }
            public GetDomainVersion2Response Response { get { return (GetDomainVersion2Response)base.Response; } }
        }

        /// <summary>
        /// All three overloads create a new empty response for olt.Send to fill. They differ only
        /// in how the timeout is passed.
        /// </summary>
        public GetDomainVersion2Request.SendResult Send(OltCommunicationLib.OltCommunication olt) { return new GetDomainVersion2Request.SendResult(olt.Send(this, new GetDomainVersion2Response())); }
        public GetDomainVersion2Request.SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout) { return new GetDomainVersion2Request.SendResult(olt.Send(this, new GetDomainVersion2Response(), timeout)); }
        public GetDomainVersion2Request.SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs) { return new GetDomainVersion2Request.SendResult(olt.Send(this, new GetDomainVersion2Response(), timeoutMs)); }

        /// <summary>
        /// Only Id is compared, since it is the request's only field. A null argument yields false.
        /// </summary>
        public bool Equals(GetDomainVersion2Request other)
        {
            if (other == null) { return false; }
            return Id.Equals(other.Id);
        }

        public override void Pack(BinaryWriter writer)
        {
            // BinaryWriter writes a ushort as 2 little-endian bytes, which Unpack reads back with
            // ReadUInt16 and GetByteLength counts as 2.
            writer.Write(Id);
        }

        public override void Unpack(BinaryReader reader)
        {
            Id = reader.ReadUInt16();
        }

        public int GetByteLength()
        {
            int length = 0;
            length += 2;
            return length;
        }

        public GetDomainVersion2Request Clone()
        {
            var sub = new GetDomainVersion2Request();
            sub.Id = Id;
            return sub;
        }
        object ICloneable.Clone() { return Clone(); }

        /// <summary>
        /// The resulting Set response carries only Id, the one value this request holds.
        /// </summary>
        public Tip.SetDomainVersion2Response ToSetResponse()
        {
            var response = new Tip.SetDomainVersion2Response();
            response.Id = Id;
            return response;
        }
    }

    public sealed class GetDomainVersion2Response : PackableBase, IMessageResponse, ICloneable, IEquatable<GetDomainVersion2Response>
    {
        private ushort id;
        private Tip.Structures.DomainFlags flags;
        private byte downstreamTableSize;
        private byte upstreamTableSize;
        private byte multicastTableSize;
        private BoundedList<Tip.Structures.DomainMulticastLink> multicastLinks;
        private ushort usageCount;

        public GetDomainVersion2Response()
        {
            id = 0;
            flags = Tip.Structures.DomainFlags.None;
            downstreamTableSize = 0;
            upstreamTableSize = 0;
            multicastTableSize = 0;
            // The list bounds are fixed here. The MulticastLinks setter refuses any replacement
            // list whose MinimumEntries or MaximumEntries differ from this one's.
            multicastLinks = new BoundedList<Tip.Structures.DomainMulticastLink>(-1, 4);
            usageCount = 0;
        }

        public ushort Id
        {
            get { return id; }
            set
            {
                id = value;
            }
        }

        public Tip.Structures.DomainFlags Flags
        {
            get { return flags; }
            set
            {
                flags = value;
            }
        }

        public byte DownstreamTableSize
        {
            get { return downstreamTableSize; }
            set
            {
                downstreamTableSize = value;
            }
        }

        public byte UpstreamTableSize
        {
            get { return upstreamTableSize; }
            set
            {
                upstreamTableSize = value;
            }
        }

        public byte MulticastTableSize
        {
            get { return multicastTableSize; }
            set
            {
                multicastTableSize = value;
            }
        }

        /// <summary>
        /// Read-only and derived from the list, so the count written by Pack always matches the
        /// number of links written after it.
        /// </summary>
        public byte MulticastLinksCount
        {
            get { return (byte)MulticastLinks.Count; }
        }

        public BoundedList<Tip.Structures.DomainMulticastLink> MulticastLinks
        {
            get { return multicastLinks; }
            set
            {
                // Null throws ArgumentNullException. A list with different bounds throws
                // ArgumentException, so the bounds set in the constructor survive every
                // assignment.
                if (value == null) { throw new ArgumentNullException(); }
                if (value.MinimumEntries != multicastLinks.MinimumEntries || value.MaximumEntries != multicastLinks.MaximumEntries)
                    { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
                multicastLinks = value;
            }
        }

        public ushort UsageCount
        {
            get { return usageCount; }
            set
            {
                usageCount = value;
            }
        }

        ushort IMessagePart.MessageID
        {
            get { return 0x224; }
        }

        public bool Equals(GetDomainVersion2Response other)
        {
            if (other == null) { return false; }
            // Compares every serialized field. The links are compared with EntriesEqual rather
            // than by list reference.
            return Id.Equals(other.Id) && Flags.Equals(other.Flags) && DownstreamTableSize.Equals(other.DownstreamTableSize) && UpstreamTableSize.Equals(other.UpstreamTableSize) && MulticastTableSize.Equals(other.MulticastTableSize) && MulticastLinks.EntriesEqual(other.MulticastLinks) && UsageCount.Equals(other.UsageCount);
        }

        /// <summary>
        /// Wire order: Id (2 bytes), Flags cast to ushort (2 bytes), the three table sizes (1 byte
        /// each), the link count (1 byte), then each link as it packs itself, then UsageCount (2
        /// bytes). Unpack reads the fields back in exactly this order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(Id);
            writer.Write((ushort)Flags);
            writer.Write(DownstreamTableSize);
            writer.Write(UpstreamTableSize);
            writer.Write(MulticastTableSize);
            writer.Write(MulticastLinksCount);
            for (int i = 0; i < MulticastLinks.Count; i++)
            {
                MulticastLinks[i].Pack(writer);
            }
            writer.Write(UsageCount);
        }

        public override void Unpack(BinaryReader reader)
        {
            Id = reader.ReadUInt16();
            // Flags is read as a raw ushort and cast, so bit patterns are carried through as they
            // arrive, whether or not they match a named DomainFlags value.
            Flags = (Tip.Structures.DomainFlags)reader.ReadUInt16();
            DownstreamTableSize = reader.ReadByte();
            UpstreamTableSize = reader.ReadByte();
            MulticastTableSize = reader.ReadByte();
            // The count is held in a local variable because MulticastLinksCount has no setter and
            // is recomputed from the list.
            var multicastLinksCount = reader.ReadByte();
            // Clearing first makes Unpack replace the existing links rather than append to them
            // when an object is reused.
            MulticastLinks.Clear();
            // Each iteration reads one link from the stream and adds it. A count of 0 reads no
            // link bytes and goes straight to UsageCount.
            while (MulticastLinks.Count < multicastLinksCount)
            {
                var unpacked = new Tip.Structures.DomainMulticastLink();
                unpacked.Unpack(reader);
                MulticastLinks.Add(unpacked);
            }
            UsageCount = reader.ReadUInt16();
        }

        /// <summary>
        /// The fixed part comes to 2+2+1+1+1+1+2 = 10 bytes, to which each link adds its own
        /// length. With no links the total is 10; with two links of n bytes each it is 10 + 2n.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
            length += 2; // Id;
            length += 2; // Flags;
            length += 1; // DownstreamTableSize;
            length += 1; // UpstreamTableSize;
            length += 1; // MulticastTableSize;
            length += 1; // MulticastLinksCount;
            for (int i = 0; i < MulticastLinks.Count; i++) { length += MulticastLinks[i].GetByteLength(); }
            length += 2; // UsageCount;
            return length;
        }

        public GetDomainVersion2Response Clone()
        {
            var sub = new GetDomainVersion2Response();
            sub.Id = Id;
            sub.Flags = Flags;
            sub.DownstreamTableSize = DownstreamTableSize;
            sub.UpstreamTableSize = UpstreamTableSize;
            sub.MulticastTableSize = MulticastTableSize;
            // The links pass through their own Clone() instead of being assigned directly. The
            // setter accepts the result because its bounds match the new object's list.
            sub.MulticastLinks = MulticastLinks.Clone();
            sub.UsageCount = UsageCount;
            return sub;
        }
        object ICloneable.Clone() { return Clone(); }

        /// <summary>
        /// Copies every field except UsageCount, which is not set on the request. The links are
        /// passed through Clone(), as in Clone above.
        /// </summary>
        public Tip.SetDomainVersion2Request ToSetRequest()
        {
            var request = new Tip.SetDomainVersion2Request();
            request.Id = Id;
            request.Flags = Flags;
            request.DownstreamTableSize = DownstreamTableSize;
            request.UpstreamTableSize = UpstreamTableSize;
            request.MulticastTableSize = MulticastTableSize;
            request.MulticastLinks = MulticastLinks.Clone();
            return request;
        }
    }
}
