using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// SetAggregateBandwidthRequest message
    /// </summary>
    public sealed class SetAggregateBandwidthRequest : PackableBase, IMessageRequest, IEquatable<SetAggregateBandwidthRequest>
    {
        /// <summary>
        /// Both fields are never null: created in the constructor and guarded by their setters.
        /// </summary>
        private PortLabel port;
        private AggregateBandwidthParams param;

        /// <summary>
        /// Creates a new, default SetAggregateBandwidthRequest message.
        /// </summary>
        public SetAggregateBandwidthRequest()
        {
            this.port = new PortLabel();
            this.param = new AggregateBandwidthParams();
        }
        
        /// <summary>
        /// Creates a SetAggregateBandwidthRequest message with specified field values.
        /// </summary>
        /// <param name="port">Port field</param> 
        /// <param name="param">Param field</param> 
        public SetAggregateBandwidthRequest(PortLabel port, AggregateBandwidthParams param) : this()
        {       
            // Goes through the properties so a null port or param throws ArgumentNullException
            // instead of leaving a null field.
            this.Port = port;
            this.Param = param;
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
        /// Gets or sets the Param field value of this message.
        /// Setting this value to null will cause an exception.
        /// </summary>
        /// <exception cref="ArgumentNullException">value is null.</exception>
        public AggregateBandwidthParams Param
        {
            get { return this.param; }
            set 
            {
                if (value == null)
                    throw new ArgumentNullException();

                this.param = value;
            }
        }

        /// <summary>
        /// Shares ID 371 with the Set response; the request and response types tell the two apart.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 371; }
        }

        /// <summary>
        /// Sends this message to the OLT and returns its response in a strongly-typed result wrapper.
        /// </summary>
        /// <param name="olt">Ixnedex.Host OLT Communication object through which to send the message to the target OLT object.</param>
        /// <returns>The OLT's response.</returns>
        /// <remarks>Throws an ObjectDisposedException in case the OltCommunication object has already been disposed.</remarks>
        public SendResult Send(OltCommunication olt)
        {
            // A fresh Set response is handed in for the reply to be unpacked into; SendResult then
            // checks the echoed port.
            return new SendResult(olt.Send(this, new SetAggregateBandwidthResponse()));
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
            return new SendResult(olt.Send(this, new SetAggregateBandwidthResponse(), timeout));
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
            return new SendResult(olt.Send(this, new SetAggregateBandwidthResponse(), timeoutMs));
        }

        /// <summary>
        /// Determines whether this instance and another specified SetAggregateBandwidthRequest object have the same value.
        /// </summary>
        /// <param name="other">The SetAggregateBandwidthRequest to test against.</param>
        /// <returns>true if the value of the param specified object is equal to this instance; otherwise, false.</returns>
        public
        bool Equals(SetAggregateBandwidthRequest other)
        {
            // A null argument counts as unequal instead of throwing.
            if (other == null)
                return false;

            return Port.Equals(other.Port) &&
                    Param.Equals(other.Param);
        }

        /// <summary>
        /// Packed message fields into a stream of bytes.
        /// </summary>
        /// <param name="writer">BinaryWriter object to write packed fields to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Wire order is Port then Param; Unpack and GetByteLength must follow it.
            Port.Pack(writer);
            Param.Pack(writer);
        }

        /// <summary>
        /// Unpacks the message fields from previously packed stream of bytes.
        /// </summary>
        /// <param name="reader">BinaryReader object to read packed message fields from.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Reads in the order Pack writes; both fields are filled in place and stay non-null.
            Port.Unpack(reader);
            Param.Unpack(reader);
        }

        /// <summary>
        /// Calculates the size of this message when packed into byte stream.
        /// </summary>
        /// <returns>Length of packed data, in bytes.</returns>
        public Int32 GetByteLength()
        {
            Int32 ret = 0;

            ret += Port.GetByteLength();
            ret += Param.GetByteLength();
            
            return ret;
        }

        /// <summary>
        /// Creates a copy of this SetAggregateBandwidthRequest message.
        /// </summary>
        /// <returns>A new SetAggregateBandwidthRequest object which is a deep copy of this message.</returns>
        public SetAggregateBandwidthRequest Clone()
        {
            // The default constructor supplies objects that are replaced at once by clones, so the
            // copy shares nothing with this request.
            SetAggregateBandwidthRequest ret = new SetAggregateBandwidthRequest();

            ret.Port = Port.Clone();
            ret.Param = Param.Clone();

            return ret;
        }

        /// <summary>
        /// Creates a copy of this SetAggregateBandwidthRequest message.
        /// </summary>
        /// <returns>A new SetAggregateBandwidthRequest object which is a deep copy of this message.</returns>
        Object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Creates a GetAggregateBandwidthResponse object based on this SetAggregateBandwidthRequest message.
        /// </summary>
        /// <returns>A new GetAggregateBandwidthResponse object, with all ID fields set to their respective values in this SetAggregateBandwidthRequest object.</returns>
        public GetAggregateBandwidthResponse ToGetResponse()
        {
            // Clones the values being set into a Get response, so tools can show the request as
            // the state it asks for.
            GetAggregateBandwidthResponse ret = new GetAggregateBandwidthResponse();

            ret.Port = Port.Clone();
            ret.Param = Param.Clone();

            return ret;
        }

        /// <summary>
        /// SetAggregateBandwidthRequest send communication result wrapper class
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // A successful reply for a different port is turned into an
                // IDFieldMismatchException; failed sends skip the check.
                if (IsSuccess && (!Request.Port.Equals(Response.Port)))

                    throw new IDFieldMismatchException(String.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
            }

            /// <summary>
            ///  Gets the wrapper Request object which has been sent.
            /// </summary>
            /// <remarks>Contains a copy of the request object which was sent to the OLT.</remarks>
            public new SetAggregateBandwidthRequest Request
            {
                // Safe cast: Send always builds this wrapper from a SetAggregateBandwidthRequest.
                get { return (SetAggregateBandwidthRequest)base.Request; }
            }

            /// <summary>
            ///  Gets the Response message object which has been received from the OLT.
            /// </summary>
            /// <remarks>Contains a copy of the response object which was received from the given device.</remarks>
            public new SetAggregateBandwidthResponse Response
            {
                get { return (SetAggregateBandwidthResponse)base.Response; }
            }
        }
    }
}
