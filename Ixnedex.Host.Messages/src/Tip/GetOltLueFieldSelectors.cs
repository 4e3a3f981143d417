/*
 * Defines the request side of message 459, which carries no payload: the base class packs and
 * unpacks nothing, reports a length of zero and treats any non-null instance as equal. The derived
 * request adds the message ID and send helpers. Each Send overload calls the matching TrySend,
 * which hands this request and a fresh GetOltLueFieldSelectorsResponse to OltCommunication.Send
 * and wraps the result. Send then runs ThrowErrorExceptions on that result before returning it.
 * SendResult narrows the framework's Request and Response to this message's concrete types.
 */
using OltCommunicationLib;
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetOltLueFieldSelectorsRequestBase : PackableNotifyBase, IEquatable<GetOltLueFieldSelectorsRequestBase>
    {
        public GetOltLueFieldSelectorsRequestBase()
        {
        }

        /// <summary>
        /// Any non-null other is equal, because there are no fields to compare.
        /// </summary>
        public bool Equals(GetOltLueFieldSelectorsRequestBase other)
        {
            if (other == null)
            {
                return false;
            }
            return true;
        }

        public override void Pack(BinaryWriter writer)
        {
        }

        public override void Unpack(BinaryReader reader)
        {
        }

        /// <summary>
        /// Zero because Pack writes nothing; derived classes start from this value and add their
        /// own sizes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int s = 0;
            return s;
        }
    }

    public class GetOltLueFieldSelectorsRequest: GetOltLueFieldSelectorsRequestBase, IMessageRequest, IEquatable<GetOltLueFieldSelectorsRequest>
    {
        public GetOltLueFieldSelectorsRequest()
        {
        }
        
        /// <summary>
        /// Explicit implementation, so 459 is reachable only through IMessagePart; the descriptor
        /// registers the same number.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 459; }
        }

        /// <summary>
        /// The new response object passed here is the one the reply is read into, which the
        /// SendResult.Response cast relies on.
        /// </summary>
        public GetOltLueFieldSelectorsRequest.SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetOltLueFieldSelectorsResponse()));
        }
        /// <summary>
        /// Returns the same result TrySend produced, but only after ThrowErrorExceptions has run on
        /// it.
        /// </summary>
        public GetOltLueFieldSelectorsRequest.SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Same as the first TrySend, with the timeout given as a TimeSpan.
        /// </summary>
        public GetOltLueFieldSelectorsRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOltLueFieldSelectorsResponse(), timeout));
        }
        public GetOltLueFieldSelectorsRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Same again, with the timeout given in milliseconds.
        /// </summary>
        public GetOltLueFieldSelectorsRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOltLueFieldSelectorsResponse(), timeoutMs));
        }
        public GetOltLueFieldSelectorsRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        public bool Equals(GetOltLueFieldSelectorsRequest other)
        {
            if (other == null)
            {
                return false;
            }
            return base.Equals(other);
        }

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
            int s = base.GetByteLength();
            return s;
        }

        /// <summary>
        /// With no state to copy, a new instance is the whole clone; `new` hides the inherited
        /// Clone.
        /// </summary>
        public new GetOltLueFieldSelectorsRequest Clone()
        {
            GetOltLueFieldSelectorsRequest clone = new GetOltLueFieldSelectorsRequest();
            return clone;
        }

        /// <summary>
        /// Routes ICloneable to the typed Clone, so both paths return the same kind of object.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Nothing is copied from this request, which has no fields; the target is returned exactly
        /// as constructed.
        /// </summary>
        public SetOltLueFieldSelectorsResponse ToSetResponse()
        {
            SetOltLueFieldSelectorsResponse target = new SetOltLueFieldSelectorsResponse();
            return target;
        }

        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Internal, so only code in this assembly, such as the TrySend methods, wraps a
            /// framework result in this type.
            /// </summary>
            internal SendResult(SendMessageResponse result) :
                base(result)
            {
            }

            public new GetOltLueFieldSelectorsRequest Request
            {
                // The cast holds because TrySend always passes `this` as the request.
                get { return (GetOltLueFieldSelectorsRequest)base.Request; }
            }

            public new GetOltLueFieldSelectorsResponse Response
            {
                get { return (GetOltLueFieldSelectorsResponse)base.Response; }
            }
        }
    }
}
