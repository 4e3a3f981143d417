/*
 * Defines the Get request for message 0x82. It adds no payload of its own: packing, unpacking and
 * byte length all defer to GetAdditionalVlanEthertypeRequestBase. Sending pairs the request with a
 * new GetAdditionalVlanEthertypeResponse for the connection to fill in, and wraps the outcome in
 * SendResult, which exposes a typed Request and Response. Each TrySend overload hands failures
 * back inside the result, while each Send overload calls TrySend and then ThrowErrorExceptions, so
 * failures surface as exceptions.
 */
namespace Ixnedex.Host.Messages.Version1
{
    using System;
    using System.CodeDom.Compiler;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using OltCommunicationLib;

    /// <summary>
    /// Allows host to define VLAN type other than 0x8100 for OLT
    /// </summary>
    public class GetAdditionalVlanEthertypeRequest : GetAdditionalVlanEthertypeRequestBase, IMessageRequest, IEquatable<GetAdditionalVlanEthertypeRequest>
    {
        public GetAdditionalVlanEthertypeRequest()
        {
        }

        ushort IMessagePart.MessageID
        {
            get
            {
                return 0x82;
            }
        }

        /// <summary>
        /// Adds no checks to the base result; it only narrows Request and Response to this
        /// message's types.
        /// </summary>
        public new class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
            }

            /// <summary>
            /// Get the GetAdditionalVlanEthertypeRequest request that was sent.
            /// </summary>
            public new GetAdditionalVlanEthertypeRequest Request
            {
                get
                {
                    return (GetAdditionalVlanEthertypeRequest)base.Request;
                }
            }

            /// <summary>
            /// Get the GetAdditionalVlanEthertypeResponse response that was received.
            /// </summary>
            public new GetAdditionalVlanEthertypeResponse Response
            {
                get
                {
                    return (GetAdditionalVlanEthertypeResponse)base.Response;
                }
            }
        }

        public SendResult TrySend(OltCommunication olt)
        {
            // A new response object is made on every call, so the results of separate sends never
            // share a response.
            return new SendResult(olt.Send(this, new GetAdditionalVlanEthertypeResponse()));
        }

        public SendResult Send(OltCommunication olt)
        {
            var result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Same as the plain TrySend, but with a timeout given as a TimeSpan.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetAdditionalVlanEthertypeResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Same as the plain TrySend, but with a timeout given in milliseconds.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetAdditionalVlanEthertypeResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Equality comes from the base class; a null argument returns false before base.Equals is
        /// reached.
        /// </summary>
        public bool Equals(GetAdditionalVlanEthertypeRequest other)
        {
            if (other == null) return false;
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
            int result = base.GetByteLength();
            return result;
        }

        /// <summary>
        /// Returns a new, empty request and copies nothing from this instance.
        /// </summary>
        public new GetAdditionalVlanEthertypeRequest Clone()
        {
            var result = new GetAdditionalVlanEthertypeRequest();
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Called by the descriptor's request converter; returns a Set response with nothing copied
        /// into it.
        /// </summary>
        public SetAdditionalVlanEthertypeResponse ToSetResponse()
        {
            var result = new SetAdditionalVlanEthertypeResponse();
            return result;
        }
    }
}
