/*
 * Builds the request for message 480, which names a relay agent destination by DestID and asks for
 * its parameters. Each TrySend overload (no timeout, a TimeSpan, or milliseconds) sends this
 * object together with an empty GetIpv6DhcpRelayAgentDestinationParametersResponse to be filled.
 * The nested SendResult then checks that the reply carries the same DestID. The Send overloads add
 * ThrowErrorExceptions on top of TrySend, and packing, byte length and equality are inherited
 * unchanged.
 */
using System;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using System.IO;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetIpv6DhcpRelayAgentDestinationParametersRequest : GetIpv6DhcpRelayAgentDestinationParametersRequestBase, IMessageRequest, IEquatable<GetIpv6DhcpRelayAgentDestinationParametersRequest>
    {
        public GetIpv6DhcpRelayAgentDestinationParametersRequest()
            : base()
        {
        }

        public GetIpv6DhcpRelayAgentDestinationParametersRequest(
            UInt16 destID
            )
            : this()
        {
            this.DestID = destID;
        }

        #region IMessagePart Members

        UInt16 IMessagePart.MessageID
        {
            get
            {
                return 480;
            }
        }

        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetIpv6DhcpRelayAgentDestinationParametersResponse()));
        }

        public SendResult Send(OltCommunication olt)
        {
            SendResult ret = TrySend(olt);
            // Errors in the result become exceptions only at this step, while TrySend leaves them
            // for the caller to inspect. The exception is a DestID mismatch, which the SendResult
            // constructor throws on both paths.
            ret.ThrowErrorExceptions();
            return ret;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetIpv6DhcpRelayAgentDestinationParametersResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult ret = TrySend(olt, timeout);
            ret.ThrowErrorExceptions();
            return ret;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetIpv6DhcpRelayAgentDestinationParametersResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult ret = TrySend(olt, timeoutMs);
            ret.ThrowErrorExceptions();
            return ret;
        }

        #endregion IMessagePart Members

        #region IEquatable<GetIpv6DhcpRelayAgentDestinationParametersRequest> Members

        /// <summary>
        /// A null argument returns false without calling the base comparison.
        /// </summary>
        public bool Equals(GetIpv6DhcpRelayAgentDestinationParametersRequest other)
        {
            if (Object.ReferenceEquals(other, null))
                return false;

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

        public new GetIpv6DhcpRelayAgentDestinationParametersRequest Clone()
        {
            GetIpv6DhcpRelayAgentDestinationParametersRequest ret = new GetIpv6DhcpRelayAgentDestinationParametersRequest();
            // DestID is a UInt16 value, so a plain assignment is a full copy.
            ret.DestID = this.DestID;
            return ret;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion ICloneable Implementation

        public SetIpv6DhcpRelayAgentDestinationParametersResponse ToSetResponse()
        {
            SetIpv6DhcpRelayAgentDestinationParametersResponse ret = new SetIpv6DhcpRelayAgentDestinationParametersResponse();
            // Only DestID carries over to the Set response, because it is this request's only
            // field.
            ret.DestID = this.DestID;
            return ret;
        }


        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The comparison runs only on success. Example: asking for DestID 5 and getting a
                // reply for 7 throws IDFieldMismatchException with "DestID value was 5, is now 7".
                if (this.IsSuccess)
                {
                    if (!this.Request.DestID.Equals(this.Response.DestID))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! DestID value was {0}, is now {1}", this.Request.DestID, this.Response.DestID));
                }
            }

            public new GetIpv6DhcpRelayAgentDestinationParametersRequest Request
            {
                get
                {
                    // These casts depend on the base result holding this request type and its
                    // matching response type, as TrySend builds it; any other type would throw
                    // InvalidCastException.
                    return (GetIpv6DhcpRelayAgentDestinationParametersRequest)base.Request;
                }
            }

            public new GetIpv6DhcpRelayAgentDestinationParametersResponse Response
            {
                get
                {
                    return (GetIpv6DhcpRelayAgentDestinationParametersResponse)base.Response;
                }
            }
        }

    }
}
