using System;
using System.IO;

using OltCommunicationLib;
using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request that sets how long, in milliseconds, the OLT waits before deregistering an ONU on
    /// the given port. Zero means immediately.
    /// </summary>
    public sealed class SetMpcpDeregistrationTimeoutRequest : PackableBase, IMessageRequest, IEquatable<SetMpcpDeregistrationTimeoutRequest>
    {
        #region Fields

        private PortLabel port;
        private UInt32 waitTime;

        #endregion

        #region Constructors

        /// <summary>
        /// Initalizes a new instance of the Ixnedex.Host.Messages.Tip.SetMpcpDeregistrationTimeoutRequest class.
        /// </summary>
        public SetMpcpDeregistrationTimeoutRequest()
        {
            this.port = new PortLabel();
            // A request built with the default constructor asks for immediate deregistration until
            // WaitTime is set.
            this.waitTime = 0;
        }

        /// <summary>
        /// Initalizes a new instance of the Ixnedex.Host.Messages.Tip.SetMpcpDeregistrationTimeoutRequest class.
        /// </summary>
        /// <param name="port">olt ePON port to be controlled.</param>
        /// <param name="waitTime">Timeout in milliseconds that the OLT waits after losing communications to deregister an ONU that is still up. Zero means deregister immediately.</param>
        public SetMpcpDeregistrationTimeoutRequest(PortLabel port, UInt32 waitTime)
            : this()
        {
            // Assigns through the properties, so a null port throws ArgumentNullException here
            // too.
            this.Port = port;
            this.WaitTime = waitTime;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the olt ePON port who's timeout is to be set.
        /// </summary>
        public PortLabel Port
        {
            get
            {
                return this.port;
            }
            set
            {
                // Null is refused because Pack and the SendResult port check dereference Port
                // directly.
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

        /// <summary>
        /// Gets or sets the timeout in miliseconds that the OLT waits after losing communications to deregister an ONU that is still up. Zero means deregister immediately.
        /// </summary>
        public UInt32 WaitTime
        {
            get
            {
                return this.waitTime;
            }
            set
            {
                this.waitTime = value;
            }
        }

        #endregion

        #region IMessagePart Members

        UInt16 IMessagePart.MessageID
        {
            get { return (ushort)MessageID.SetMpcpDeregistrationTimeout; }
        }

        #endregion

        #region IMessageRequest Interface

        /// <summary>
        /// Sends the SetMpcpDeregistrationTimeout request message and blocks until the response or a communications timeout. (Use SendAsync for a Non-Blocking send).
        /// </summary>
        /// <param name="olt">OLT communication Instance</param>
        /// <returns>SetMpcpDeregistrationTimeout Request and associated SetMpcpDeregistrationTimeout Response.</returns>
        public SendResult Send(OltCommunication olt)
        {
            // SendResult checks that the response names the same port that the request did.
            return new SendResult(olt.Send(this, new SetMpcpDeregistrationTimeoutResponse()));
        }

        /// <summary>
        /// Sends the SetMpcpDeregistrationTimeout request message and blocks until the response or a customizable communications timeout. (Use SendAsync for a Non-Blocking send).
        /// </summary>
        /// <param name="olt">OLT communication Instance</param>
        /// <param name="timeout">Communications Timeout expressed as a TimeSpan</param>
        /// <returns>SetMpcpDeregistrationTimeout Request and associated SetMpcpDeregistrationTimeout Response.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetMpcpDeregistrationTimeoutResponse(), timeout));
        }

        /// <summary>
        /// Sends the SetMpcpDeregistrationTimeout request message and blocks until the response or a customizable communications timeout. (Use SendAsync for a Non-Blocking send).
        /// </summary>
        /// <param name="olt">OLT communication Instance</param>
        /// <param name="timeoutMs">Communications Timeout excressed in milliseconds</param>
        /// <returns>SetMpcpDeregistrationTimeout Request and associated SetMpcpDeregistrationTimeout Response.</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetMpcpDeregistrationTimeoutResponse(), timeoutMs));
        }

        #endregion

        #region IEquatable<SetMpcpDeregistrationTimeoutRequest> Members

        /// <summary>
        /// Determines wither the specified Set MPCP Deregistation Timeout instance equals the current instance.
        /// </summary>
        /// <param name="other">The SetMpcpDeregistrationTimeoutRequest object to compare to the current instance</param>
        /// <returns>true if the specified SetMpcpDeregistrationTimeoutRequest instance equals the current instance; otherwise false.</returns>
        public bool Equals(SetMpcpDeregistrationTimeoutRequest other)
        {
            if (other == null)
            {
                return false;
            }
            else
            {
                // Equality needs the port and the wait time to match.
                return this.Port.Equals(other.Port)
                && this.WaitTime.Equals(other.WaitTime);
            }
        }

        #endregion

        #region PackableBase Overrides

        /// <summary>
        /// Packs the SetMpcpDeregistrationTimeoutRequest instance into the byte stream.
        /// </summary>
        /// <param name="writer">Byte stream to write into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The byte order is the port label and then WaitTime as a four-byte UInt32, and it
            // must match Unpack and GetByteLength.
            this.Port.Pack(writer);
            writer.Write(this.WaitTime);
        }

        /// <summary>
        /// Unpacks the SetMpcpDeregistrationTimeoutRequest byte stream and populates the SetMpcpDeregistrationTimeoutRequest instance.
        /// </summary>
        /// <param name="reader">Byte stream to unpack from.</param>
        public override void Unpack(BinaryReader reader)
        {
            this.Port.Unpack(reader);
            this.WaitTime = reader.ReadUInt32();
        }

        /// <summary>
        /// Returns packed size of a SetMpcpDeregistrationTimeoutRequest instance.
        /// </summary>
        /// <returns>Byte length of SetMpcpDeregistrationTimeoutRequest</returns>
        public int GetByteLength()
        {
            int size = 0;
            size += this.Port.GetByteLength();
            // This adds the four bytes of WaitTime to the port label's own length.
            size += 4;
            return size;
        }

        /// <summary>
        /// Returns a copy of SetMpcpDeregistrationTimeoutRequest instance.
        /// </summary>
        /// <returns>Copy of SetMpcpDeregistrationTimeoutRequest</returns>

        public new SetMpcpDeregistrationTimeoutRequest Clone()
        {
            SetMpcpDeregistrationTimeoutRequest clone = new SetMpcpDeregistrationTimeoutRequest();
            // The port is cloned so the copy does not share a mutable PortLabel with the original.
            clone.Port = this.Port.Clone();
            clone.WaitTime = this.WaitTime;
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
        public GetMpcpDeregistrationTimeoutResponse ToGetResponse()
        {
            // Used to show a set request as though its values had been read back, copying both the
            // port and the wait time.
            GetMpcpDeregistrationTimeoutResponse response = new GetMpcpDeregistrationTimeoutResponse();

            response.Port = this.Port.Clone();
            response.WaitTime = this.WaitTime;
            return response;
        }

        #region SendResult
        /// <summary>
        /// Encapsulates the SetMpcpDeregistrationTimeout SendMessage request/response exchange.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // When the exchange succeeds but the response reports a different port,
                // IDFieldMismatchException is thrown and no result is returned to the caller.
                if (this.IsSuccess && !this.Request.Port.Equals(this.Response.Port))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
                }
            }

            /// <summary>
            /// Returns SetMpcpDeregistrationTimeout Request.
            /// </summary>
            public new SetMpcpDeregistrationTimeoutRequest Request
            {
                get
                {
                    return (SetMpcpDeregistrationTimeoutRequest)base.Request;
                }
            }

            /// <summary>
            /// Returns the SetMpcpDeregistrationTimeout Response.
            /// </summary>
            public new SetMpcpDeregistrationTimeoutResponse Response
            {
                get
                {
                    return (SetMpcpDeregistrationTimeoutResponse)base.Response;
                }
            }
        }
        #endregion
    }
}
