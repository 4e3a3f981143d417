/*
 * Defines message 179, which replaces the whole set of OLT layer 3 IP bridging entries with the
 * list the request carries, along with its empty reply. The request packs a two-byte Reserved
 * value, a one-byte entry count, and then each OltL3LinkEntries in list order; Unpack reads that
 * same order back. The response has no body. Each type also converts back to the matching part of
 * message 178, and SetL3AllIPBridgingEntriesDescriptor uses those conversions.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    #region Requests/Responses
    public sealed class SetL3AllIPBridgingEntriesRequest : PackableBase, IMessageRequest, ICloneable, IEquatable<SetL3AllIPBridgingEntriesRequest>
    {
        private UInt16 reserved;
        /// <summary>
        /// The constructor sets this list's MinimumEntries and MaximumEntries, and they then stay
        /// fixed, because the LinkEntries setter rejects any list with different bounds.
        /// </summary>
        private BoundedList<OltL3LinkEntries> linkEntries;

        public SetL3AllIPBridgingEntriesRequest()
        {
            this.reserved = 0;
            this.linkEntries = new BoundedList<OltL3LinkEntries>();
        }

        /// <summary>
        /// Items are appended to the list made by this(), so the bounds stay those of a default
        /// BoundedList.
        /// </summary>
        public SetL3AllIPBridgingEntriesRequest(
            UInt16 reserved,
            IEnumerable<OltL3LinkEntries> linkEntries)
            : this()
        {
            this.Reserved = reserved;
            this.LinkEntries.AddRange(linkEntries);
        }

        public UInt16 Reserved
        {
            get { return this.reserved; }
            set { this.reserved = value; }
        }
        /// <summary>
        /// Derived from the list rather than stored, so it always agrees with the entries Pack
        /// writes. It is narrowed to a Byte to match the one-byte count on the wire.
        /// </summary>
        public Byte LinkEntriesCount { get { return (Byte)this.LinkEntries.Count; } }
        public BoundedList<OltL3LinkEntries> LinkEntries
        {
            get { return this.linkEntries; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                if (value.MinimumEntries != this.linkEntries.MinimumEntries || value.MaximumEntries != this.linkEntries.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.linkEntries = value;
            }
        }
        UInt16 IMessagePart.MessageID { get { return 179; } }

        /// <summary>
        /// Each overload sends with a new, empty SetL3AllIPBridgingEntriesResponse to receive the
        /// reply.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetL3AllIPBridgingEntriesResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetL3AllIPBridgingEntriesResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetL3AllIPBridgingEntriesResponse(), timeoutMs));
        }

        /// <summary>
        /// Lists are compared through BoundedList.EntriesEqual rather than by reference, together
        /// with the Reserved value.
        /// </summary>
        public bool Equals(SetL3AllIPBridgingEntriesRequest other)
        {
            if (other == null)
                return false;

            return
                this.Reserved.Equals(other.Reserved) &&
                this.LinkEntries.EntriesEqual(other.LinkEntries);
        }

        #region IPackable Members

        /// <summary>
        /// Writes Reserved as a UInt16, the count as one byte and then each entry in list order;
        /// Unpack and GetByteLength assume exactly this layout.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.Reserved);
            writer.Write(this.LinkEntriesCount);
            for (int i = 0; i < this.LinkEntries.Count; ++i)
                this.LinkEntries[i].Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            this.Reserved = reader.ReadUInt16();
            // The count read here decides how many entries follow; a count of 0 leaves the list
            // empty after the Clear.
            var linkEntriesCount = reader.ReadByte();
            // Clearing first makes Unpack replace any entries already in this request instead of
            // appending to them.
            this.LinkEntries.Clear();
            // Each pass unpacks one entry into a new object, so no two list items share an
            // instance.
            while (this.LinkEntries.Count < linkEntriesCount)
            {
                var tmp = new OltL3LinkEntries();
                tmp.Unpack(reader);
                this.LinkEntries.Add(tmp);
            }
        }

        /// <summary>
        /// Example: with two entries of 10 bytes each, the length is 2 for Reserved, plus 1 for the
        /// count, plus 20, giving 23.
        /// </summary>
        public int GetByteLength()
        {
            int r = 0;
            r += 2;
            r += 1;
            for (int i = 0; i < this.LinkEntries.Count; ++i)
                r += this.LinkEntries[i].GetByteLength();
            return r;
        }

        #endregion IPackable Members

        #region Optional Members

        /// <summary>
        /// The list is copied through BoundedList.Clone and assigned through the setter. The setter
        /// throws if the copy's bounds differ from those of the clone's default list.
        /// </summary>
        public SetL3AllIPBridgingEntriesRequest Clone()
        {
            SetL3AllIPBridgingEntriesRequest clone = new SetL3AllIPBridgingEntriesRequest();
            clone.Reserved = this.Reserved;
            clone.LinkEntries = this.LinkEntries.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion Optional Members

        #region ReverseConversions

        /// <summary>
        /// The descriptor's request converter uses this method. The get response receives the same
        /// Reserved value and its own cloned copy of the list.
        /// </summary>
        public GetL3AllIPBridgingEntriesResponse ToGetResponse()
        {
            GetL3AllIPBridgingEntriesResponse response = new GetL3AllIPBridgingEntriesResponse();
            response.Reserved = this.Reserved;
            response.LinkEntries = this.LinkEntries.Clone();
            return response;
        }

        #endregion

        public sealed class SendResult : SendMessageResponse
        {
            /// <summary>
            /// The set reply carries no fields, so there is no echoed value to check against the
            /// request.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }

            public SetL3AllIPBridgingEntriesRequest Request { get { return (SetL3AllIPBridgingEntriesRequest)base.Request; } }
            public SetL3AllIPBridgingEntriesResponse Response { get { return (SetL3AllIPBridgingEntriesResponse)base.Response; } }
        }
    }

    /// <summary>
    /// An empty reply: it packs and unpacks nothing, reports zero bytes, and Equals returns true
    /// for any non-null instance.
    /// </summary>
    public sealed class SetL3AllIPBridgingEntriesResponse : PackableBase, IMessageResponse, ICloneable, IEquatable<SetL3AllIPBridgingEntriesResponse>
    {
        public SetL3AllIPBridgingEntriesResponse()
        {
        }

        UInt16 IMessagePart.MessageID { get { return 179; } }

        public bool Equals(SetL3AllIPBridgingEntriesResponse other)
        {
            if (other == null)
                return false;

            return true;
        }

        #region IPackable Members

        public override void Pack(BinaryWriter writer)
        {
        }

        public override void Unpack(BinaryReader reader)
        {
        }

        public int GetByteLength()
        {
            int r = 0;
            return r;
        }

        #endregion IPackable Members

        #region Optional Members

        public SetL3AllIPBridgingEntriesResponse Clone()
        {
            SetL3AllIPBridgingEntriesResponse clone = new SetL3AllIPBridgingEntriesResponse();
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion Optional Members

        #region ReverseConversions

        /// <summary>
        /// With no fields to copy, the get request it returns is always a freshly constructed
        /// default one.
        /// </summary>
        public GetL3AllIPBridgingEntriesRequest ToGetRequest()
        {
            GetL3AllIPBridgingEntriesRequest request = new GetL3AllIPBridgingEntriesRequest();
            return request;
        }

        #endregion
    }
    #endregion
}
