/*
 * Builds the request half of message 392, which carries only a TargetPort and asks for that port's
 * default encryption mode. Each TrySend overload hands this request and a fresh
 * GetEncryptionModeDefaultResponse to the OltCommunication, then wraps the outcome in the nested
 * SendResult, which checks that the reply echoes the same TargetPort. Each Send overload calls the
 * matching TrySend and then ThrowErrorExceptions, so callers choose between inspecting the result
 * and getting an exception. Serialization, byte length and equality are left to the base class.
 */
using System;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using System.IO;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetEncryptionModeDefaultRequest : GetEncryptionModeDefaultRequestBase, IMessageRequest, IEquatable<GetEncryptionModeDefaultRequest>
    {
        public GetEncryptionModeDefaultRequest()
            : base()
        {
        }

        public GetEncryptionModeDefaultRequest(
            Utilities.PortLabel targetPort
            )
            : this()
        {
            this.TargetPort = targetPort;
        }

        #region IMessagePart Members

        UInt16 IMessagePart.MessageID
        {
            get
            {
                // Same ID that GetEncryptionModeDefaultResponse returns for the reply to this
                // request.
                return 392;
            }
        }

        public SendResult TrySend(OltCommunication olt)
        {
            // A new empty response object is created on each call and passed along with this
            // request. A mismatched TargetPort makes the SendResult constructor throw even on this
            // path, despite the Try prefix.
            return new SendResult(olt.Send(this, new GetEncryptionModeDefaultResponse()));
        }

        public SendResult Send(OltCommunication olt)
        {
            SendResult ret = TrySend(olt);
            ret.ThrowErrorExceptions();
            return ret;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetEncryptionModeDefaultResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult ret = TrySend(olt, timeout);
            ret.ThrowErrorExceptions();
            return ret;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetEncryptionModeDefaultResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult ret = TrySend(olt, timeoutMs);
            ret.ThrowErrorExceptions();
            return ret;
        }

        #endregion IMessagePart Members

        #region IEquatable<GetEncryptionModeDefaultRequest> Members

        public bool Equals(GetEncryptionModeDefaultRequest other)
        {
            if (Object.ReferenceEquals(other, null))
                return false;

            // A null argument returns false before the base comparison is reached.
            return base.Equals(other);
        }
        #endregion

        #region IBytePackable Members

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion

        #region IHasByteLength Members

        public override int GetByteLength()
        {
            int ret = base.GetByteLength();
            return ret;
        }
        #endregion

        #region ICloneable Implementation

        public new GetEncryptionModeDefaultRequest Clone()
        {
            GetEncryptionModeDefaultRequest ret = new GetEncryptionModeDefaultRequest();
            // TargetPort is cloned rather than shared, so changing the copy's port leaves this
            // request unchanged.
            ret.TargetPort = this.TargetPort.Clone();
            return ret;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion ICloneable Implementation

        public SetEncryptionModeDefaultResponse ToSetResponse()
        {
            // Copies only the TargetPort, because that is the only field this request holds; the
            // Set response's other fields keep whatever its parameterless constructor gives them.
            SetEncryptionModeDefaultResponse ret = new SetEncryptionModeDefaultResponse();
            ret.TargetPort = this.TargetPort.Clone();
            return ret;
        }


        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The port check runs only for a successful exchange, and failed results are
                // returned unchecked. For example, asking about port A and receiving a reply for
                // port B throws IDFieldMismatchException, with both values in the message.
                if (this.IsSuccess)
                {
                    if (!this.Request.TargetPort.Equals(this.Response.TargetPort))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetPort value was {0}, is now {1}", this.Request.TargetPort, this.Response.TargetPort));
                }
            }

            public new GetEncryptionModeDefaultRequest Request
            {
                get
                {
                    // These casts rely on the base result having been built as TrySend builds it,
                    // from this request type and a GetEncryptionModeDefaultResponse; any other
                    // type would throw InvalidCastException.
                    return (GetEncryptionModeDefaultRequest)base.Request;
                }
            }

            public new GetEncryptionModeDefaultResponse Response
            {
                get
                {
                    return (GetEncryptionModeDefaultResponse)base.Response;
                }
            }
        }

    }
}
