/*
 * Completes the DeleteQueueSla request and response classes with their message ID and the send
 * helpers. Each TrySend hands this request and a fresh DeleteQueueSlaResponse to olt.Send, then
 * wraps the outcome in SendResult, which checks that a successful reply names the same queue. Each
 * Send is the matching TrySend followed by ThrowErrorExceptions on that result. The three pairs
 * differ only in the timeout they pass on.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public partial class DeleteQueueSlaRequest
    {
        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            // 387 equals the 0x183 given to DeleteQueueSlaDescriptor, and the response class below
            // returns the same value.
            get { return 387; }
        }

        #endregion

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new DeleteQueueSlaResponse()));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new DeleteQueueSlaResponse(), timeout));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new DeleteQueueSlaResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // Only a successful exchange is compared, so a failed one is returned without
                // checking Target.
                if (IsSuccess)
                {
                    // A reply for a different queue throws IDFieldMismatchException here, so
                    // TrySend can throw even though it never calls ThrowErrorExceptions.
                    if (!Request.Target.Equals(Response.Target))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
                }
            }

            public new DeleteQueueSlaRequest Request
            {
                // The cast throws InvalidCastException if the base holds an object of another
                // type.
                get { return (DeleteQueueSlaRequest) base.Request; }
            }

            public new DeleteQueueSlaResponse Response
            {
                get { return (DeleteQueueSlaResponse) base.Response; }
            }
        }
    }

    public partial class DeleteQueueSlaResponse
    {
        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            get { return 387; }
        }

        #endregion
    }
}
