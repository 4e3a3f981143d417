/*
 * Sets downstream rate limiting on a TELBEZO ONU port: an enabled flag plus CIR and PIR values
 * held as UInt24. Because it inherits from the Get response base, it carries exactly the fields a
 * Get response reports and packs them with the base's layout. The TrySend and Send overloads pass
 * the request with a fresh Set response to the OLT connection. SendResult then checks that a
 * successful response names the same TargetPort, and Send also raises any errors held in the
 * result. ToGetResponse lets the descriptor turn this request into the matching Get response.
 */
using System;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// The Set TELBEZO Downstream Rate Limiting Request allocates Set the downstream rate of the TELBEZO ONU port.
    /// </summary> 
    public class SetTelbezoDownstreamRateLimitingRequest : GetTelbezoDownstreamRateLimitingResponseBase, IMessageRequest, IEquatable<SetTelbezoDownstreamRateLimitingRequest>
    {
        /// <summary>
        /// Leaves every field at its base class default; Clone starts from this and then copies the
        /// values in.
        /// </summary>
        public SetTelbezoDownstreamRateLimitingRequest()
        {

        }

        /// <summary>
        /// Assigns the four payload values as passed. HasCir and HasPir, which Clone copies
        /// separately, are not assigned here directly.
        /// </summary>
        public SetTelbezoDownstreamRateLimitingRequest(TelbezoOnuPortLabelBase targetPort, bool enabled, UInt24 cir, UInt24 pir)
            : this()
        {
            TargetPort = targetPort;
            Enabled = enabled;
            Cir = cir;
            Pir = pir;
        }


        #region IMessagePart members
        /// <summary>
        /// Returns the same ID the descriptor registers; it is implemented explicitly, so it is
        /// visible only through IMessagePart.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x010D; } }
        #endregion


        #region SendMethods
        /// <summary>
        /// Does not call ThrowErrorExceptions, but constructing SendResult can still throw
        /// IDFieldMismatchException when a successful response names a different TargetPort.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetTelbezoDownstreamRateLimitingResponse()));
        }

        /// <summary>
        /// A result returned from here has passed both the TargetPort check and
        /// ThrowErrorExceptions.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// The TimeSpan is passed unchanged to the OLT send call.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetTelbezoDownstreamRateLimitingResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        /// The timeout is an int count of milliseconds, passed unchanged to the OLT send call.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetTelbezoDownstreamRateLimitingResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion


        #region Equality
        /// <summary>
        /// A null argument yields false; any other instance is compared by the base class's Equals.
        /// </summary>
        public bool Equals(SetTelbezoDownstreamRateLimitingRequest other)
        {
            if (other == null) return false;
            
            return base.Equals(other);
        }
        #endregion
        

        #region IBytePackable members
        /// <summary>Packs this message instance into the BinaryWriter in network byte order.</summary>
        public override void Pack(BinaryWriter writer)
        {
            // No fields are added here, so the packed bytes are exactly the base class's.
            base.Pack(writer);
        }

        /// <summary>Unpacks a message from the BinaryReader, assuming it is in network byte order.</summary>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>Returns the maximum number of bytes that a message instance will need to be packed into.</summary>
        public override int GetByteLength()
        { 
            // No extra bytes are added, so the base length is returned unchanged.
            int size = base.GetByteLength();
            return size;
        }


        /// <summary>
        /// TargetPort is cloned and cast back to TelbezoOnuPortLabelBase to fit the property type.
        /// Cir and Pir go through UInt24.Clone, and HasCir and HasPir are copied so the copy keeps
        /// the same presence flags. A null TargetPort throws NullReferenceException.
        /// </summary>
        public SetTelbezoDownstreamRateLimitingRequest Clone()
        {
            var clone = new SetTelbezoDownstreamRateLimitingRequest();
            clone.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            clone.Enabled = Enabled;
            clone.Cir = Cir.Clone();
            clone.HasCir = HasCir;
            clone.Pir = Pir.Clone();
            clone.HasPir = HasPir;
           

            return clone; 
        }
        object System.ICloneable.Clone() { return Clone(); }
        #endregion


        #region Convert To Response
        /// <summary>
        /// Assigns only TargetPort, Enabled, Cir and Pir to the new Get response, cloning the port
        /// label and both rates rather than sharing them.
        /// </summary>
        public GetTelbezoDownstreamRateLimitingResponse ToGetResponse()
        {
            var rsp = new GetTelbezoDownstreamRateLimitingResponse();
            
            rsp.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            rsp.Enabled = Enabled;
            rsp.Cir = Cir.Clone();
            rsp.Pir = Pir.Clone();

            return rsp;
        }
        #endregion
       

        #region SendResult
        /// <summary>
        /// A typesafe wrapper around a SendMessageResult, for this request.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Wraps the base result and compares the TargetPort of the request and the response
            /// only when the result reports success. Example: a request for one port answered by a
            /// response naming another port throws IDFieldMismatchException, and the message shows
            /// both labels. A failed result is returned without this comparison.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if (this.IsSuccess && !Request.TargetPort.Equals(Response.TargetPort))
                {
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! TargetPort value was {0}, is now {1}", Request.TargetPort, Response.TargetPort));
                }

            }

            /// <summary>The request object that information was sent to the OLT with.
            public new SetTelbezoDownstreamRateLimitingRequest Request { get { return (SetTelbezoDownstreamRateLimitingRequest)base.Request; } }

            /// <summary>The response from the OLT to this request.</summary>
            public new SetTelbezoDownstreamRateLimitingResponse Response { get { return (SetTelbezoDownstreamRateLimitingResponse)base.Response; } }
        }
        #endregion
    }
}
