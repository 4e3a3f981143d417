using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Contains the information for a GET PPPOE+ ENTRY FOR LEGACY BRIDGING MODES request.
    /// </summary>
    public sealed class GetPppoePlusEntryForLegacyBridgingModesRequest : PackableBase, IMessageRequest, IEquatable<GetPppoePlusEntryForLegacyBridgingModesRequest>
    {
        /// <summary>
        /// Never null: set in the constructor and guarded by the setter.
        /// </summary>
        private MacAddress _oltLink;

        /// <summary>
        /// Initializes a new instance of the <see
        /// cref="GetPppoePlusEntryForLegacyBridgingModesRequest"/> class with default
        /// values.
        /// </summary>
        public GetPppoePlusEntryForLegacyBridgingModesRequest() : base()
        {
            _oltLink = new MacAddress();
        }

        /// <summary>
        /// Uses the property setter, so passing null throws ArgumentNullException.
        /// </summary>
        public GetPppoePlusEntryForLegacyBridgingModesRequest(MacAddress oltLink) : this()
        {
            OltLink = oltLink;
        }

        /// <summary>
        /// The target OLT link (0 for all entries).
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
        /// MessageID 258. The paired response must report the same ID.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 258; }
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
            return new SendResult(olt.Send(this, new GetPppoePlusEntryForLegacyBridgingModesResponse()));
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
            return new SendResult(olt.Send(this, new GetPppoePlusEntryForLegacyBridgingModesResponse(), timeout));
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
            return new SendResult(olt.Send(this, new GetPppoePlusEntryForLegacyBridgingModesResponse(), timeoutMs));
        }

        /// <summary>
        /// Encapsulates the result of attempting to <see
        /// cref="GetPppoePlusEntryForLegacyBridgingModesRequest.Send"/> a message.
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
            {
                // On success the response must echo the request's link, or
                // IDFieldMismatchException is thrown. On failure the check is skipped.
                if (IsSuccess)
                    if (!(Request.OltLink.Equals(Response.OltLink)))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! OltLink value was {0}, is now {1}",
                            Request.OltLink, Response.OltLink));
            }

            /// <summary>
            /// Gets the request that was sent.
            /// </summary>
            public new GetPppoePlusEntryForLegacyBridgingModesRequest Request { get { return (GetPppoePlusEntryForLegacyBridgingModesRequest) base.Request; } }

            /// <summary>
            /// Gets the response that was received (only valid if IsSuccess is
            /// true.)
            /// </summary>
            public new GetPppoePlusEntryForLegacyBridgingModesResponse Response { get { return (GetPppoePlusEntryForLegacyBridgingModesResponse) base.Response; } }
        }

        #endregion


        #region IEquatable<GetPppoePlusEntryForLegacyBridgingModesRequest> members

        /// <summary>
        /// Determines if two GetPppoePlusEntryForLegacyBridgingModesRequest messages have the same values.
        /// </summary>
        /// <param name="other">The message to compare this one with.</param>
        /// <returns>True if they are equal, otherwise false.</returns>
        public bool Equals(GetPppoePlusEntryForLegacyBridgingModesRequest other)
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
        public GetPppoePlusEntryForLegacyBridgingModesRequest Clone()
        {
            GetPppoePlusEntryForLegacyBridgingModesRequest temp = new GetPppoePlusEntryForLegacyBridgingModesRequest();
            // The address is cloned so the copy does not share its link with this instance.
            temp.OltLink = this.OltLink.Clone();
            return temp;
        }

        object ICloneable.Clone() { return this.Clone(); }
        #endregion

        #region ToSetResponse()
        /// <summary>
        /// Returns a Set message response with the same values.
        /// </summary>
        /// <returns>The corresponding Set message response.</returns>
        public SetPppoePlusEntryForLegacyBridgingModesResponse ToSetResponse()
        {
            SetPppoePlusEntryForLegacyBridgingModesResponse temp = new SetPppoePlusEntryForLegacyBridgingModesResponse();
            // Cloned so the Set response and this request do not share one address instance.
            temp.OltLink = this.OltLink.Clone();
            return temp;
        }
        #endregion
    }
}
