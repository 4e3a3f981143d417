/*
 * Defines the request and response messages that read PPPoE snooping settings, and both carry
 * message ID 0x00FE (254). The request has no content of its own. It is sent through an
 * OltCommunication object together with a new, empty response instance. Each Send overload runs
 * the matching TrySend and then calls ThrowErrorExceptions on the result, while TrySend leaves the
 * outcome for the caller to inspect. The response's eight settings can be copied into a Set
 * request by ToSetRequest, and Pack, Unpack and GetByteLength in both classes defer wholly to
 * their base classes.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Request PPPoE snooping parameters.
    /// </summary>
    public class GetPppoeSnoopingParametersRequest : GetPppoeSnoopingParametersRequestBase, IMessageRequest, ICloneable, IEquatable<GetPppoeSnoopingParametersRequest>
    {
        
        /// <summary>
        /// Kept equal to the 254 registered for this message in
        /// GetPppoeSnoopingParametersDescriptor and to the response's ID.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 0x00FE; }
        }

        #region Send Methods

        /// <summary>
        /// Hands the request and a new response object to olt.Send and wraps what comes back, so
        /// that Request and Response are returned typed. This method does not turn errors into
        /// exceptions.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetPppoeSnoopingParametersResponse()));
        }
        
        /// <summary>
        /// Calls ThrowErrorExceptions on the result before returning it; the timeout overloads
        /// below follow the same TrySend and Send pairing.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult ret = TrySend(olt);
            ret.ThrowErrorExceptions();
            return ret;
        }

        /// <summary>
        /// Passes the TimeSpan on to olt.Send; the int overload below takes the timeout in
        /// milliseconds instead.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
        return new SendResult(olt.Send(this, new GetPppoeSnoopingParametersResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult ret = TrySend(olt, timeout);
            ret.ThrowErrorExceptions();
            return ret;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
        return new SendResult(olt.Send(this, new GetPppoeSnoopingParametersResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult ret = TrySend(olt, timeoutMs);
            ret.ThrowErrorExceptions();
            return ret;
        }

        /// <summary>
        /// The result of sending a <see cref="GetPppoeSnoopingParametersRequest"/>
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Built by the TrySend overloads from what olt.Send returns; the typed Request and
            /// Response properties cast the base values.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            { }

            /// <summary>
            /// The request message
            /// </summary>
            public new GetPppoeSnoopingParametersRequest Request { get { return (GetPppoeSnoopingParametersRequest)base.Request; } }

            /// <summary>
            /// The response message
            /// </summary>
            public new GetPppoeSnoopingParametersResponse Response { get { return (GetPppoeSnoopingParametersResponse)base.Response; } }

        }
        #endregion

        #region Public Methods

        /// <summary>
        /// The cast to object makes the null test bypass any == overload; all content comparison is
        /// left to the base class.
        /// </summary>
        public bool Equals(GetPppoeSnoopingParametersRequest other)
        {
            if ((object)other == null)
                return false;

            return base.Equals(other);
        }

        #endregion

        #region Messaging

        /// <summary>
        /// Writes nothing beyond what the base writes, so the payload and the GetByteLength value
        /// are those of the base request.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int len = base.GetByteLength();
            return len;
        }

        /// <summary>
        /// Returns a new default instance; this method copies no state.
        /// </summary>
        public GetPppoeSnoopingParametersRequest Clone()
        {
            GetPppoeSnoopingParametersRequest ret = new GetPppoeSnoopingParametersRequest();
            return ret;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Produces an empty Set response; the descriptor's request converter for message 0x00FF
        /// calls this.
        /// </summary>
        public SetPppoeSnoopingParametersResponse ToSetResponse()
        {
            SetPppoeSnoopingParametersResponse ret = new SetPppoeSnoopingParametersResponse();
            return ret;
        }
    }

public class GetPppoeSnoopingParametersResponse : GetPppoeSnoopingParametersResponseBase, IMessageResponse, ICloneable, IEquatable<GetPppoeSnoopingParametersResponse>
    {
        
        ushort IMessagePart.MessageID
        {
            get { return 0x00FE; }
        }

        #region Public Methods

        /// <summary>
        /// Same pattern as the request: a null test by reference, then the base comparison.
        /// </summary>
        public bool Equals(GetPppoeSnoopingParametersResponse other)
        {
            if ((object)other == null)
                return false;

            return base.Equals(other);
        }

        #endregion

        #region Messaging

        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int len = base.GetByteLength();
            return len;
        }

        /// <summary>
        /// Copies the eight settings one by one. A setting added to the base class must also be
        /// added here and in ToSetRequest, or it will be missing from the copies.
        /// </summary>
        public GetPppoeSnoopingParametersResponse Clone()
        {
            GetPppoeSnoopingParametersResponse ret = new GetPppoeSnoopingParametersResponse();
            ret.Mode = this.Mode;
            ret.MaxLearnedMacs = this.MaxLearnedMacs;
            ret.MinGuaranteedMacs = this.MinGuaranteedMacs;
            ret.MaxSessionsPerClient = this.MaxSessionsPerClient;
            ret.TimerInterval = this.TimerInterval;
            ret.RespTimerTicks = this.RespTimerTicks;
            ret.SessionTimeout = this.SessionTimeout;
            ret.Reserved = this.Reserved;
            return ret;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Copies the same eight settings field for field into a new Set request; the descriptor
        /// exposes this as the response converter to message 0x00FF.
        /// </summary>
        public SetPppoeSnoopingParametersRequest ToSetRequest()
        {
            SetPppoeSnoopingParametersRequest ret = new SetPppoeSnoopingParametersRequest();
            ret.Mode = this.Mode;
            ret.MaxLearnedMacs = this.MaxLearnedMacs;
            ret.MinGuaranteedMacs = this.MinGuaranteedMacs;
            ret.MaxSessionsPerClient = this.MaxSessionsPerClient;
            ret.TimerInterval = this.TimerInterval;
            ret.RespTimerTicks = this.RespTimerTicks;
            ret.SessionTimeout = this.SessionTimeout;
            ret.Reserved = this.Reserved;
            return ret;
        }
    }
}
