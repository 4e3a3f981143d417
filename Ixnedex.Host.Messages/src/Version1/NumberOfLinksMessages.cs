using System;
using System.IO;
using OltCommunicationLib;
using OltCommunicationLib.CommunicationErrors;
using Ixnedex.Host.MessageFramework;

#pragma warning disable 1591

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Request for the number of links, message ID 228. Unlike the register read, it has no ID
    /// field to check.
    /// </summary>
    public class GetNumberOfLinksRequest :
        GetNumberOfLinksRequestBase,
        IMessageRequest,
        ICloneable,
        IEquatable<GetNumberOfLinksRequest>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetNumberOfLinksRequest"/> class.
        /// </summary>
        public GetNumberOfLinksRequest()
        { }

        #region IMessage interface

        UInt16 IMessagePart.MessageID { get { return 228; } }

        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// The constructor does no ID check, so a successful result is accepted as it arrives.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {
            }

            /// <remarks>
            /// Hides base Request with the type of message sent to the OLT.
            /// </remarks>
            public new GetNumberOfLinksRequest Request { get { return (GetNumberOfLinksRequest)base.Request; } }

            /// <remarks>
            /// Hides base Response with the type of message returned from the OLT.
            /// </remarks>
            public new GetNumberOfLinksResponse Response { get { return (GetNumberOfLinksResponse)base.Response; } }
        }

        #region Rx message type 'TrySend' generated operators.

        /// <summary>
        /// Sends the message without throwing any exceptions. Communication errors are indicated in the returned SendResult object.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            // A new response instance receives each reply.
            return new SendResult(olt.Send(this, new GetNumberOfLinksResponse()));
        }

        /// <summary>Sends the request and waits for a response of the expected MessageID.
        /// </summary>
        /// <param name="olt">An initialized OltCommunication object connected to an OLT.</param>
        /// <exception cref="OltCommunicationLib.CommunicationErrors.SendQueueTimeoutException">The OLT did not respond within the default response timeout period.</exception>
        /// <exception cref="OltCommunicationLib.CommunicationErrors.SendQueueOverloadException">The OltCommunication internal send queue overloaded.</exception>
        /// <exception cref="OltCommunicationLib.CommunicationErrors.MessageUnpackExceptionWrapper">The expected response could not be parsed.</exception>
        /// <exception cref="OltCommunicationLib.CommunicationErrors.EthernetSocketErrorException">Socket error.</exception>
        /// <exception cref="OltCommunicationLib.CommunicationErrors.EthernetNotConnectedException">No ethernet connection.</exception>
        /// <exception cref="OltCommunicationLib.CommunicationErrors.EthernetHandshakeFailedException">Ethernet connected, but OLT handshake failed. Wrong host computer IP address or firmware version?</exception>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }


        /// <summary>
        /// Sends the message without throwing any exceptions. Communication errors are indicated in the returned SendResult object.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetNumberOfLinksResponse(), timeout));
        }


        /// <summary>Sends the request and waits for a response of the expected MessageID.
        /// </summary>
        /// <param name="olt">An initialized OltCommunication object connected to an OLT.</param>
        /// <param name="timeout">Length of time to wait for a successful response.</param>
        /// <exception cref="OltCommunicationLib.CommunicationErrors.SendQueueTimeoutException">The OLT did not respond within the response timeout period.</exception>
        /// <exception cref="OltCommunicationLib.CommunicationErrors.SendQueueOverloadException">The OltCommunication internal send queue overloaded.</exception>
        /// <exception cref="OltCommunicationLib.CommunicationErrors.MessageUnpackExceptionWrapper">The expected response could not be parsed.</exception>
        /// <exception cref="OltCommunicationLib.CommunicationErrors.EthernetSocketErrorException">Socket error.</exception>
        /// <exception cref="OltCommunicationLib.CommunicationErrors.EthernetNotConnectedException">No ethernet connection.</exception>
        /// <exception cref="OltCommunicationLib.CommunicationErrors.EthernetHandshakeFailedException">Ethernet connected, but OLT handshake failed. Wrong host computer IP address or firmware version?</exception>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends the message without throwing any exceptions. Communication errors are indicated in the returned SendResult object.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetNumberOfLinksResponse(), timeoutMs));
        }


        /// <summary>Sends the request and waits for a response of the expected MessageID.
        /// </summary>
        /// <param name="olt">An initialized OltCommunication object connected to an OLT.</param>
        /// <param name="timeoutMs">The timeout ms.</param>
        /// <exception cref="OltCommunicationLib.CommunicationErrors.SendQueueTimeoutException">The OLT did not respond within the response timeout period.</exception>
        /// <exception cref="OltCommunicationLib.CommunicationErrors.SendQueueOverloadException">The OltCommunication internal send queue overloaded.</exception>
        /// <exception cref="OltCommunicationLib.CommunicationErrors.MessageUnpackExceptionWrapper">The expected response could not be parsed.</exception>
        /// <exception cref="OltCommunicationLib.CommunicationErrors.EthernetSocketErrorException">Socket error.</exception>
        /// <exception cref="OltCommunicationLib.CommunicationErrors.EthernetNotConnectedException">No ethernet connection.</exception>
        /// <exception cref="OltCommunicationLib.CommunicationErrors.EthernetHandshakeFailedException">Ethernet connected, but OLT handshake failed. Wrong host computer IP address or firmware version?</exception>
        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #endregion

        #endregion

        #region IEquatable

        public bool Equals(GetNumberOfLinksRequest other)
        {
            if (ReferenceEquals(other, null))
                return false;

            return (base.Equals(other));
        }

        #endregion

        /// <inheritdoc/>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <inheritdoc/>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override Int32 GetByteLength()
        {
            Int32 length = base.GetByteLength();
            return length;
        }


        public GetNumberOfLinksRequest Clone()
        {
            // No fields are copied, because this request carries no payload of its own here.
            GetNumberOfLinksRequest clone = new GetNumberOfLinksRequest();
            return clone;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Caution: response may contain different parameters than this request.
        /// </summary>
        public SetNumberOfLinksResponse ToSetResponse()
        {
            // The set response is created empty; no value is carried over from the request.
            SetNumberOfLinksResponse response = new SetNumberOfLinksResponse();
            return response;
        }
    }



    public class GetNumberOfLinksResponse :
        GetNumberOfLinksResponseBase,
        IMessageResponse,
        ICloneable,
        IEquatable<GetNumberOfLinksResponse>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetNumberOfLinksResponse"/> class.
        /// </summary>
        public GetNumberOfLinksResponse()
        { }

        #region IMessage interface

        /// <summary>
        /// Must match the request's ID of 228 so the reply is paired with its request.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 228; } }

        #endregion

        #region IEquatable

        public bool Equals(GetNumberOfLinksResponse other)
        {
            if (ReferenceEquals(other, null))
                return false;

            return (base.Equals(other));
        }

        #endregion

        /// <inheritdoc/>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <inheritdoc/>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override Int32 GetByteLength()
        {
            Int32 length = base.GetByteLength();
            return length;
        }


        public GetNumberOfLinksResponse Clone()
        {
            GetNumberOfLinksResponse clone = new GetNumberOfLinksResponse();
            // MaxLinks is the only value copied into the clone; the connection and event
            // subscribers are not carried over.
            clone.MaxLinks = MaxLinks;

            return clone;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Caution: Request may contain different parameters than this response.
        /// </summary>
        public SetNumberOfLinksRequest ToSetRequest()
        {
            SetNumberOfLinksRequest request = new SetNumberOfLinksRequest();
            // Carries MaxLinks over so the count that was read can be written back with a set
            // request.
            request.MaxLinks = MaxLinks;
            return request;
        }
    }
}
