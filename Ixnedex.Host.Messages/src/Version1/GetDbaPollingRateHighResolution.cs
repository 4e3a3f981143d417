using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// This message will return the polling rate per utilization level for a given GPON Tcont.
    /// 
    /// Configuration of the poll rate allows a tradeoff to be made between bandwidth usage and response 
    /// time to upstream bursts. Longer poll rates use less upstream bandwidth but doesn't allow as 
    /// quick of a response to bursty traffic. The per-utilization level poll rates enable tuning the 
    /// bandwidth/response time tradeoff to maximize utilization of the GPON.
    /// 
    /// Note: Polling rate must be specified for each DBA utilization level and operates identically 
    /// for each Tcont type. Set DBA Polling Rate message is used to configure the DBA polling rate.
    /// 
    /// The polling rate per utilization level for a given GPON Tcont.
    /// 
    /// Response is identical in content to the Set DBA Polling Rate High Resolution request.
    /// </summary>
    public class GetDbaPollingRateHighResolutionRequestBase : PackableNotifyBase, IEquatable<GetDbaPollingRateHighResolutionRequestBase>
    {
        /// <summary>
        /// The get request carries no fields, so a default instance is a complete request.
        /// </summary>
        public GetDbaPollingRateHighResolutionRequestBase()
        {
        }

        #region Equals
        /// <summary>
        /// Two get requests are equal whenever the other is non-null, because there are no fields
        /// to compare.
        /// </summary>
        public bool Equals(GetDbaPollingRateHighResolutionRequestBase other)
        {
            if (other == null)
            {
                return false;                
            }
            return true;
        }
        #endregion

        #region IPackable
        /// <summary>
        /// Nothing is written: the request body is empty on the wire, matching the zero byte length
        /// below.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
        }

        public override void Unpack(BinaryReader reader)
        {
        }

        /// <summary>
        /// Always zero bytes; derived classes add their own fields on top of this size.
        /// </summary>
        public virtual int GetByteLength()
        {
            var size = 0;
            return size;
       }
        #endregion  
    }

    /// <summary>
    /// This message will return the polling rate per utilization level for a given GPON Tcont.
    /// 
    /// Configuration of the poll rate allows a tradeoff to be made between bandwidth usage and response 
    /// time to upstream bursts. Longer poll rates use less upstream bandwidth but doesn't allow as 
    /// quick of a response to bursty traffic. The per-utilization level poll rates enable tuning the 
    /// bandwidth/response time tradeoff to maximize utilization of the GPON.
    /// 
    /// Note: Polling rate must be specified for each DBA utilization level and operates identically 
    /// for each Tcont type. Set DBA Polling Rate message is used to configure the DBA polling rate.
    /// 
    /// The polling rate per utilization level for a given GPON Tcont.
    /// 
    /// Response is identical in content to the Set DBA Polling Rate High Resolution request.
    /// </summary>
    public class GetDbaPollingRateHighResolutionRequest : GetDbaPollingRateHighResolutionRequestBase,
        IMessageRequest, IEquatable<GetDbaPollingRateHighResolutionRequest>, ICloneable
    {
        public GetDbaPollingRateHighResolutionRequest() 
            : base()
        {}

        #region IMessagePart
        /// <summary>
        /// Explicit implementation so the ID is only visible through IMessagePart, and request and
        /// response share the same message ID.
        /// </summary>
        ushort IMessagePart.MessageID => (ushort) MessageID.GetDbaPollingRateHighResolution;

        /// <summary>
        /// Returns the outcome without throwing; a fresh response object is supplied for the reply
        /// to be unpacked into.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetDbaPollingRateHighResolutionResponse()));
        }

        /// <summary>
        /// Same as TrySend but raises any error carried in the result before returning it.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Timeout overload; behaves like TrySend apart from the wait limit passed to the
        /// connection.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetDbaPollingRateHighResolutionResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Millisecond timeout overload of TrySend.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetDbaPollingRateHighResolutionResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion

        #region API Level Methods
        /// <summary>Send result object, automatically decodes response.</summary>
        public new class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Wraps the framework result so callers get the request and response typed without
            /// casting.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result) { }

            /// <summary>
            /// The cast assumes this result was produced by this request type, which the TrySend
            /// overloads above guarantee.
            /// </summary>
            public new GetDbaPollingRateHighResolutionRequest Request => (GetDbaPollingRateHighResolutionRequest) base.Request;
            public new GetDbaPollingRateHighResolutionResponse Response => (GetDbaPollingRateHighResolutionResponse) base.Response;
        }
        #endregion
        #region Equals
        public bool Equals(GetDbaPollingRateHighResolutionRequest other)
        {
            if (other == null)
            {
                return false;                
            }
            if (!base.Equals(other))
            {
                return false;
            }
            return true;
        }
        #endregion

        #region IPackable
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
            var size = base.GetByteLength();
            return size;
        }
        #endregion
        #region Generic Copy Method
        /// <summary>
        /// With no fields to copy, a new empty request is already an exact copy.
        /// </summary>
        public GetDbaPollingRateHighResolutionRequest Clone()
        {
            var copy = new GetDbaPollingRateHighResolutionRequest();
            return copy;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region Response from Request
        /// <summary>
        /// Builds the matching set-response; there are no fields to carry over from an empty get
        /// request.
        /// </summary>
        public SetDbaPollingRateHighResolutionResponse ToSetResponse()
        {
            var result = new SetDbaPollingRateHighResolutionResponse();

            return result;
        }
        #endregion
    }
}
