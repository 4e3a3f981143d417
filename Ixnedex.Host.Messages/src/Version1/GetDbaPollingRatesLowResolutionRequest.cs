/*
 * Defines the low-resolution DBA polling-rate query, a request that carries no payload and is sent
 * under message ID 0x006f. The base class holds the empty wire format and the equality check. The
 * derived class adds the message ID and the Send and TrySend family, which pairs the request with
 * a new response object. It also adds a typed SendResult wrapper, cloning, and conversion into an
 * empty Set response.
 */
using System;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    public class GetDbaPollingRatesLowResolutionRequestBase : PackableNotifyBase,
        IEquatable<GetDbaPollingRatesLowResolutionRequestBase>
    {
        public GetDbaPollingRatesLowResolutionRequestBase()
        {
        }

        #region Object Equality
        /// <summary>
        /// There are no fields to compare, so any non-null instance equals any other.
        /// </summary>
        public bool Equals(GetDbaPollingRatesLowResolutionRequestBase other)
        {
            // If parameter is null, return false. 
            if (Object.ReferenceEquals(other, null))
                return false;

            return true;
        }
        #endregion Object Equality

        #region IBinaryPackable Members

        /// <summary>
        /// There is no payload: packing writes nothing and unpacking reads nothing, which matches a
        /// byte length of 0.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
        }

        public override void Unpack(BinaryReader reader)
        {
        }
        #endregion IBinaryPackable Members

        public virtual int GetByteLength()
        {
            int length = 0;
            return length;
        }
    }

    public class GetDbaPollingRatesLowResolutionRequest : GetDbaPollingRatesLowResolutionRequestBase,
        IMessageRequest,
        ICloneable,
        IEquatable<GetDbaPollingRatesLowResolutionRequest>
    {
        #region IMessagePart Members
        ushort IMessagePart.MessageID
        {
            get { return 0x006f; }
        }

        #endregion IMessagePart Members

        #region IRequest Members

        /// <summary>
        /// Wraps the framework's result so callers get Request and Response already cast to this
        /// message's types; the casts assume the result came from this class's TrySend.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }
            public new GetDbaPollingRatesLowResolutionRequest Request
            {
                get { return (GetDbaPollingRatesLowResolutionRequest)base.Request; }
            }

            public new GetDbaPollingRatesLowResolutionResponse Response
            {
                get { return (GetDbaPollingRatesLowResolutionResponse)base.Response; }
            }
        }

        #region Call OltCommunication Extensions
        /// <summary>
        /// Hands olt.Send this request together with a new, empty response object, and returns the
        /// result as it is, so the caller has to check IsSuccess.
        /// </summary>
        public GetDbaPollingRatesLowResolutionRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            return new GetDbaPollingRatesLowResolutionRequest.SendResult(olt.Send(this, new GetDbaPollingRatesLowResolutionResponse()));
        }

        /// <summary>
        /// Send is TrySend followed by ThrowErrorExceptions on the result, so error states are
        /// raised rather than returned.
        /// </summary>
        public GetDbaPollingRatesLowResolutionRequest.SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            GetDbaPollingRatesLowResolutionRequest.SendResult res = this.TrySend(olt);
            res.ThrowErrorExceptions();
            return res;
        }

        /// <summary>
        /// Same as the parameterless overload, but passes a TimeSpan timeout through to olt.Send.
        /// </summary>
        public GetDbaPollingRatesLowResolutionRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new GetDbaPollingRatesLowResolutionRequest.SendResult(olt.Send(this, new GetDbaPollingRatesLowResolutionResponse(), timeout));
        }

        public GetDbaPollingRatesLowResolutionRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            GetDbaPollingRatesLowResolutionRequest.SendResult res = this.TrySend(olt, timeout);
            res.ThrowErrorExceptions();
            return res;
        }

        /// <summary>
        /// Takes the timeout in milliseconds instead of a TimeSpan; otherwise identical.
        /// </summary>
        public GetDbaPollingRatesLowResolutionRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new GetDbaPollingRatesLowResolutionRequest.SendResult(olt.Send(this, new GetDbaPollingRatesLowResolutionResponse(), timeoutMs));
        }

        public GetDbaPollingRatesLowResolutionRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            GetDbaPollingRatesLowResolutionRequest.SendResult res = this.TrySend(olt, timeoutMs);
            res.ThrowErrorExceptions();
            return res;
        }
        #endregion Call OltCommunication Extensions

        #endregion IRequest Members

        #region Object Equality
        /// <summary>
        /// Adds nothing beyond the base comparison, because the derived class has no fields of its
        /// own.
        /// </summary>
        public bool Equals(GetDbaPollingRatesLowResolutionRequest other)
        {
            // If parameter is null, return false. 
            if (Object.ReferenceEquals(other, null))
                return false;

            return base.Equals(other);
        }
        #endregion Object Equality

        #region IBinaryPackable Members

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion IBinaryPackable Members

        /// <summary>
        /// Stays 0, since neither class adds any bytes.
        /// </summary>
        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }

        #region ICloneable Members
        /// <summary>
        /// A clone is just a new instance, because there is no state to copy.
        /// </summary>
        public GetDbaPollingRatesLowResolutionRequest Clone()
        {
            GetDbaPollingRatesLowResolutionRequest clone = new GetDbaPollingRatesLowResolutionRequest();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion ICloneable Members

        #region Message Conversion
        /// <summary>
        /// Returns an empty Set response; nothing is copied because the request holds no data. The
        /// descriptor's request converter calls this.
        /// </summary>
        public SetDbaPollingRatesLowResolutionResponse ToSetResponse()
        {
            SetDbaPollingRatesLowResolutionResponse res = new SetDbaPollingRatesLowResolutionResponse();
            return res;
        }
        #endregion Message Conversion
    }
}
