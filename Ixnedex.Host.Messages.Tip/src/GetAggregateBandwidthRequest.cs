using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// GetAggregateBandwidthRequest message
    /// </summary>
    public sealed class GetAggregateBandwidthRequest : PackableBase, IMessageRequest, IEquatable<GetAggregateBandwidthRequest>
    {
        /// <summary>
        /// Never null: set to a default label in the constructor and guarded by the Port setter
        /// afterwards.
        /// </summary>
        private PortLabel port;

        /// <summary>
        /// Creates a new, default GetAggregateBandwidthRequest message.
        /// </summary>
        public GetAggregateBandwidthRequest()
        {
            // A default port is created so the chained constructor and Unpack always have an
            // object to fill.
            this.port = new PortLabel();
        }
        
        /// <summary>
        /// Creates a GetAggregateBandwidthRequest message with specified field values.
        /// </summary>
        /// <param name="port">Port field</param> 
        public GetAggregateBandwidthRequest(PortLabel port) : this()
        {       
            // Goes through the property rather than the field so a null argument throws
            // ArgumentNullException.
            this.Port = port;
        }

        /// <summary>
        /// Gets or sets the Port field value of this message.
        /// Setting this value to null will cause an exception.
        /// </summary>
        public PortLabel Port
        {
            get { return this.port; }
            set 
            {
                if (value == null)
                    throw new ArgumentNullException();

                this.port = value;
            }
        }

        /// <summary>
        /// Shares ID 370 with the Get response; the request and response types, not the ID, tell
        /// the two apart.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 370; }
        }

        /// <summary>
        /// Sends this message to the OLT and returns its response in a strongly-typed result wrapper.
        /// </summary>
        /// <param name="olt">Ixnedex.Host OLT Communication object through which to send the message to the target OLT object.</param>
        /// <returns>The OLT's response.</returns>
        /// <remarks>Throws an ObjectDisposedException in case the OltCommunication object has already been disposed.</remarks>
        public SendResult Send(OltCommunication olt)
        {
            // A fresh response object is handed in for the reply to be unpacked into; SendResult
            // then checks that the port matches.
            return new SendResult(olt.Send(this, new GetAggregateBandwidthResponse()));
        }

        /// <summary>
        /// Sends this message to the OLT and returns its response in a strongly-typed result wrapper.
        /// </summary>
        /// <param name="olt">Ixnedex.Host OLT Communication object through which to send the message to the target OLT object.</param>
        /// <param name="timeout">Time to wait for a response from the target device before retrying or failing.</param>
        /// <returns>The OLT's response.</returns>
        /// <remarks>Throws an ObjectDisposedException in case the OltCommunication object has already been disposed.</remarks>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            // Same as the plain overload, but with a caller-chosen timeout for waiting on the
            // response.
            return new SendResult(olt.Send(this, new GetAggregateBandwidthResponse(), timeout));
        }

        /// <summary>
        /// Sends this message to the OLT and returns its response in a strongly-typed result wrapper.
        /// </summary>
        /// <param name="olt">Ixnedex.Host OLT Communication object through which to send the message to the target OLT object.</param>
        /// <param name="timeoutMs">Time in milliseconds to wait for a response from the target device before retrying or failing.</param>
        /// <returns>The OLT's response.</returns>
        /// <remarks>Throws an ObjectDisposedException in case the OltCommunication object has already been disposed.</remarks>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            // Timeout is in milliseconds; otherwise the same as the TimeSpan overload.
            return new SendResult(olt.Send(this, new GetAggregateBandwidthResponse(), timeoutMs));
        }

        /// <summary>
        /// Determines whether this instance and another specified GetAggregateBandwidthRequest object have the same value.
        /// </summary>
        /// <param name="other">The GetAggregateBandwidthRequest to test against.</param>
        /// <returns>true if the value of the param specified object is equal to this instance; otherwise, false.</returns>
        public
        bool Equals(GetAggregateBandwidthRequest other)
        {
            // A null argument counts as unequal instead of throwing; Port is never null, so
            // Port.Equals is always safe.
            if (other == null)
                return false;

            return Port.Equals(other.Port);
        }

        /// <summary>
        /// Packed message fields into a stream of bytes.
        /// </summary>
        /// <param name="writer">BinaryWriter object to write packed fields to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Only Port goes on the wire; Unpack and GetByteLength must read and count the same
            // fields in the same order.
            Port.Pack(writer);
        }

        /// <summary>
        /// Unpacks the message fields from previously packed stream of bytes.
        /// </summary>
        /// <param name="reader">BinaryReader object to read packed message fields from.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Unpacks into the existing Port object instead of replacing it, so the field stays
            // non-null.
            Port.Unpack(reader);
        }

        /// <summary>
        /// Calculates the size of this message when packed into byte stream.
        /// </summary>
        /// <returns>Length of packed data, in bytes.</returns>
        public Int32 GetByteLength()
        {
            Int32 ret = 0;

            ret += Port.GetByteLength();
            
            return ret;
        }

        /// <summary>
        /// Creates a copy of this GetAggregateBandwidthRequest message.
        /// </summary>
        /// <returns>A new GetAggregateBandwidthRequest object which is a deep copy of this message.</returns>
        public GetAggregateBandwidthRequest Clone()
        {
            // The default constructor supplies a port that is replaced at once by a clone, so the
            // copy shares no label with this message.
            GetAggregateBandwidthRequest ret = new GetAggregateBandwidthRequest();

            ret.Port = Port.Clone();

            return ret;
        }

        /// <summary>
        /// Creates a copy of this GetAggregateBandwidthRequest message.
        /// </summary>
        /// <returns>A new GetAggregateBandwidthRequest object which is a deep copy of this message.</returns>
        Object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Creates a SetAggregateBandwidthResponse object based on this GetAggregateBandwidthRequest message.
        /// </summary>
        /// <returns>A new SetAggregateBandwidthResponse object, with all ID fields set to their respective values in this GetAggregateBandwidthRequest object.</returns>
        public SetAggregateBandwidthResponse ToSetResponse()
        {
            // Only the port carries over, because a Set response holds nothing more.
            SetAggregateBandwidthResponse ret = new SetAggregateBandwidthResponse();

            ret.Port = Port.Clone();

            return ret;
        }

        /// <summary>
        /// GetAggregateBandwidthRequest send communication result wrapper class
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // A successful reply for a different port is turned into an
                // IDFieldMismatchException so callers never see data for a port they did not ask
                // about; failed sends skip the check.
                if (IsSuccess && (!Request.Port.Equals(Response.Port)))

                    throw new IDFieldMismatchException(String.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
            }

            /// <summary>
            ///  Gets the wrapper Request object which has been sent.
            /// </summary>
            /// <remarks>Contains a copy of the request object which was sent to the OLT.</remarks>
            public new GetAggregateBandwidthRequest Request
            {
                // Safe cast: Send always builds this wrapper from a GetAggregateBandwidthRequest.
                get { return (GetAggregateBandwidthRequest)base.Request; }
            }

            /// <summary>
            ///  Gets the Response message object which has been received from the OLT.
            /// </summary>
            /// <remarks>Contains a copy of the response object which was received from the given device.</remarks>
            public new GetAggregateBandwidthResponse Response
            {
                get { return (GetAggregateBandwidthResponse)base.Response; }
            }
        }
    }
}
