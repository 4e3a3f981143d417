using System;
using System.IO;

using OltCommunicationLib;
using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Returns the time the OLT waits after losing communications to deregister an ONU. No status field.
    /// </summary>
    public sealed class GetMpcpDeregistrationTimeoutRequest : PackableBase, IMessageRequest, IEquatable<GetMpcpDeregistrationTimeoutRequest>
    {
        #region Fields

        private PortLabel port;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the Ixnedex.Host.Messages.Tip.GetMpcpDeregistrationTimeoutRequest class.
        /// </summary>
        public GetMpcpDeregistrationTimeoutRequest()
        {
            // The port starts as a new label, never null, so Pack, Equals and Clone can use it
            // straight after default construction.
            this.port = new PortLabel();
        }

        /// <summary>
        /// Initializes a new instance of the Ixnedex.Host.Messages.Tip.GetMpcpDeregistrationTimeoutRequest class.
        /// </summary>
        /// <param name="port"></param>
        public GetMpcpDeregistrationTimeoutRequest(PortLabel port)
            : this()
        {
            // This goes through the property rather than the field, so a null port throws
            // ArgumentNullException here as well.
            this.Port = port;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the olt ePON port to get the timeout from.
        /// </summary>
        public PortLabel Port
        {
            get
            {
                return this.port;
            }
            set
            {
                // Null is refused because Pack, Unpack, Equals and the SendResult port check all
                // dereference Port without testing it.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                else
                {
                    this.port = value;
                }
            }
        }

        #endregion

        #region IMessagePart Members

        /// <summary>
        /// Explicit implementation, so the message ID can be reached through IMessagePart but is
        /// not shown on the public surface of the class.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return (ushort)MessageID.GetMpcpDeregistrationTimeout; }
        }

        #endregion

        #region IMessageRequest Interface

        /// <summary>
        /// Sends the GetMpcpDeregistrationTimeout request message and blocks until the response or a communications timeout. (Use SendAsync for a Non-Blocking send).
        /// </summary>
        /// <param name="olt">OLT communication Instance</param>
        /// <returns>GetMpcpDeregistrationTimeout Request and associated GetMpcpDeregistrationTimeout Response.</returns>
        public SendResult Send(OltCommunication olt)
        {
            // A fresh response object is passed in for olt.Send to fill, and the SendResult
            // wrapper then checks that the port came back unchanged.
            return new SendResult(olt.Send(this, new GetMpcpDeregistrationTimeoutResponse()));
        }

        /// <summary>
        /// Sends the GetMpcpDeregistrationTimeout request message and blocks until the response or a customizable communications timeout. (Use SendAsync for a Non-Blocking send).
        /// </summary>
        /// <param name="olt">OLT communication Instance</param>
        /// <param name="timeout">Communications Timeout expressed as a TimeSpan</param>
        /// <returns>GetMpcpDeregistrationTimeout Request and associated GetMpcpDeregistrationTimeout Response.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetMpcpDeregistrationTimeoutResponse(), timeout));
        }

        /// <summary>
        /// Sends the GetMpcpDeregistrationTimeout request message and blocks until the response or a customizable communications timeout. (Use SendAsync for a Non-Blocking send).
        /// </summary>
        /// <param name="olt">OLT communication Instance</param>
        /// <param name="timeoutMs">Communications Timeout excressed in milliseconds</param>
        /// <returns>GetMpcpDeregistrationTimeout Request and associated GetMpcpDeregistrationTimeout Response.</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetMpcpDeregistrationTimeoutResponse(), timeoutMs));
        }

        #endregion

        #region IEquatable<GetMpcpDeregistrationTimeoutRequest> Members

        /// <summary>
        /// Determines wither the specified GetMpcpDeregistrationTimeout instance equals the current instance.
        /// </summary>
        /// <param name="other">The GetMpcpDeregistrationTimeoutRequest object to compare to the current instance</param>
        /// <returns>true if the specified GetMpcpDeregistrationTimeoutRequest instance equals the current instance; otherwise false.</returns>
        public bool Equals(GetMpcpDeregistrationTimeoutRequest other)
        {
            // Equality compares only Port, because Port is the only field this request has.
            if (other == null)
            {
                return false;
            }
            else
            {
                return this.Port.Equals(other.Port);
            }
        }

        #endregion

        #region PackableBase Overrides

        /// <summary>
        /// Packs the GetMpcpDeregistrationTimeoutRequest instance into the byte stream.
        /// </summary>
        /// <param name="writer">Byte stream to write into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The wire form is the packed PortLabel and nothing else, so its length is exactly
            // whatever the port label reports.
            this.Port.Pack(writer);
        }

        /// <summary>
        /// Unpacks the GetMpcpDeregistrationTimeoutRequest byte stream and populates the GetMpcpDeregistrationTimeoutRequest instance.
        /// </summary>
        /// <param name="reader">Byte stream to unpack from.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Unpack fills the existing port object in place instead of replacing it.
            this.Port.Unpack(reader);
        }

        /// <summary>
        /// Returns packed size of a GetMpcpDeregistrationTimeoutRequest instance.
        /// </summary>
        /// <returns>Byte length of GetMpcpDeregistrationTimeoutRequest</returns>
        public int GetByteLength()
        {
            int size = 0;
            size += this.Port.GetByteLength();
            return size;
        }

        /// <summary>
        /// Returns a copy of GetMpcpDeregistrationTimeoutRequest instance.
        /// </summary>
        /// <returns>Copy of GetMpcpDeregistrationTimeoutRequest</returns>

        public new GetMpcpDeregistrationTimeoutRequest Clone()
        {
            GetMpcpDeregistrationTimeoutRequest clone = new GetMpcpDeregistrationTimeoutRequest();
            // The port is cloned rather than shared, so later edits to the clone's port do not
            // reach the original.
            clone.Port = this.Port.Clone();
            return clone;
        }

        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Converts a Request class parameter into a Response class parameter
        /// </summary>
        /// <returns> A Response class with the same parameters as the Request class </returns>
        public SetMpcpDeregistrationTimeoutResponse ToSetResponse()
        {
            // Only Port can be copied across, because the get request carries no wait time, so the
            // response's WaitTime keeps its default value.
            SetMpcpDeregistrationTimeoutResponse response = new SetMpcpDeregistrationTimeoutResponse();

            response.Port = this.Port.Clone();
            return response;
        }

        #region SendResult
        /// <summary>
        /// Encapsulates the GetMpcpDeregistrationTimeout SendMessage request/response exchange.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            /// <summary>
            /// After a successful exchange, a response for a different port is treated as an error
            /// and throws IDFieldMismatchException. A failed exchange skips the check.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if (this.IsSuccess && !this.Request.Port.Equals(this.Response.Port))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
                }
            }

            /// <summary>
            /// Returns GetMpcpDeregistrationTimeout Request.
            /// </summary>
            public new GetMpcpDeregistrationTimeoutRequest Request
            {
                get
                {
                    // This cast assumes the base stored the request object that was passed to
                    // olt.Send.
                    return (GetMpcpDeregistrationTimeoutRequest)base.Request;
                }
            }

            /// <summary>
            /// Returns the GetMpcpDeregistrationTimeout Response.
            /// </summary>
            public new GetMpcpDeregistrationTimeoutResponse Response
            {
                get
                {
                    return (GetMpcpDeregistrationTimeoutResponse)base.Response;
                }
            }
        }
        #endregion
    }
}
