using System;
using System.Linq;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request for message 550: asks the OLT for one ONU's holdover time and mode. The ONU port is
    /// the only field and also the ID field.
    /// </summary>
    public sealed class GetOnuHoldoverRequest : PackableBase, IMessageRequest, IMessagePart, IBytePackable, Utilities.IPackable, IHasByteLength, ICloneable, IEquatable<GetOnuHoldoverRequest>
    {
        private PortLabel onuPort;

        /// <summary>
        /// Empty Constructor for the GetOnuHoldoverRequest
        /// </summary>
        public GetOnuHoldoverRequest()
        {
            // Starts with an empty PortLabel so OnuPort is never null, and Pack, Equals and
            // GetByteLength can use it without checks.
            this.onuPort = new PortLabel();
        }

        /// <summary>
        /// Full Constructor for the GetOnuHoldoverRequest
        /// </summary>
        /// <param name="onuPort">A PortLabel indicating the ONU interface.</param>
        public GetOnuHoldoverRequest(PortLabel onuPort) : this()
        {
            this.OnuPort = onuPort;
        }

        /// <summary>
        /// Represents the PortLabel data within GetOnuHoldoverRequest.
        /// </summary>
        public PortLabel OnuPort
        {
            get { return this.onuPort; }
            set
            {
                // The cast to object makes this a reference null check that ignores any ==
                // operator PortLabel may define. Rejecting null keeps the never-null rule set up
                // by the constructors.
                if ((object) value == null) throw new ArgumentNullException();
                this.onuPort = value;
            }
        }

        /// <summary>
        /// The request and response share ID 550; the wire pairs them by this ID.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 550; } }

        /// <summary>
        /// Sends a GetOnuHoldoverRequest to an active OLT.
        /// </summary>
        /// <param name="olt">An active OltCommunication object.</param>
        /// <returns>A new SendResult object.</returns>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetOnuHoldoverResponse()));
        }

        /// <summary>
        /// Sends a GetOnuHoldoverRequest to an active OLT.
        /// </summary>
        /// <param name="olt">An active OltCommunication object.</param>
        /// <param name="timeout">The TimeSpan to wait for a response.</param>
        /// <returns>A new SendResult object.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOnuHoldoverResponse(), timeout));
        }

        /// <summary>
        /// Sends a GetOnuHoldoverRequest to an active OLT.
        /// </summary>
        /// <param name="olt">An active OltCommunication object.</param>
        /// <param name="timeoutMs">The timeout in milliseconds to wait for a response.</param>
        /// <returns>A new SendResult object.</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOnuHoldoverResponse(), timeoutMs));
        }

        /// <summary>
        /// Reports the SendMessageResponse for the GetOnuHoldoverRequest
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // A successful reply must name the same ONU port as the request. A mismatch means
                // the reply belongs to another exchange, so construction throws instead of
                // returning wrong data.
                if (this.IsSuccess && !this.Request.OnuPort.Equals(this.Response.OnuPort))
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! OnuPort value was {0}, is now {1}", this.Request.OnuPort, this.Response.OnuPort));
            }

            //the hiding of the base class properties is purposeful
            /// <summary>
            /// The GetOnuHoldoverRequest used for this Exchange.
            /// </summary>
            public new GetOnuHoldoverRequest Request
            {
                // Hides the base property with the concrete type; the cast works because Send
                // always builds this result from this request.
                get { return (GetOnuHoldoverRequest) base.Request; }
            }

            /// <summary>
            /// The Response returned by the Exchange.
            /// </summary>
            public new GetOnuHoldoverResponse Response
            {
                get { return (GetOnuHoldoverResponse) base.Response; }
            }
        }

        /// <summary>
        /// Returns a bool indicating whether two GetOnuHoldoverRequests are equal.
        /// </summary>
        public bool Equals(GetOnuHoldoverRequest other)
        {
            // The cast to object avoids any overloaded == and makes comparing with null return
            // false.
            if ((object) other == null) return false;

            return this.OnuPort.Equals(other.OnuPort);
        }

        /// <summary>
        /// Packs the GetOnuHoldoverRequest into a BinaryWriter.
        /// Use this method to build the byte array for transmission to the OLT.
        /// </summary>
        /// <param name="writer">The BinaryWriter to pack the GetOnuHoldoverRequest into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The wire form is the port label alone, so GetByteLength equals the label's own
            // length.
            this.OnuPort.Pack(writer);
        }

        /// <summary>
        /// Unpacks the GetOnuHoldoverRequest from a BinaryReader.
        /// Use this method to unpack a received byte array into a GetOnuHoldoverRequest object.
        /// </summary>
        /// <param name="reader">The BinaryReader to read the serialized byte array from.</param>
        public override void Unpack(BinaryReader reader)
        {
            this.OnuPort.Unpack(reader);
        }

        /// <summary>
        /// Get the total byte size of the GetOnuHoldoverRequest
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;

            length += this.OnuPort.GetByteLength();

            return length;
        }

        /// <summary>
        /// Creates a new GetOnuHoldoverRequest with all of the same property values.
        /// </summary>
        /// <returns>A copy of this object.</returns>
        public GetOnuHoldoverRequest Clone()
        {
            GetOnuHoldoverRequest n = new GetOnuHoldoverRequest();

            // The label is cloned, not shared, so editing the copy's port leaves this request
            // unchanged.
            n.OnuPort = this.OnuPort.Clone();

            return n;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Gets the matching SetOnuHoldoverResponse with the same ID parameters as this GetOnuHoldoverRequest.
        /// </summary>
        /// <returns>A SetOnuHoldoverResponse with all matching ID fields filled in with this request's data.</returns>
        public SetOnuHoldoverResponse ToSetResponse()
        {
            // Only the ID field is copied; a set response carries nothing but the port it
            // acknowledges.
            SetOnuHoldoverResponse v = new SetOnuHoldoverResponse();
            v.OnuPort = this.OnuPort.Clone();
            return v;
        }
    }

    /// <summary>
    /// Reply to message 550: echoes the ONU port, followed by one byte of holdover time and one
    /// byte of mode flags.
    /// </summary>
    public sealed class GetOnuHoldoverResponse : PackableBase, IMessageResponse, IMessagePart, IBytePackable, Utilities.IPackable, IHasByteLength, ICloneable, IEquatable<GetOnuHoldoverResponse>
    {
        private PortLabel onuPort;
        private byte holdoverTime;
        private HoldoverFlags holdoverMode;

        /// <summary>
        /// Empty Constructor for the GetOnuHoldoverResponse
        /// </summary>
        public GetOnuHoldoverResponse()
        {
            this.onuPort = new PortLabel();
            this.holdoverTime = 0;
            // The defaults give an all-zero time and mode until Unpack fills them.
            this.holdoverMode = HoldoverFlags.None;
        }

        /// <summary>
        /// Represents the PortLabel data within GetOnuHoldoverResponse.
        /// </summary>
        public PortLabel OnuPort
        {
            get { return this.onuPort; }
            set
            {
                if ((object) value == null) throw new ArgumentNullException();
                this.onuPort = value;
            }
        }

        /// <summary>
        /// Represents the Holdover Time data within GetOnuHoldoverResponse.
        /// </summary>
        public byte HoldoverTime
        {
            get { return this.holdoverTime; }
            set { this.holdoverTime = value; }
        }

        /// <summary>
        /// Represents the Holdover Mode data within GetOnuHoldoverResponse.
        /// </summary>
        public HoldoverFlags HoldoverMode
        {
            get { return this.holdoverMode; }
            set { this.holdoverMode = value; }
        }

        ushort IMessagePart.MessageID { get { return 550; } }

        /// <summary>
        /// Returns a bool indicating whether two GetOnuHoldoverResponses are equal.
        /// </summary>
        public bool Equals(GetOnuHoldoverResponse other)
        {
            if ((object) other == null) return false;

            // All three fields must match; otherwise the method falls through to return false.
            if (this.OnuPort.Equals(other.OnuPort))
                if (this.HoldoverTime.Equals(other.HoldoverTime))
                    if (this.HoldoverMode.Equals(other.HoldoverMode))
                        return true;

            return false;
        }

        /// <summary>
        /// Packs the GetOnuHoldoverResponse into a BinaryWriter.
        /// Use this method to build the byte array for transmission to the OLT.
        /// </summary>
        /// <param name="writer">The BinaryWriter to pack the GetOnuHoldoverResponse into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The field order here must match Unpack and GetByteLength: port label, then time,
            // then mode.
            this.OnuPort.Pack(writer);
            writer.Write(this.HoldoverTime);
            // The mode goes on the wire as one byte, so the flag values must fit in 0..255.
            writer.Write((byte)this.HoldoverMode);
        }

        /// <summary>
        /// Unpacks the GetOnuHoldoverResponse from a BinaryReader.
        /// Use this method to unpack a received byte array into a GetOnuHoldoverResponse object.
        /// </summary>
        /// <param name="reader">The BinaryReader to read the serialized byte array from.</param>
        public override void Unpack(BinaryReader reader)
        {
            this.OnuPort.Unpack(reader);
            this.HoldoverTime = reader.ReadByte();
            // A byte that does not match a defined flag combination is still cast and kept as is,
            // not rejected.
            this.HoldoverMode = (HoldoverFlags)reader.ReadByte();
        }

        /// <summary>
        /// Get the total byte size of the GetOnuHoldoverResponse
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;

            length += this.OnuPort.GetByteLength();
            // One byte each for holdover time and mode. For example, a 4-byte port label gives a
            // total length of 6.
            length += 1;
            length += 1;

            return length;
        }

        /// <summary>
        /// Creates a new GetOnuHoldoverResponse with all of the same property values.
        /// </summary>
        /// <returns>A copy of this object.</returns>
        public GetOnuHoldoverResponse Clone()
        {
            GetOnuHoldoverResponse n = new GetOnuHoldoverResponse();

            n.OnuPort = this.OnuPort.Clone();
            n.HoldoverTime = this.HoldoverTime;
            n.HoldoverMode = this.HoldoverMode;

            return n;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Gets the matching SetOnuHoldoverRequest with the same ID parameters as this GetOnuHoldoverResponse.
        /// </summary>
        /// <returns>A SetOnuHoldoverRequest with all matching ID fields filled in with this response's data.</returns>
        public SetOnuHoldoverRequest ToSetRequest()
        {
            // Copies both holdover values as well as the port, so sending this request writes back
            // exactly the settings that were read.
            SetOnuHoldoverRequest v = new SetOnuHoldoverRequest();
            v.OnuPort = this.OnuPort.Clone();
            v.HoldoverTime = this.HoldoverTime;
            v.HoldoverMode = this.HoldoverMode;
            return v;
        }
    }
}
