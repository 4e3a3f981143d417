namespace Ixnedex.Host.Messages.Version1
{
    using System;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Version1.Structures;
    using OltCommunicationLib;

    /// <summary>
    /// Reuses the layout of the GetOltRuleAdvanced response, so Target and Param are packed by the
    /// base class.
    /// </summary>
    public class DeleteOltRuleAdvancedRequest : GetOltRuleAdvancedResponseBase, IMessageRequest, IEquatable<DeleteOltRuleAdvancedRequest>
    {
        /// <summary>
        /// C'tor
        /// </summary>
        public DeleteOltRuleAdvancedRequest()
        {
        }

        /// <summary>
        /// Construct an instance of this message and initialize its fields.
        /// </summary>
        public DeleteOltRuleAdvancedRequest(TaggedLabel target, OltGlobalRuleParams param)
            : this()
        {
            this.Target = target;
            this.Param = param;
        }

        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            get
            {
                // Message ID 0xFC identifies this delete request.
                return 0xFC;
            }
        }

        #endregion

        /// <summary>
        /// This class represents the result of a Send operation.  It has extra properties to access the request and response contents.
        /// </summary>
        public new class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // On success, the reply must name the same Target that was sent; otherwise the
                // constructor throws, even from TrySend.
                if (base.IsSuccess && !this.Request.Target.Equals(this.Response.Target))
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", this.Request.Target, this.Response.Target));
            }

            /// <summary>
            /// Get the DeleteOltRuleAdvancedRequest request that was sent.
            /// </summary>
            public new DeleteOltRuleAdvancedRequest Request
            {
                get
                {
                    return (DeleteOltRuleAdvancedRequest)base.Request;
                }
            }

            /// <summary>
            /// Get the DeleteOltRuleAdvancedResponse response that was received.
            /// </summary>
            public new DeleteOltRuleAdvancedResponse Response
            {
                get
                {
                    return (DeleteOltRuleAdvancedResponse)base.Response;
                }
            }
        }

        /// <summary>
        /// Send this request and receive the response.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new DeleteOltRuleAdvancedResponse()));
        }

        /// <summary>
        /// Send this request and receive the response.  An error response or exception in sending will result in an exception being thrown.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Send this request and receive the response, with the specified timeout.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new DeleteOltRuleAdvancedResponse(), timeout));
        }

        /// <summary>
        /// Send this request and receive the response, with the specified timeout.  An error response or exception in sending will result in an exception being thrown.
        /// </summary>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Send this request and receive the response, with the specified timeout.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new DeleteOltRuleAdvancedResponse(), timeoutMs));
        }

        /// <summary>
        /// Send this request and receive the response, with the specified timeout.  An error response or exception in sending will result in an exception being thrown.
        /// </summary>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #region IEquatable<DeleteOltRuleAdvancedRequest> Members

        public bool Equals(DeleteOltRuleAdvancedRequest other)
        {
            if (other == null) return false;
            return base.Equals(other);
        }

        #endregion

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
            int result = base.GetByteLength();
            return result;
        }

        public new DeleteOltRuleAdvancedRequest Clone()
        {
            var result = new DeleteOltRuleAdvancedRequest();
            // Target is assigned without copying, while Param is cloned, so only Param is
            // independent in the copy.
            result.Target = this.Target;
            result.Param = this.Param.Clone();
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Copies Target and a clone of Param into a Get response with the same fields.
        /// </summary>
        public GetOltRuleAdvancedResponse ToGetResponse()
        {
            var result = new GetOltRuleAdvancedResponse();
            result.Target = this.Target;
            result.Param = this.Param.Clone();
            return result;
        }

        /// <summary>
        /// Produces a Set request for the same rule, with Param cloned so the new request can be
        /// edited on its own.
        /// </summary>
        public SetOltRuleAdvancedRequest ToSetRequest()
        {
            var result = new SetOltRuleAdvancedRequest();
            result.Target = this.Target;
            result.Param = this.Param.Clone();
            return result;
        }
    }
}
