using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Contains the information for a DELETE PPPOE ENTRIES request.
    /// </summary>
    public sealed class DeletePppoeEntriesLegacyRequest : PackableBase, IMessageRequest, IEquatable<DeletePppoeEntriesLegacyRequest>
    {
        /// <summary>
        /// Never null: set in the constructor and guarded by the setter.
        /// </summary>
        private MacAddress _oltLink;

        /// <summary>
        /// Initializes a new instance of the <see
        /// cref="DeletePppoeEntriesLegacyRequest"/> class with default
        /// values.
        /// </summary>
        public DeletePppoeEntriesLegacyRequest() : base()
        {
            _oltLink = new MacAddress();
        }

        /// <summary>
        /// Uses the property setter, so passing null throws ArgumentNullException.
        /// </summary>
        public DeletePppoeEntriesLegacyRequest(MacAddress oltLink) : this()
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
        /// Must equal the MessageID of DeletePppoeEntriesLegacyResponse and
        /// DeletePppoeEntriesLegacyDescriptor, all 257.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 257; }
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
            return new SendResult(olt.Send(this, new DeletePppoeEntriesLegacyResponse()));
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
            return new SendResult(olt.Send(this, new DeletePppoeEntriesLegacyResponse(), timeout));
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
            return new SendResult(olt.Send(this, new DeletePppoeEntriesLegacyResponse(), timeoutMs));
        }

        /// <summary>
        /// Encapsulates the result of attempting to <see
        /// cref="DeletePppoeEntriesLegacyRequest.Send"/> a message.
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
            {
                // The reply must echo the request's link, or IDFieldMismatchException is thrown.
                // The check runs only on success because Response is not valid otherwise.
                if (IsSuccess)
                    if (!(Request.OltLink.Equals(Response.OltLink)))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! OltLink value was {0}, is now {1}",
                            Request.OltLink, Response.OltLink));
            }

            /// <summary>
            /// Gets the request that was sent.
            /// </summary>
            public new DeletePppoeEntriesLegacyRequest Request { get { return (DeletePppoeEntriesLegacyRequest) base.Request; } }

            /// <summary>
            /// Gets the response that was received (only valid if IsSuccess is
            /// true.)
            /// </summary>
            public new DeletePppoeEntriesLegacyResponse Response { get { return (DeletePppoeEntriesLegacyResponse) base.Response; } }
        }

        #endregion


        #region IEquatable<DeletePppoeEntriesLegacyRequest> members

        /// <summary>
        /// Determines if two DeletePppoeEntriesLegacyRequest messages have the same values.
        /// </summary>
        /// <param name="other">The message to compare this one with.</param>
        /// <returns>True if they are equal, otherwise false.</returns>
        public bool Equals(DeletePppoeEntriesLegacyRequest other)
        {
            if ((object) other == null)
                return false;
            return this.OltLink.Equals(other.OltLink);
        }
        #endregion

        #region IBytePackable Members

        /// <summary>
        /// Layout is the 6-byte link only, the same size GetByteLength reports.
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
        public DeletePppoeEntriesLegacyRequest Clone()
        {
            DeletePppoeEntriesLegacyRequest temp = new DeletePppoeEntriesLegacyRequest();
            // The address is cloned so the copy and this instance never share a link.
            temp.OltLink = this.OltLink.Clone();
            return temp;
        }

        object ICloneable.Clone() { return this.Clone(); }
        #endregion
    }

    /// <summary>
    /// Contains the information for a DELETE PPPOE ENTRIES response.
    /// </summary>
    public sealed class DeletePppoeEntriesLegacyResponse :PackableBase, IMessageResponse, IEquatable<DeletePppoeEntriesLegacyResponse>
    {
        /// <summary>
        /// The response carries only the echoed link, with no result data. Its only use is the ID
        /// check in SendResult.
        /// </summary>
        private MacAddress _oltLink;

        /// <summary>
        /// Initializes a new instance of the <see
        /// cref="DeletePppoeEntriesLegacyResponse"/> class with default
        /// values.
        /// </summary>
        public DeletePppoeEntriesLegacyResponse() : base()
        {
            _oltLink = new MacAddress();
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
        /// Must match the request's MessageID, 257.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 257; }
        }

        #region IEquatable<DeletePppoeEntriesLegacyResponse> members

        /// <summary>
        /// Determines if two DeletePppoeEntriesLegacyResponse messages have the same values.
        /// </summary>
        /// <param name="other">The message to compare this one with.</param>
        /// <returns>True if they are equal, otherwise false.</returns>
        public bool Equals(DeletePppoeEntriesLegacyResponse other)
        {
            if ((object) other == null)
                return false;
            return OltLink.Equals(other.OltLink);
        }
        #endregion
        #region IBytePackable Members

        /// <summary>
        /// The response body is 6 bytes, the same shape as the request.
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
        public DeletePppoeEntriesLegacyResponse Clone()
        {
            DeletePppoeEntriesLegacyResponse temp = new DeletePppoeEntriesLegacyResponse();
            temp.OltLink = this.OltLink.Clone();
            return temp;
        }

        object ICloneable.Clone() { return this.Clone(); }
        #endregion
    }
}
