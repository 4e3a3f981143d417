using System;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    ///<summary>TIP Message 0x0133</summary>
    public partial class SetTelbezoPortMulticastStrippingRequest : 
        GetTelbezoPortMulticastStrippingResponseBase,
		IMessageRequest,
        ICloneable,
        IEquatable<SetTelbezoPortMulticastStrippingRequest>
    {
        /// <summary>Default constructor</summary>
        public SetTelbezoPortMulticastStrippingRequest()
        {
        }
		
		
		/// <summary>All-fields constructor</summary>
        public SetTelbezoPortMulticastStrippingRequest(
            TelbezoOnuPortLabelBase targetPort,
            byte reserved,
            TelbezoOnuMulticastStripInfo vlanStrippingConfig
            ) : this()
        {
            // These assignments run after the default constructor; the properties come from the
            // base class, so any change notification or null check is whatever that base defines.
            TargetPort = targetPort;
            Reserved = reserved;
            VlanStrippingConfig = vlanStrippingConfig;
        }
		

        #region IMessage implementation
        /// <summary>
        /// Request and response share message ID 0x0133; the pairing with the response type, not
        /// the ID, tells them apart when sending.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return (UInt16)(0x0133); } }
		
        /// <summary>
        /// Sends this message in the synchronized way.
        /// </summary>
        /// <param name="olt">The communication library instance</param>
        /// <returns>Sending result container object</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is passed so the library has a concrete type to unpack the
            // reply into; TrySend does not throw on an error code, it leaves that to the caller.
            return new SendResult(olt.Send(this ,new SetTelbezoPortMulticastStrippingResponse()));
        }
		
		
		/// <summary>
        /// Sends this message in the synchronized way.
        /// </summary>
        /// <param name="olt">The communication library instance</param>
        /// <exception cref="OltErrorCodeException">Error code returned from OLT</exception>
        /// <exception cref="MessageParseException">Error occured while parsing the received message or OLT returned a bad (unresolvable) message ID</exception>
        /// <exception cref="OltTimeoutException">Response timeout</exception>
        /// <exception cref="OltCommunicationErrorException">OLT port and/or library instance are not connected to the OLT</exception>
        /// <returns>Sending result container object</returns>
        public SendResult Send(OltCommunication olt)
        {
            // Send is TrySend followed by ThrowErrorExceptions, so any failure recorded in the
            // result surfaces as an exception here.
            SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
		
		
		/// <summary>
        /// Sends this message in the synchronized way.
        /// </summary>
        /// <param name="olt">The communication library instance</param>
        /// <param name="timeout">The timeout of sending</param>
        /// <exception cref="OltErrorCodeException">Error code returned from OLT</exception>
        /// <exception cref="MessageParseException">Error occured while parsing the received message or OLT returned a bad (unresolvable) message ID</exception>
        /// <exception cref="OltTimeoutException">Response timeout</exception>
        /// <exception cref="OltCommunicationErrorException">OLT port and/or library instance are not connected to the OLT</exception>
        /// <returns>Sending result container object</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // Same as the untimed overload, but the reply wait is bounded by the given TimeSpan.
            return new SendResult(olt.Send(this ,new SetTelbezoPortMulticastStrippingResponse(), timeout));
        }
		
		
		/// <summary>
        /// Sends this message in the synchronized way.
        /// </summary>
        /// <param name="olt">The communication library instance</param>
        /// <param name="timeout">The timeout of sending</param>
        /// <exception cref="OltErrorCodeException">Error code returned from OLT</exception>
        /// <exception cref="MessageParseException">Error occured while parsing the received message or OLT returned a bad (unresolvable) message ID</exception>
        /// <exception cref="OltTimeoutException">Response timeout</exception>
        /// <exception cref="OltCommunicationErrorException">OLT port and/or library instance are not connected to the OLT</exception>
        /// <returns>Sending result container object</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
		
		
		/// <summary>
        /// Sends this message in the synchronized way.
        /// </summary>
        /// <param name="olt">The communication library instance</param>
        /// <param name="timeoutMs">The timeout of sending (in millisecond)</param>
        /// <exception cref="OltErrorCodeException">Error code returned from OLT</exception>
        /// <exception cref="MessageParseException">Error occured while parsing the received message or OLT returned a bad (unresolvable) message ID</exception>
        /// <exception cref="OltTimeoutException">Response timeout</exception>
        /// <exception cref="OltCommunicationErrorException">OLT port and/or library instance are not connected to the OLT</exception>
        /// <returns>Sending result container object</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // Timeout given in milliseconds; otherwise identical to the TimeSpan overload.
            return new SendResult(olt.Send(this ,new SetTelbezoPortMulticastStrippingResponse(), timeoutMs));
        }
		
		
		/// <summary>
        /// Sends this message in the synchronized way.
        /// </summary>
        /// <param name="olt">The communication library instance</param>
        /// <param name="timeoutMs">The timeout of sending (in millisecond)</param>
        /// <exception cref="OltErrorCodeException">Error code returned from OLT</exception>
        /// <exception cref="MessageParseException">Error occured while parsing the received message or OLT returned a bad (unresolvable) message ID</exception>
        /// <exception cref="OltTimeoutException">Response timeout</exception>
        /// <exception cref="OltCommunicationErrorException">OLT port and/or library instance are not connected to the OLT</exception>
        /// <returns>Sending result container object</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
		
		
		
        /// <summary>
        /// Sending result container object for mapping the TIP response message
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // Only checked on success, because a failed send may carry no usable response. The
                // reply must echo the same TargetPort, otherwise it belongs to another port and
                // the constructor throws rather than return a mismatched pair.
                if (this.IsSuccess && !this.Request.TargetPort.Equals(this.Response.TargetPort))
                {
                    // Thrown from the constructor, so TrySend can still throw even though it does
                    // not call ThrowErrorExceptions.
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetPort value was {0}, is now {1}", Request.TargetPort, Response.TargetPort));
                }
            }
            
            /// <summary>The mapped request</summary>
            public SetTelbezoPortMulticastStrippingRequest Request { get { return (SetTelbezoPortMulticastStrippingRequest)base.Request; } }
            
	        /// <summary>The mapped response</summary>
            public SetTelbezoPortMulticastStrippingResponse Response { get { return (SetTelbezoPortMulticastStrippingResponse)base.Response; } }
        }

        #endregion

        #region ICloneable

        /// <summary>
        /// Creates a deep copy of this instance
        /// </summary>
        /// <returns>The clone instance</returns>
        public new SetTelbezoPortMulticastStrippingRequest Clone()
        {
            SetTelbezoPortMulticastStrippingRequest clone = new SetTelbezoPortMulticastStrippingRequest();
			
            // TargetPort and VlanStrippingConfig are cloned so that editing the copy never changes
            // this instance; a null in either throws here.
            clone.TargetPort = (TelbezoOnuPortLabelBase)this.TargetPort.Clone();
            // Reserved is a byte, so plain assignment already copies it.
            clone.Reserved = this.Reserved;
            clone.VlanStrippingConfig = (TelbezoOnuMulticastStripInfo)this.VlanStrippingConfig.Clone();
            
			return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        #region IEquatable<SetTelbezoPortMulticastStrippingRequest> implementation

        public bool Equals(SetTelbezoPortMulticastStrippingRequest other)
        {
            if (other == null) { return false; }
            
            // All fields live in the base class, so equality is exactly the base comparison; this
            // type adds nothing to compare.
            if (!base.Equals(other))
                return false; 
            
            return true;
        }

        #endregion

        #region IPackable implementation

        public override void Pack(System.IO.BinaryWriter writer)
        {
            // The wire layout is entirely the base layout, so a Set request packs byte for byte
            // like the matching Get response.
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion

        #region IHasByteLength

        /// <summary>
        /// Must stay in step with Pack; both defer to the base, so the length is the base length.
        /// </summary>
        public override int GetByteLength()
        {
            int length = 0;
			
            length += base.GetByteLength();
			
			return length;
        }
        #endregion

        #region IMessageRequest
		
        /// <summary>
        /// Builds the Get response that a successful set would be expected to report, with the same
        /// three fields deep-copied; the descriptor registers this as the converter to message
        /// 0x0132.
        /// </summary>
        public GetTelbezoPortMulticastStrippingResponse ToGetResponse()
        {
            GetTelbezoPortMulticastStrippingResponse clone = new GetTelbezoPortMulticastStrippingResponse();

            clone.TargetPort = (TelbezoOnuPortLabelBase)this.TargetPort.Clone();
            clone.Reserved = this.Reserved;
            clone.VlanStrippingConfig = (TelbezoOnuMulticastStripInfo)this.VlanStrippingConfig.Clone();
            
			return clone;
        }
		
		#endregion
		
    }
}
