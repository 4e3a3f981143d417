using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Set the active TELBEZO Downstream Rate Limiting configuration 
    /// [id 269 (0x010d)]
    /// </summary>
    public sealed class SetTelbezoDownstreamRateLimitingRequest : PackableBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetTelbezoDownstreamRateLimitingRequest>
    {
      #region Constructors

        // Explicitly define the default constructor.
        public SetTelbezoDownstreamRateLimitingRequest()
        {
            // The port label is never null: the default constructor creates one and the setter
            // rejects null, so Pack, Equals and Clone can dereference it without checks.
            targetPort = new TelbezoOnuPortLabel();
            enabled = false;
            // Both rates start at zero, so a default request packs as a disabled port with no
            // committed or peak rate.
            cir = default(UInt24);
            pir = default(UInt24);
        }

        // define the full-property constructor
        public SetTelbezoDownstreamRateLimitingRequest(TelbezoOnuPortLabel targetPort, Boolean enabled, UInt24 cir, UInt24 pir)
            : this()
        {
            // Assigning through the properties rather than the fields keeps the setter's null
            // check, so a null port throws ArgumentNullException here.
            this.TargetPort = targetPort;
            this.Enabled = enabled;
            this.Cir = cir;
            this.Pir = pir;
        }

      #endregion

      #region Properties and backing fields

        TelbezoOnuPortLabel targetPort;
        public TelbezoOnuPortLabel TargetPort
        {
            get { return targetPort; }

            set
            {
                // Rejecting null keeps the invariant the packing, comparison and cloning code
                // relies on.
                if (value == null) throw new ArgumentNullException();
                  targetPort = value;
            }
        }

        Boolean enabled;
        public Boolean Enabled
        {
            get { return enabled; }
    
            set { enabled = value; }
        }

        UInt24 cir;
        public UInt24 Cir
        {
            get { return cir; }
    
            set { cir = value; }
        }

        UInt24 pir;
        public UInt24 Pir
        {
            get { return pir; }
    
            set { pir = value; }
        }

      #endregion

      #region IMessagePart members

        /// <summary>
        /// Must match the descriptor's MessageID (0x010D is 269) and the response's ID, or the pair
        /// will not be matched to this descriptor.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 269; } }
      #endregion

      #region Custom code

        /// <summary>
        /// Sends this request to the OLT and/or reads its response
        /// </summary>
        /// <param name="olt">The OLT communication driver object</param>
        /// <returns>A <see cref="SendResult"/> that contains the message response</returns>
        /// <exception cref="System.TimeoutException">Thrown if the response timed out</exception>
        /// <exception cref="IDFieldMismatchException">Thrown if the response received did not have ID fields that matched the request</exception>
        /// <exception cref="NotConnectedException">Thrown if there is no connection to the OLT</exception>
        /// <exception cref="InvalidResponseException">The OLT responded with an error code (use the result's IsSuccess property to avoid this exception)</exception>
        public new SendResult Send(OltCommunication olt)
        {
            // A fresh response object is handed over for the driver to fill; the SendResult
            // wrapper then checks the echoed port.
            return new SendResult(olt.Send(this, new SetTelbezoDownstreamRateLimitingResponse()));
        }

        /// <summary>
        /// Sends this request to the OLT and/or reads its response
        /// </summary>
        /// <param name="olt">The OLT communication driver object</param>
        /// <returns>A <see cref="SendResult"/> that contains the message response</returns>
        /// <exception cref="System.TimeoutException">Thrown if the response timed out</exception>
        /// <exception cref="IDFieldMismatchException">Thrown if the response received did not have ID fields that matched the request</exception>
        /// <exception cref="NotConnectedException">Thrown if there is no connection to the OLT</exception>
        /// <exception cref="InvalidResponseException">The OLT responded with an error code (use the result's IsSuccess property to avoid this exception)</exception>
        public new SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetTelbezoDownstreamRateLimitingResponse(), timeout));
        }

        /// <summary>
        /// Sends this request to the OLT and/or reads its response
        /// </summary>
        /// <param name="olt">The OLT communication driver object</param>
        /// <returns>A <see cref="SendResult"/> that contains the message response</returns>
        /// <exception cref="System.TimeoutException">Thrown if the response timed out</exception>
        /// <exception cref="IDFieldMismatchException">Thrown if the response received did not have ID fields that matched the request</exception>
        /// <exception cref="NotConnectedException">Thrown if there is no connection to the OLT</exception>
        /// <exception cref="InvalidResponseException">The OLT responded with an error code (use the result's IsSuccess property to avoid this exception)</exception>
        public new SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetTelbezoDownstreamRateLimitingResponse(), timeoutMs));
        }

        /// <summary>
        /// Contains information about the request and response of a <see cref="SetTelbezoDownstreamRateLimitingRequest"/> message.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Only a successful reply is checked, because a failed reply may carry no usable
                // port. The target port is the only ID field, so a reply for any other port is
                // rejected even when the OLT reports success.
                if (IsSuccess && !(Request.TargetPort.Equals(Response.TargetPort)))
                {
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! TargetPort value was {0}, is now {1}", Request.TargetPort, Response.TargetPort));
                }
            }

            /// <summary>
            /// The SetTelbezoDownstreamRateLimitingRequest request that was sent
            /// </summary>
            public new SetTelbezoDownstreamRateLimitingRequest Request { get { return (SetTelbezoDownstreamRateLimitingRequest)base.Request; } }

            /// <summary>
            /// The SetTelbezoDownstreamRateLimitingResponse response that was received, or null if there was no response
            /// </summary>
            public new SetTelbezoDownstreamRateLimitingResponse Response { get { return (SetTelbezoDownstreamRateLimitingResponse)base.Response; } }
        }

      #endregion

      #region IEqualable<T> members

        public bool Equals(SetTelbezoDownstreamRateLimitingRequest other)
        {
            if (other == null) return false;

            // All four fields take part, so two requests for the same port with different rates
            // are not equal.
            return
                  TargetPort.Equals(other.TargetPort) &&
                  Enabled.Equals(other.Enabled) &&
                  Cir.Equals(other.Cir) &&
                  Pir.Equals(other.Pir);
        }

      #endregion

      #region PackableBase members
        public sealed override void Pack(System.IO.BinaryWriter writer)
        {
            // The wire order is port label, enable flag, CIR, then PIR. Unpack must read in
            // exactly this order and GetByteLength must count the same fields.
            TargetPort.Pack(writer);
            // BinaryWriter writes a Boolean as a single byte, which is the 1 counted in
            // GetByteLength.
            writer.Write(Enabled);
            Cir.Pack(writer);
            Pir.Pack(writer);
        }

        /// <summary>
        /// The port label is unpacked into the existing instance rather than replaced, so the
        /// object read from the stream is the one created by the constructor.
        /// </summary>
        public sealed override void Unpack(System.IO.BinaryReader reader)
        {
            TargetPort.Unpack(reader);
            Enabled = reader.ReadBoolean();
            Cir.Unpack(reader);
            Pir.Unpack(reader);
        }

        public int GetByteLength()
        {
            var length = 0;
            length += TargetPort.GetByteLength();
            // One byte for the enable flag, then three bytes for each 24-bit rate. For example, a
            // 4-byte port label gives 4 + 1 + 3 + 3 = 11 bytes.
            length += 1;
            length += 3;
            length += 3;
            return length;
        }

        public SetTelbezoDownstreamRateLimitingRequest Clone()
        {
            var newObject = new SetTelbezoDownstreamRateLimitingRequest();
            // Each field is cloned, so changing the copy's port or rates does not affect this
            // request.
            newObject.TargetPort = TargetPort.Clone();
            newObject.Enabled = Enabled;
            newObject.Cir = Cir.Clone();
            newObject.Pir = Pir.Clone();
            return newObject;
        }
        object ICloneable.Clone() { return Clone(); }
        #endregion

      #region request/response conversion

        /// <summary>
        /// Converts this <see cref="SetTelbezoDownstreamRateLimitingRequest"/> message to get <see cref="GetTelbezoDownstreamRateLimitingResponse"/> message.
        /// </summary>
        
        public GetTelbezoDownstreamRateLimitingResponse ToGetResponse()
        {
            // The Get response carries the same port and rate fields, so a Set request maps onto
            // it field for field, which gives the state the port is expected to report afterwards.
            var newObject = new GetTelbezoDownstreamRateLimitingResponse();
            newObject.TargetPort = TargetPort.Clone();
            newObject.Enabled = Enabled;
            newObject.Cir = Cir.Clone();
            newObject.Pir = Pir.Clone();
            return newObject;
        }
      #endregion
    }
}
