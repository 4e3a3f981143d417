/*
 * Builds and sends the get request for message 272, which carries only the target port held in its
 * base class. Sending goes through the OLT communication object, with a fresh response to fill.
 * The result wrapper checks that the reply names the same port as the request. The Send variants
 * throw on errors, while the TrySend variants return the result for the caller to inspect.
 */
using System;
using System.IO;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.OltCommunication;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    public class GetTelbezoOnuPortVlanRequest : GetTelbezoOnuPortVlanRequestBase, IMessageRequest, ICloneable, IEquatable<GetTelbezoOnuPortVlanRequest>
    {
        public GetTelbezoOnuPortVlanRequest() : base() { }
        public GetTelbezoOnuPortVlanRequest(TelbezoOnuPortLabel targetPort) : this()
        {
            TargetPort = targetPort;
        }
        
        UInt16 IMessagePart.MessageID
        { get { return 272; } }
        
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            /// <summary>
            /// On a successful exchange the reply must echo the requested TargetPort. A mismatch
            /// throws IDFieldMismatchException with both values in the message, so a reply for
            /// another port is not returned as a result.
            /// </summary>
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
            {
                if (IsSuccess && !Request.TargetPort.Equals(Response.TargetPort))
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! TargetPort value was {0}, is now {1}", Request.TargetPort, Response.TargetPort));
            }
            public new GetTelbezoOnuPortVlanRequest Request
            { get { return (GetTelbezoOnuPortVlanRequest)base.Request; } }
            public new GetTelbezoOnuPortVlanResponse Response
            { get { return (GetTelbezoOnuPortVlanResponse)base.Response; } }
        }
        /// <summary>
        /// Each overload passes a new empty response object for the reply to fill; the timeout
        /// overloads differ only in how the wait is given.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetTelbezoOnuPortVlanResponse()));
        }
        /// <summary>
        /// Same as TrySend, then ThrowErrorExceptions turns a failed result into an exception
        /// before returning.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetTelbezoOnuPortVlanResponse(), timeout));
        }
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetTelbezoOnuPortVlanResponse(), timeoutMs));
        }
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        public bool Equals(GetTelbezoOnuPortVlanRequest other)
        {
            if (ReferenceEquals(other, null))
                return false;
            return base.Equals(other);
        }

        /// <summary>
        /// No fields beyond the base, so packing, unpacking and length all come from the base
        /// class.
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
            int L = base.GetByteLength();
            return L;
        }

        public GetTelbezoOnuPortVlanRequest Clone()
        {
            GetTelbezoOnuPortVlanRequest other = new GetTelbezoOnuPortVlanRequest();
            other.TargetPort = TargetPort.Clone();
            return other;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        
        /// <summary>
        /// Produces a set response holding a clone of this port, with the configuration left as the
        /// new object sets it. The descriptor's request converter uses this method.
        /// </summary>
        public SetTelbezoOnuPortVlanResponse ToSetResponse()
        {
            SetTelbezoOnuPortVlanResponse other = new SetTelbezoOnuPortVlanResponse();
            other.TargetPort = TargetPort.Clone();
            return other;
        }
    }
}
