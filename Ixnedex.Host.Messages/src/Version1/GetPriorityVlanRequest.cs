/*
 * Builds and sends the request that asks for one link's priority VLAN settings; Link is the only
 * field it adds. Message ID 125 pairs it with GetPriorityVlanResponse. Each TrySend overload hands
 * this request and a new, empty response to OltCommunication.Send and wraps the outcome in
 * SendResult, which checks that a successful reply names the same link. Each Send overload runs
 * the matching TrySend and then raises any errors in the result as exceptions.
 */
using System;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;
using System.IO;

namespace Ixnedex.Host.Messages.Version1
{
    public class GetPriorityVlanRequest
        : GetPriorityVlanRequestBase, IMessageRequest, ICloneable, IEquatable<GetPriorityVlanRequest>
    {
        #region Construction Methods

        public GetPriorityVlanRequest() { }

        public GetPriorityVlanRequest(LogLink link)
            : this()
        {
            this.Link = link;
        }

        #endregion Construction Methods

        #region IMessagePart Members

        /// <summary>
        /// Must equal the ID in GetPriorityVlanResponse and GetPriorityVlanDescriptor (125) so that
        /// requests and replies are paired.
        /// </summary>
        ushort IMessagePart.MessageID { get { return (ushort)125; } }

        #endregion

        #region Send Methods

        public SendResult TrySend(OltCommunication olt)
        {
            // Each call passes its own empty response object to olt.Send, so separate sends never
            // share one response instance.
            return new SendResult(olt.Send(this, new GetPriorityVlanResponse()));
        }

        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            // Unlike TrySend, errors in the result become exceptions, so the result is returned
            // only when none was raised.
            result.ThrowErrorExceptions();
            return result; //returned for convenience
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetPriorityVlanResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result; //returned for convenience
        }

        /// <summary>
        /// Same as the TimeSpan overload, but the timeout is given in milliseconds, for example 500
        /// for half a second.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetPriorityVlanResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result; //returned for convenience
        }

        #endregion Send Methods

        #region Comparison Methods

        public Boolean Equals(GetPriorityVlanRequest other)
        {
            if (ReferenceEquals(other, null)) return false;
            // A null argument gives false; the field comparison is left to the base class.
            return base.Equals(other);
        }

        #endregion Comparison Methods

        #region Pack/Unpack Methods

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// This class adds no bytes, so the length is exactly the base length; a field added here
        /// must be added to Pack, Unpack and this sum together.
        /// </summary>
        public override Int32 GetByteLength()
        {
            Int32 length = 0;
            length += base.GetByteLength();
            return length;
        }

        #endregion Pack/Unpack Methods

        #region Clone Methods

        public GetPriorityVlanRequest Clone()
        {
            GetPriorityVlanRequest cl = new GetPriorityVlanRequest();
            // Link is cloned so the copy and the original do not share one LogLink; Link is the
            // only field copied.
            cl.Link = this.Link.Clone();
            return cl;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion Clone Methods

        public SetPriorityVlanResponse ToSetResponse()
        {
            // Used by the descriptor's converter to message ID 126; only the link identity is
            // carried over, as a clone.
            SetPriorityVlanResponse response = new SetPriorityVlanResponse();
            response.Link = this.Link.Clone();
            return response;
        }

        #region SendResult Class

        public new class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // A successful reply for a different link makes the constructor throw
                // IDFieldMismatchException, so TrySend throws instead of returning such a result;
                // failed sends skip the check.
                if (this.IsSuccess && !this.Request.Link.Equals(this.Response.Link))
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! Link value was {0}, is now {1}", this.Request.Link, this.Response.Link));
            }

            /// <summary>
            /// The casts hold because every TrySend builds this result from this request and a
            /// GetPriorityVlanResponse.
            /// </summary>
            public new GetPriorityVlanRequest Request { get { return (GetPriorityVlanRequest)base.Request; } }
            public new GetPriorityVlanResponse Response { get { return (GetPriorityVlanResponse)base.Response; } }
        }

        #endregion SendResult Class
    }
}
