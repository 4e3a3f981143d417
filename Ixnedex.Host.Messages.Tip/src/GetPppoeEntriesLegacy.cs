using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Contains the information for a GET PPPOE ENTRIES request.
    /// </summary>
    public sealed class GetPppoeEntriesLegacyRequest : PackableBase, IMessageRequest, IEquatable<GetPppoeEntriesLegacyRequest>
    {
        /// <summary>
        /// Never null: the constructor assigns a default address and the setter rejects null, so
        /// Pack, Equals and Clone can use it without checks.
        /// </summary>
        private MacAddress _oltLink;

        /// <summary>
        /// Initializes a new instance of the <see
        /// cref="GetPppoeEntriesLegacyRequest"/> class with default
        /// values.
        /// </summary>
        public GetPppoeEntriesLegacyRequest() : base()
        {
            _oltLink = new MacAddress();
        }

        /// <summary>
        /// Goes through the property setter after the default constructor, so passing null throws
        /// ArgumentNullException instead of storing null.
        /// </summary>
        public GetPppoeEntriesLegacyRequest(MacAddress oltLink) : this()
        {
            OltLink = oltLink;
        }

        /// <summary>
        /// The target OLT link (null/0 for all entries).
        /// </summary>
        public MacAddress OltLink
        {
            get { return _oltLink; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                _oltLink = value;
            }
        }

        #region IMessageRequest Members

        /// <summary>
        /// Must equal the MessageID of GetPppoeEntriesLegacyResponse and
        /// GetPppoeEntriesLegacyDescriptor, all 256, or the request, response and descriptor no
        /// longer pair up.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 256; }
        }

        /// <summary>
        /// Attempts to send the message via the provided olt communication
        /// instance.  If a timeout occurs, <see
        /// cref="SendResult.IsTimedOut"/> is true.
        /// </summary>
        /// <param name="olt">The olt communication instance to send via.</param>
        /// <returns>The send results.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // A fresh response instance is passed in for the reply to be unpacked into, so each
            // send gets its own result object.
            return new SendResult(olt.Send(this, new GetPppoeEntriesLegacyResponse()));
        }

        /// <summary>
        /// Attempts to send the message via the provided olt communication instance,
        /// using the provided timeout.  If a timeout occurs, <see
        /// cref="SendResult.IsTimedOut"/> is true.
        /// </summary>
        /// <param name="olt">The olt communication instance to send via.</param>
        /// <param name="timeout">The timeout to use.</param>
        /// <returns>The send results.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetPppoeEntriesLegacyResponse(), timeout));
        }

        /// <summary>
        /// Attempts to send the message via the provided olt communication instance,
        /// using the provided timeout in milliseconds.  If a timeout occurs, <see
        /// cref="SendResult.IsTimedOut"/> is true.
        /// </summary>
        /// <param name="olt">The olt communication instance to send via.</param>
        /// <param name="timeoutMs">The timeout in milliseconds.</param>
        /// <returns>The send results.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetPppoeEntriesLegacyResponse(), timeoutMs));
        }

        /// <summary>
        /// Encapsulates the result of attempting to <see
        /// cref="GetPppoeEntriesLegacyRequest.Send"/> a message.
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
            {
                // On success the response must echo the request's OltLink; a differing link throws
                // IDFieldMismatchException from the constructor instead of returning a result. A
                // failed or timed-out send skips the check because Response is not valid then.
                if (IsSuccess)
                    if (!(Request.OltLink.Equals(Response.OltLink)))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! OltLink value was {0}, is now {1}",
                            Request.OltLink, Response.OltLink));
            }

            /// <summary>
            /// Gets the request that was sent.
            /// </summary>
            public new GetPppoeEntriesLegacyRequest Request { get { return (GetPppoeEntriesLegacyRequest) base.Request; } }

            /// <summary>
            /// Gets the response that was received (only valid if IsSuccess is
            /// true.)
            /// </summary>
            public new GetPppoeEntriesLegacyResponse Response { get { return (GetPppoeEntriesLegacyResponse) base.Response; } }
        }

        #endregion


        #region IEquatable<GetPppoeEntriesLegacyRequest> members

        /// <summary>
        /// Determines if two GetPppoeEntriesLegacyRequest messages have the same values.
        /// </summary>
        /// <param name="other">The message to compare this one with.</param>
        /// <returns>True if they are equal, otherwise false.</returns>
        public bool Equals(GetPppoeEntriesLegacyRequest other)
        {
            if ((object) other == null)
                return false;
            return this.OltLink.Equals(other.OltLink);
        }
        #endregion

        #region IBytePackable Members

        /// <summary>
        /// The wire layout is only the 6-byte link address; GetByteLength must stay in step with
        /// this method.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // OltLink
            OltLink.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // OltLink
            OltLink.Unpack(reader);
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Fixed size: the 6 bytes of the OltLink address and nothing else.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
            // OltLink
            length += 6;
            return length;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Clones this instance to a new copy.
        /// </summary>
        /// <returns>A deep copy of this instance.</returns>
        public GetPppoeEntriesLegacyRequest Clone()
        {
            GetPppoeEntriesLegacyRequest temp = new GetPppoeEntriesLegacyRequest();
            // The address is cloned so changing the copy's link cannot alter this instance.
            temp.OltLink = this.OltLink.Clone();
            return temp;
        }

        object ICloneable.Clone() { return this.Clone(); }
        #endregion
    }

    /// <summary>
    /// Contains the information for a GET PPPOE ENTRIES response.
    /// </summary>
    public sealed class GetPppoeEntriesLegacyResponse :PackableBase, IMessageResponse, IEquatable<GetPppoeEntriesLegacyResponse>
    {
        /// <summary>
        /// Never null, enforced by the constructor and the setter.
        /// </summary>
        private MacAddress _oltLink;
        /// <summary>
        /// Never null; the setter keeps the bounds fixed by the default constructor.
        /// </summary>
        private BoundedList<Structures.OltLegacyPppoeEntry> _entries;

        /// <summary>
        /// Initializes a new instance of the <see
        /// cref="GetPppoeEntriesLegacyResponse"/> class with default
        /// values.
        /// </summary>
        public GetPppoeEntriesLegacyResponse() : base()
        {
            _oltLink = new MacAddress();

            _entries = new BoundedList<Structures.OltLegacyPppoeEntry>();
        }

        /// <summary>
        /// The target OLT link (null/0 for all entries).
        /// </summary>
        public MacAddress OltLink
        {
            get { return _oltLink; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                _oltLink = value;
            }
        }

        /// <summary>
        /// PPPoE entries
        /// </summary>
        public BoundedList<Structures.OltLegacyPppoeEntry> Entries
        {
            get { return _entries; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                // A replacement list must have the same MinimumEntries and MaximumEntries as the
                // current one, so the bounds set in the constructor cannot be changed by swapping
                // lists.
                if (value.MinimumEntries != _entries.MinimumEntries || value.MaximumEntries != _entries.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                _entries = value;
            }
        }

        /// <summary>
        /// Must match the request's MessageID, 256.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 256; }
        }

        #region IEquatable<GetPppoeEntriesLegacyResponse> members

        /// <summary>
        /// Determines if two GetPppoeEntriesLegacyResponse messages have the same values.
        /// </summary>
        /// <param name="other">The message to compare this one with.</param>
        /// <returns>True if they are equal, otherwise false.</returns>
        public bool Equals(GetPppoeEntriesLegacyResponse other)
        {
            if ((object) other == null)
                return false;
            return OltLink.Equals(other.OltLink) && Entries.EntriesEqual(other.Entries);
        }
        #endregion
        #region IBytePackable Members

        /// <summary>
        /// Entries are written back to back with no count or length prefix after the 6-byte link.
        /// The reader learns the count only from how many bytes remain.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // OltLink
            OltLink.Pack(writer);
            // Entries
            for (int i = 0; i < Entries.Count; ++i)
            {
                Entries[i].Pack(writer);
            }
        }

        /// <summary>
        /// Layout: 6-byte link, then entries until the stream ends. There is no count field, so the
        /// response must be the last thing in the stream; trailing bytes of any kind would be read
        /// as further entries.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            // OltLink
            OltLink.Unpack(reader);
            // Entries
            Entries.Clear();
            // Reads while bytes remain. With no bytes after the link, Entries stays empty. A
            // partial trailing entry makes the entry's Unpack read past the end of the stream.
            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                Structures.OltLegacyPppoeEntry temp = new Structures.OltLegacyPppoeEntry();
                temp.Unpack(reader);
                Entries.Add(temp);
            }
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Example: a link and three entries of n bytes each gives 6 + 3n bytes, matching what Pack
        /// writes.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
            // OltLink
            length += 6;
            // Entries
            for (int i = 0; i < Entries.Count; ++i)
            {
                length += Entries[i].GetByteLength();
            }
            return length;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Clones this instance to a new copy.
        /// </summary>
        /// <returns>A deep copy of this instance.</returns>
        public GetPppoeEntriesLegacyResponse Clone()
        {
            GetPppoeEntriesLegacyResponse temp = new GetPppoeEntriesLegacyResponse();
            temp.OltLink = this.OltLink.Clone();
            // Goes through the Entries setter, so the cloned list must keep the same bounds or the
            // setter throws.
            temp.Entries = this.Entries.Clone();
            return temp;
        }

        object ICloneable.Clone() { return this.Clone(); }
        #endregion
    }
}
