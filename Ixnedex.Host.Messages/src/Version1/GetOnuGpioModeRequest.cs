/*
 * Defines message 91's request, taking its Onu field and its packing from
 * GetOnuGpioModeRequestBase. Send and TrySend pass it to OltCommunication along with a new
 * GetOnuGpioModeResponse to be filled, and wrap the outcome in SendResult. On success, SendResult
 * requires the response to echo the same Onu. ToSetResponse builds message 92's response from this
 * request, which the descriptor's converter relies on.
 */
namespace Ixnedex.Host.Messages.Version1
{
    using System;
    using System.IO;
    using System.ComponentModel;

    using Utilities;
    using OltCommunicationLib;
    using Ixnedex.Host.MessageFramework;

    [TypeConverter(typeof(ExpandableObjectConverter))]    public class GetOnuGpioModeRequest : GetOnuGpioModeRequestBase, IMessageRequest, IEquatable<GetOnuGpioModeRequest>
    {
        public GetOnuGpioModeRequest() : base() { }

        /// <summary>
        /// Chains to the default constructor before assigning Onu through the inherited property.
        /// </summary>
        public GetOnuGpioModeRequest(MacAddress onu)
            : this()
        {
            this.Onu = onu;
        }

        /// <summary>
        /// Implemented explicitly, so the ID 91 is reachable only through IMessagePart.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 91; } }

        /// <summary>
        /// Reported errors stay in the result, but the SendResult constructor can still throw
        /// IDFieldMismatchException.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetOnuGpioModeResponse()));
        }

        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        /// Takes the timeout as a TimeSpan; the int overload below passes milliseconds instead.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOnuGpioModeResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOnuGpioModeResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The comparison runs only on success; for example, a request for one ONU answered
                // with another ONU's address throws with both values in the message.
                if (this.IsSuccess && !this.Request.Onu.Equals(this.Response.Onu))
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! Onu value was {0}, is now {1}", this.Request.Onu, this.Response.Onu));
            }

            /// <summary>
            /// The cast holds for results built by the TrySend overloads here, since each passes
            /// this request and a GetOnuGpioModeResponse.
            /// </summary>
            public new GetOnuGpioModeRequest Request { get { return (GetOnuGpioModeRequest)base.Request; } }

            public new GetOnuGpioModeResponse Response { get { return (GetOnuGpioModeResponse)base.Response; } }
        }
        
        /// <summary>
        /// After the null check, comparison is left to the base class's Equals.
        /// </summary>
        public bool Equals(GetOnuGpioModeRequest other)
        {
            if (other == null)
                return false;
            return base.Equals(other);
        }

        /// <summary>
        /// Adds nothing to the base packing, so the wire body is whatever GetOnuGpioModeRequestBase
        /// writes.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int rv = base.GetByteLength();
            return rv;
        }

        /// <summary>
        /// Onu is taken through MacAddress.Clone rather than by assigning the same reference.
        /// </summary>
        public GetOnuGpioModeRequest Clone()
        {
            GetOnuGpioModeRequest result = new GetOnuGpioModeRequest();
            result.Onu = this.Onu.Clone();
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        
        /// <summary>
        /// Copies only the Onu, as that is the only field this request holds.
        /// </summary>
        public SetOnuGpioModeResponse ToSetResponse()
        {
            SetOnuGpioModeResponse result = new SetOnuGpioModeResponse();
            result.Onu = this.Onu.Clone();
            return result;
        }
    }
}
