/*
 * Sets the administrative state of a PON port, addressed by a target ONU MAC address and a PON
 * number, and sends it to the OLT. The class inherits its fields and byte layout from the Get
 * response base, so a Set request carries the same payload a Get response reports; Pack, Unpack
 * and GetByteLength only defer to that base. Each TrySend overload hands the request and a fresh
 * Set response to the OLT connection and wraps the outcome in SendResult, which checks that a
 * successful response echoes the same TargetOnu. Each Send overload does the same and then raises
 * any error the result holds.
 */
using System;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// The Telbezo Set Active PON Interface Administration Request allocates Set the administrative state of an OLT PON port.
    /// </summary> 
    public class SetTelbezo21ActivePonInterfaceAdministrationRequest : GetTelbezo21ActivePonInterfaceAdministrationResponseBase, IMessageRequest, IEquatable<SetTelbezo21ActivePonInterfaceAdministrationRequest>
    {
        /// <summary>
        /// Leaves every field at its base class default; Clone starts from this and then copies the
        /// values in.
        /// </summary>
        public SetTelbezo21ActivePonInterfaceAdministrationRequest()
        {

        }

        /// <summary>
        /// Stores both payload values as passed; targetOnu is assigned directly, without the
        /// MacAddress.Clone used by Clone and ToGetResponse.
        /// </summary>
        public SetTelbezo21ActivePonInterfaceAdministrationRequest(MacAddress targetOnu, byte ponNumber)
            : this()
        {
            TargetOnu = targetOnu;
            PonNumber = ponNumber;
        }


        #region IMessagePart members
        /// <summary>
        /// Implemented explicitly, so the ID can only be read through an IMessagePart reference,
        /// not through this class.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x0259; } }
        #endregion


        #region SendMethods
        /// <summary>
        /// Does not call ThrowErrorExceptions, but constructing SendResult can still throw
        /// IDFieldMismatchException when a successful response names a different TargetOnu.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetTelbezo21ActivePonInterfaceAdministrationResponse()));
        }

        /// <summary>
        /// A result returned from here has already passed ThrowErrorExceptions as well as the
        /// TargetOnu check in SendResult.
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
            return new SendResult(olt.Send(this, new SetTelbezo21ActivePonInterfaceAdministrationResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        /// The timeout is given as an int count of milliseconds and passed unchanged to the OLT
        /// send call.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetTelbezo21ActivePonInterfaceAdministrationResponse(), timeoutMs));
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
        public bool Equals(SetTelbezo21ActivePonInterfaceAdministrationRequest other)
        {
            if (other == null) return false;
            
            return base.Equals(other);
        }
        #endregion
        

        #region IBytePackable members
        /// <summary>Packs this message instance into the BinaryWriter in network byte order.</summary>
        public override void Pack(BinaryWriter writer)
        {
            // The class adds no fields of its own, so its wire form is exactly the base class's.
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
            // No bytes are added on top of the base, so the base length is returned unchanged.
            int size = base.GetByteLength();
            return size;
        }


        /// <summary>
        /// Builds a new instance and copies both fields, with TargetOnu going through
        /// MacAddress.Clone instead of sharing the reference; a null TargetOnu throws
        /// NullReferenceException here.
        /// </summary>
        public SetTelbezo21ActivePonInterfaceAdministrationRequest Clone()
        {
            var clone = new SetTelbezo21ActivePonInterfaceAdministrationRequest();
            clone.TargetOnu = TargetOnu.Clone();
            clone.PonNumber = PonNumber;
           

            return clone; 
        }
        /// <summary>
        /// Lets callers holding an ICloneable get the same typed copy.
        /// </summary>
        object System.ICloneable.Clone() { return Clone(); }
        #endregion


        #region Convert To Response
        /// <summary>
        /// Produces the Get response that reports the values this Set request writes. Like Clone,
        /// it needs a non-null TargetOnu.
        /// </summary>
        public GetTelbezo21ActivePonInterfaceAdministrationResponse ToGetResponse()
        {
            var rsp = new GetTelbezo21ActivePonInterfaceAdministrationResponse();
            
            rsp.TargetOnu = TargetOnu.Clone();
            rsp.PonNumber = PonNumber;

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
            /// Wraps the base result and compares the request's TargetOnu with the response's only
            /// when the result reports success. Example: a request for one ONU MAC answered by a
            /// response naming another MAC throws IDFieldMismatchException, and the message shows
            /// both values. A failed result skips the comparison, so its Response is not read here.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if (this.IsSuccess && !Request.TargetOnu.Equals(Response.TargetOnu))
                {
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! TargetOnu value was {0}, is now {1}", Request.TargetOnu, Response.TargetOnu));
                }

            }

            /// <summary>The request object that information was sent to the OLT with.
            public new SetTelbezo21ActivePonInterfaceAdministrationRequest Request { get { return (SetTelbezo21ActivePonInterfaceAdministrationRequest)base.Request; } }

            /// <summary>The response from the OLT to this request.</summary>
            public new SetTelbezo21ActivePonInterfaceAdministrationResponse Response { get { return (SetTelbezo21ActivePonInterfaceAdministrationResponse)base.Response; } }
        }
        #endregion
    }
}
