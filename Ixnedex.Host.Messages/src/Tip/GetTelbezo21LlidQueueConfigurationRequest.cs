/*
 * Defines the request for message 592, whose single field is a TelbezoOnuPortLabelBase target
 * port. Packing, length and equality come from the generated base class, so the overrides here
 * only delegate. TrySend hands the request and an empty GetTelbezo21LlidQueueConfigurationResponse
 * to OltCommunication.Send and wraps the outcome in SendResult. On success, SendResult checks that
 * the target port came back unchanged. Send adds ThrowErrorExceptions on top, and ToSetResponse
 * turns the request into the matching Set response.
 */
using System;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.Messages.Tip.Persistent;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    #region Request

    public class GetTelbezo21LlidQueueConfigurationRequest : GetTelbezo21LlidQueueConfigurationRequestBase,
            IMessageRequest, ICloneable, IEquatable<GetTelbezo21LlidQueueConfigurationRequest>
    {
        public GetTelbezo21LlidQueueConfigurationRequest() : base() { }

        public GetTelbezo21LlidQueueConfigurationRequest(TelbezoOnuPortLabelBase targetPort) : this()
        {
            TargetPort = targetPort;
        }
        
        /// <summary>
        /// The explicit implementation makes the ID visible only through IMessagePart.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 592; } }

        /// <summary>
        /// An error reply does not throw here; it stays in the result. A successful reply naming
        /// another target port still throws IDFieldMismatchException from the SendResult
        /// constructor.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetTelbezo21LlidQueueConfigurationResponse()));
        }

        /// <summary>
        /// Send wraps TrySend and turns errors carried in the result into exceptions; the timeout
        /// overloads pair up the same way.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetTelbezo21LlidQueueConfigurationResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Takes the timeout in milliseconds instead of a TimeSpan, e.g. 5000 for five seconds.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetTelbezo21LlidQueueConfigurationResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        /// Null gives false; all other comparison is left to the base class, since this type adds
        /// no fields.
        /// </summary>
        public bool Equals(GetTelbezo21LlidQueueConfigurationRequest other)
        {
            if (other == null) return false;
            return base.Equals(other);
        }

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
            int length = base.GetByteLength();
            return length;
        }

        public GetTelbezo21LlidQueueConfigurationRequest Clone()
        {
            var message = new GetTelbezo21LlidQueueConfigurationRequest();
            // The cast back to TelbezoOnuPortLabelBase is needed because Clone on the label returns a
            // less specific type. The clone keeps its runtime derived type.
            message.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            return message;
        }

        object System.ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Only TargetPort carries over to the Set response, copied with the same cast as in Clone
        /// so the two objects share no label.
        /// </summary>
        public SetTelbezo21LlidQueueConfigurationResponse ToSetResponse()
        {
            var equivalent = new SetTelbezo21LlidQueueConfigurationResponse();
            equivalent.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            return equivalent;
        }

        #region SendResult

        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The port check runs only for successful results; a failed one keeps its error
                // for ThrowErrorExceptions or the caller.
                if (IsSuccess)
                {
                    // A mismatch throws from the constructor, so even callers of TrySend see it as
                    // an exception rather than as a failed result.
                    if (!Request.TargetPort.Equals(Response.TargetPort))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetPort value was {0}, is now {1}", Request.TargetPort, Response.TargetPort));

                }
            }

            /// <summary>
            /// The cast relies on TrySend always supplying a
            /// GetTelbezo21LlidQueueConfigurationResponse.
            /// </summary>
            public new GetTelbezo21LlidQueueConfigurationRequest Request { get { return (GetTelbezo21LlidQueueConfigurationRequest)base.Request; } }
            public new GetTelbezo21LlidQueueConfigurationResponse Response { get { return (GetTelbezo21LlidQueueConfigurationResponse)base.Response; } }
        }

        #endregion

    }

    #endregion
}
