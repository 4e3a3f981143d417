using System;

using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

using System.IO;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Message 3 request. Its body is only the inherited Timeout field, packed as two bytes.
    /// </summary>
    public class SetLoopbackTimeoutRequest
        : GetLoopbackTimeoutResponseBase
        , IMessageRequest
        , ICloneable
        , IEquatable<SetLoopbackTimeoutRequest>
    {
        public SetLoopbackTimeoutRequest()
            : base()
        {
        }

        public SetLoopbackTimeoutRequest(
            ushort timeout)
            : this()
        {
            Timeout = timeout;
        }

        /// <summary>
        ///   Gets the Message ID
        /// </summary>
        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID
        {
            // This ID has to match the response and the descriptor, which both use 3, so requests
            // and replies pair up.
            get { return (ushort)3; }
        }

        /// <summary>
        ///   Attempts to send the message to the OLT.
        /// </summary>
        /// <param name="olt"></param>
        /// <returns>
        ///   Returns the response.
        /// </returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // A fresh empty response object is passed for the OLT layer to fill. The olt argument
            // is used without a null check.
            return new SendResult(
                olt.Send(
                    this,
                    new SetLoopbackTimeoutResponse()));
        }

        /// <summary>
        ///   Sends the message to the OLT.
        /// </summary>
        /// <param name="olt"></param>
        /// <returns>
        ///   Returns the response.
        /// </returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // The Send overloads are the throwing versions of TrySend. They return the result only
            // when ThrowErrorExceptions does not throw.
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        ///   Attempts to send the message to the OLT with a manual timeout.
        /// </summary>
        /// <param name="olt"></param>
        /// <param name="timeout"></param>
        /// <returns>
        ///   Returns the response.
        /// </returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(
                olt.Send(
                    this,
                    new SetLoopbackTimeoutResponse(),
                    timeout));
        }

        /// <summary>
        ///   Sends the message to the OLT with a manual timeout.
        /// </summary>
        /// <param name="olt"></param>
        /// <param name="timeout"></param>
        /// <returns>
        ///   Returns the response.
        /// </returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        ///   Attempts to send the message to the OLT with a manual timeout.
        /// </summary>
        /// <param name="olt"></param>
        /// <param name="timeoutMs"></param>
        /// <returns>
        ///   Returns the response.
        /// </returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            // timeoutMs is in milliseconds, whereas the other overload takes a TimeSpan.
            return new SendResult(
                olt.Send(
                    this,
                    new SetLoopbackTimeoutResponse(),
                    timeoutMs));
        }
        
        /// <summary>
        ///   Sends the message to the OLT with a manual timeout.
        /// </summary>
        /// <param name="olt"></param>
        /// <param name="timeoutMs"></param>
        /// <returns>
        ///   Returns the response.
        /// </returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        
        public bool Equals(SetLoopbackTimeoutRequest other)
        {
            if (other == null)
                return false;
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
            int length = base.GetByteLength();
            return length;
        }

        public SetLoopbackTimeoutRequest Clone()
        {
            SetLoopbackTimeoutRequest ret = new SetLoopbackTimeoutRequest();
            ret.Timeout = Timeout;
            return ret;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Returns the set request's timeout as a get response, so the value can be shown as if it
        /// had been read back from the device.
        /// </summary>
        public GetLoopbackTimeoutResponse ToGetResponse()
        {
            GetLoopbackTimeoutResponse ret = new GetLoopbackTimeoutResponse();
            ret.Timeout = Timeout;
            return ret;
        }

        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            { }

            /// <summary>
            /// The new properties narrow the base request and response to this message's types. The
            /// casts assume the objects passed in TrySend.
            /// </summary>
            public new SetLoopbackTimeoutRequest Request
            {
                get { return (SetLoopbackTimeoutRequest)base.Request; }
            }

            public new SetLoopbackTimeoutResponse Response
            {
                get { return (SetLoopbackTimeoutResponse)base.Response; }
            }
        }

    }
}
