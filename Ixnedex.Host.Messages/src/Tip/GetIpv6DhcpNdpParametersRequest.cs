using System;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This API is used to retrieve the current IPv6 Mode and Configuration settings being used by the ONU for learning from the IPv6 Upstream DHCPv6 /NDP messages.
    /// </summary>
    public class GetIpv6DhcpNdpParametersRequest : GetIpv6DhcpNdpParametersRequestBase, IMessageRequest, IEquatable<GetIpv6DhcpNdpParametersRequest>
    {
        /// <summary>
        /// The request carries no fields of its own, so a default instance is the whole message and
        /// its wire form is whatever the base class packs.
        /// </summary>
        public GetIpv6DhcpNdpParametersRequest()
        {
        }

        /// <summary>
        /// The get request, its response and the descriptor all use 478, which is how the framework
        /// pairs this request with its response; changing one without the others breaks that
        /// pairing.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 478; } }

        #region Send Members

        /// <summary>
        /// Try and send this Message over the given OltCommunication object
        /// </summary>
        /// <param name="olt">The OltCommunication object to send the request out on</param>
        /// <returns>An instance of SendResult that gives detailed information about the result of the Send command.</returns>
        public new SendResult TrySend(OltCommunication olt)
        {
            // A fresh response instance is handed to Send as the shape to unpack the reply into,
            // so each call gets its own result object and nothing is shared between sends.
            return new SendResult(olt.Send(this, new GetIpv6DhcpNdpParametersResponse()));
        }

        /// <summary>
        /// Send this Message over the given OltCommunication object. Any errors will cause exceptions to be thrown.
        /// </summary>
        /// <param name="olt">The OltCommunication object to send the request out on</param>
        /// <returns>An instance of SendResult that gives detailed information about the 
        /// result of the Send command.</returns>
        /// <exception cref="Ixnedex.Host.OltCommunication.OltTimeoutException">If the OLT did not respond before the timeout period passed in olt.DefaultTimeout expired.</exception>
        /// <exception cref="Ixnedex.Host.OltCommunication.CommandRejectException">If the OLT rejected the command.</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.MissingMessageConverterException">If the OLT returns a message that doesn't line up with any of the expected responses.</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.NoMatchingMessageResponseException">If OLT returns a honu correlator id that was not sent with this command.</exception>
        public new SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            // The Try variant only records failures in the result; this line turns them into the
            // exceptions listed above, so callers of Send never see a failed result returned.
            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// Try and send this Message over the given OltCommunication object with the given timeout.
        /// </summary>
        /// <param name="olt">The OltCommunication object to send the request out on</param>
        /// <param name="timeout">The time to wait for a OLT response before timing out</param>
        /// <returns>An instance of SendResult that gives detailed information about the 
        /// result of the Send command.</returns>
        public new SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // Same as the default-timeout overload, except the wait is bounded by the given
            // TimeSpan rather than the connection default.
            return new SendResult(olt.Send(this, new GetIpv6DhcpNdpParametersResponse(), timeout));
        }

        /// <summary>
        /// Send this Message over the given OltCommunication object with the given timeout. Any errors will cause exceptions to be thrown.
        /// </summary>
        /// <param name="olt">The OltCommunication object to send the request out on</param>
        /// <param name="timeout">The time to wait for a OLT response before timing out</param>
        /// <returns>An instance of Sendresult that gives detailed information about the 
        /// result of the Send command.</returns>
        /// <exception cref="Ixnedex.Host.OltCommunication.OltTimeoutException">If the OLT did not respond before the timeout period passed in olt.DefaultTimeout expired.</exception>
        /// <exception cref="Ixnedex.Host.OltCommunication.CommandRejectException">If the OLT rejected the command.</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.MissingMessageConverterException">If the OLT returns a message that doesn't line up with any of the expected responses.</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.NoMatchingMessageResponseException">If OLT returns a honu correlator id that was not sent with this command.</exception>
        public new SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// Try and send this Message over the given OltCommunication object with the given timeput.
        /// Note that this function is provided for convenience, we recommend users call 
        /// Send(OltCommunication, TimeSpan) for better code clarity.
        /// </summary>
        /// <param name="olt">The OltCommunication object to send the request out on</param>
        /// <param name="timeoutMs">The time in milliseconds to wait for a response from the OLT</param>
        /// <returns>An instance of SendResult that gives detailed information about the 
        /// result of the Send command.</returns>
        public new SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // The integer is passed straight through as milliseconds; for example 2000 waits two
            // seconds, the same as TimeSpan.FromSeconds(2).
            return new SendResult(olt.Send(this, new GetIpv6DhcpNdpParametersResponse(), timeoutMs));
        }

        /// <summary>
        /// Send this Message over the given OltCommunication object with the given timeput.
        /// Throws exceptions if there were errors during the send operation.
        /// Note that this function is provided for convenience, we recommend users call 
        /// Send(OltCommunication, TimeSpan) for better code clarity.
        /// </summary>
        /// <param name="olt">The OltCommunication object to send the request out on</param>
        /// <param name="timeoutMs">The time in milliseconds to wait for a response from the OLT</param>
        /// <returns>An instance of SendResult that gives detailed information about the 
        /// result of the Send command.</returns>
        ///<exception cref="Ixnedex.Host.OltCommunication.OltTimeoutException">If the OLT did not respond before the timeout period passed in timeout expired.</exception>
        ///<exception cref="Ixnedex.Host.OltCommunication.CommandRejectException">If the OLT rejected the command.</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.MissingMessageConverterException">If the OLT returns a message that doesn't line up with any of the expected responses.</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.NoMatchingMessageResponseException">If OLT returns a honu correlator id that was not sent with this command.</exception>
        public new SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// An object encapsulating the response from a call to OltCommunication.Send.
        /// Contains a link to the Request message, the Response message, and status codes.
        /// </summary>
        public new class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Internal so only the send methods above can wrap a framework result; the typed
            /// Request and Response properties below rely on that wrapping.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }

            /// <summary>
            /// Get the GetIpv6DhcpNdpParametersRequest that was generated when this Send result was generated.
            /// </summary>
            public new GetIpv6DhcpNdpParametersRequest Request { get { return (GetIpv6DhcpNdpParametersRequest)base.Request; } }

            /// <summary>
            /// Get the GetIpv6DhcpNdpParametersResponse that was returned by the OLT in response to the Send command.
            /// </summary>
            public new GetIpv6DhcpNdpParametersResponse Response { get { return (GetIpv6DhcpNdpParametersResponse)base.Response; } }
        }

        #endregion
        #region Packing / Unpacking

        public override void Pack(BinaryWriter writer)
        {
            // No fields are added at this level, so packing, unpacking and the byte length all
            // defer fully to the base class, and the three must stay in step if a field is ever
            // added.
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            return base.GetByteLength();
        }

        #endregion
        #region Equality
        public bool Equals(GetIpv6DhcpNdpParametersRequest other)
        {
            // A null argument is unequal rather than an error, which keeps the IEquatable
            // contract.
            if(ReferenceEquals(other, null))
            {
                return false;
            }

            return base.Equals(other);
        }

        #endregion
        #region Cloning
        public GetIpv6DhcpNdpParametersRequest Clone()
        {
            // With no fields to copy, a new default instance is a complete copy.
            GetIpv6DhcpNdpParametersRequest other = new GetIpv6DhcpNdpParametersRequest();
            return other;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
        /// <summary>
        /// Gives an empty set response, since the get request holds no values that could be carried
        /// over.
        /// </summary>
        public SetIpv6DhcpNdpParametersResponse ToSetResponse()
        {
            SetIpv6DhcpNdpParametersResponse response = new SetIpv6DhcpNdpParametersResponse();
            return response;
        }
    }
}
