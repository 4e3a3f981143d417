using System;
using System.Linq;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Utilities;

using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Wrapper class for the SetTelbezoOnuFecMode Request message.
    /// </summary>
    /// <remarks>
    /// Use an instance of this class to send a SetTelbezoOnuFecMode request to the Oam engine.
    /// </remarks>
    public class SetTelbezoOnuFecModeRequest
        : SetTelbezoOnuFecModeRequestBase,
            IMessageRequest,
            IEquatable<SetTelbezoOnuFecModeRequest>
    {
        /// <summary>
        /// Default constructor for the SetTelbezoOnuFecModeRequest class.
        /// </summary>
        public SetTelbezoOnuFecModeRequest()
            :base() { }

        /// <summary>
        /// Sets the fields through the inherited setters, so a null targetOnu throws
        /// ArgumentNullException.
        /// </summary>
        public SetTelbezoOnuFecModeRequest(
                MacAddress targetOnu,
                TelbezoOnuFecModeType mode
            )
            : this()
        {
            this.TargetOnu = targetOnu;
            this.Mode = mode;
        }

        /// <summary>
        /// The MessageID to indicate that this instance is a SetTelbezoOnuFecModeRequest message.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return (UInt16)(0x122); } }

        #region Send methods
        /// <summary>
        /// Try to send this request over an OLT, and wrap the result in a  wrapper class for extra information.
        /// </summary>
        /// <param name="olt">The olt to send the request to</param>
        /// <returns>The wrapper class encapsulating the result and extra information</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // The reply object passed in is a SetTelbezoOnuFecModeResponse, whose payload carries the
            // echoed TargetOnu.
            return new SendResult(olt.Send(this, new SetTelbezoOnuFecModeResponse()));
        }

        /// <summary>
        /// Send this message over an OLT, and use the Exceptions array of the wrapper class if it was not a success.
        /// </summary>
        /// <param name="olt">The olt to send the request to</param>
        /// <returns>The wrapper class encapsulating the result and extra information, allowing access to Response fields</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // Send is TrySend followed by ThrowErrorExceptions, so failures raise an exception.
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Try to send this request over an OLT with a timeout, and wrap the result in a wrapper class for extra information.
        /// </summary>
        /// <param name="olt">The olt to send the request to</param>
        /// <param name="timeout">The timeout for this request</param>
        /// <returns>The wrapper class encapsulating the result and extra information</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            // Same as the untimed overload, but the timeout is handed to the OLT send call.
            return new SendResult(olt.Send(this, new SetTelbezoOnuFecModeResponse(), timeout));
        }

        /// <summary>
        /// Send this message over an OLT with a timeout, and use the Exceptions array of the wrapper class if it was not a success.
        /// </summary>
        /// <param name="olt">The olt to send the request to</param>
        /// <param name="timeout">The timeout for this request</param>
        /// <returns>The wrapper class encapsulating the result and extra information, allowing access to Response fields</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Try to send this request over an OLT with a timeout in miliseconds, and wrap the result in a wrapper class for extra information.
        /// </summary>
        /// <param name="olt">The olt to send the request to</param>
        /// <param name="timeoutMs">The timeout for this request in miliseconds</param>
        /// <returns>The wrapper class encapsulating the result and extra information</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            // Same as the untimed overload, but the timeout is given in milliseconds.
            return new SendResult(olt.Send(this, new SetTelbezoOnuFecModeResponse(), timeoutMs));
        }

        /// <summary>
        /// Send this message over an OLT with a timeout in miliseconds, and use the Exceptions array of the wrapper class if it was not a success.
        /// </summary>
        /// <param name="olt">The olt to send the request to</param>
        /// <param name="timeoutMs">The timeout for this request in miliseconds</param>
        /// <returns>The wrapper class encapsulating the result and extra information, allowing access to Response fields</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, Int32 timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// The result of sending a request with a wrapper class for extra information
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse 
        {
            /// <summary>
            /// Constructor of the SendResult class
            /// </summary>
            /// <param name="result">The result of sending the request</param>
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // The MAC address echoed in the reply must match the one requested. Otherwise the
                // construction of the result throws, so a reply for another ONU is never accepted.
                // The check runs only on success, because a failed exchange may have no valid
                // response.
                if (base.IsSuccess && !this.Request.TargetOnu.Equals(this.Response.TargetOnu))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetOnu value was {0}, is now {1}", this.Request.TargetOnu, this.Response.TargetOnu));
                }
            }

            /// <summary>
            /// The MessageRequest instance that was sent
            /// </summary>
            public new SetTelbezoOnuFecModeRequest Request { get { return (SetTelbezoOnuFecModeRequest)base.Request; } }

            /// <summary>
            /// The MessageResponse instance that was received
            /// </summary>
            public new SetTelbezoOnuFecModeResponse Response { get { return (SetTelbezoOnuFecModeResponse)base.Response; } }
        }
        #endregion

        /// <summary>
        /// Returns true if this instance of SetTelbezoOnuFecModeRequest and another SetTelbezoOnuFecModeRequest object instance have the same value.
        /// </summary>
        /// <param name="other">A SetTelbezoOnuFecModeRequest object to compare to this instance.</param>
        /// <returns>true if other has the same value as this instance, false otherwise.</returns>
        public new bool Equals(SetTelbezoOnuFecModeRequest other)
        {
            // The request adds no fields, so equality is the base comparison.
            if ((object)other == null) { return false; }
            return base.Equals(other);
        }

        /// <summary>
        /// Packs this instance into a byte array using a BinaryWriter to perform the low-level operations
        /// </summary>
        /// <param name="writer">A BinaryWriter instance that will be used to pack this instance into a byte array</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks this instance from a byte array using a BinaryReader to perform the low-level operatoins
        /// </summary>
        /// <remarks>
        /// This updates the prooperty values for this instance of the class according to the binary data in the
        /// byte array that is going to be unpacked. After unpacking, consumers of SetTelbezoOnuFecModeRequest instances are
        /// expected to know what they want to access and will want to access the appropriate property value.
        /// As always, bounds checking is the responsibility of the programmer.
        /// </remarks>
        /// <param name="reader">A BinaryReader that will be used to unpack this instance from a byte array</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Calculates the number of bytes that this instance will use when it is in packed data form.
        /// </summary>
        public override Int32 GetByteLength()
        {
            int byteCount = base.GetByteLength();
            return byteCount;
        }

        /// <summary>
        /// Creates a new SetTelbezoOnuFecModeRequest object instance that contains the same value as this instance.
        /// </summary>
        /// <returns>A new SetTelbezoOnuFecModeRequest object instance with the same value as this instance.</returns>
        public new SetTelbezoOnuFecModeRequest Clone()
        {
            // TargetOnu is cloned so the copy does not share the MAC address object.
            var result = new SetTelbezoOnuFecModeRequest();
            result.TargetOnu = this.TargetOnu.Clone();
            result.Mode = this.Mode;
            return result;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    
        /// <summary>
        /// Converts this SetTelbezoOnuFecModeRequest request instance into a response instance using the same underlying data
        /// </summary>
        public GetTelbezoOnuFecModeResponse ToGetResponse()
        {
            // Carries the same MAC address and mode into a Get response, with its own copy of the
            // address.
            GetTelbezoOnuFecModeResponse response = new GetTelbezoOnuFecModeResponse();
            response.TargetOnu = this.TargetOnu.Clone();
            response.Mode = this.Mode;
            return response;
        }
    }
}
