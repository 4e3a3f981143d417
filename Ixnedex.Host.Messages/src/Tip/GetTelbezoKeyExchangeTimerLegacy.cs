using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    ///     A request to send a <see cref="GetTelbezoKeyExchangeTimerLegacyResponse" />
    /// </summary>
    /// <remarks />
    public class GetTelbezoKeyExchangeTimerLegacyRequest : GetTelbezoKeyExchangeTimerLegacyRequestBase, IMessageRequest,
                                                    IEquatable<GetTelbezoKeyExchangeTimerLegacyRequest>
    {
        /// <summary>
        /// Constructs a new <see cref="GetTelbezoKeyExchangeTimerLegacyRequest"/>.
        /// </summary>
        public GetTelbezoKeyExchangeTimerLegacyRequest()
        {}

        /// <summary>
        /// Constructs a new <see cref="GetTelbezoKeyExchangeTimerLegacyRequest"/> with the specified field values.
        /// </summary>
        public GetTelbezoKeyExchangeTimerLegacyRequest(MacAddress targetLink)
            : this()
        {
            // TargetLink is the ID field; the response must echo it or SendResult throws.
            TargetLink = targetLink;
        }

        #region IMessagePart Members

        /// <summary>
        ///     See MessageDescriptors.MessageIDs
        /// </summary>
        /// <value></value>
        UInt16 IMessagePart.MessageID
        {
            // Request and response both use ID 230; the matching set messages use 231.
            get { return 230; }
        }

        #endregion

        #region Sending methods

        /// <summary>
        ///     Sends the request and wait for the default amount of time for a response with the
        ///     matching id fields,
        ///     blocking until it gets one or the timeout occurs.
        /// </summary>
        /// <param name="olt">the OLT connection to send it on</param>
        /// <returns>
        ///    A <see cref="GetTelbezoKeyExchangeTimerLegacyRequest.SendResult"/> which may be examined for send success or error details.
        /// </returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // A fresh empty response is passed so the connection has an object of the right type
            // to unpack the reply into.
            return new SendResult(olt.Send(this, new GetTelbezoKeyExchangeTimerLegacyResponse()));
        }

        /// <summary>
        ///     Sends the request and wait for the default amount of time for a response with the
        ///     matching id fields,
        ///     blocking until it gets one or the timeout occurs.
        /// </summary>
        /// <param name="olt">the OLT connection to send it on</param>
        /// <returns>
        ///    A <see cref="GetTelbezoKeyExchangeTimerLegacyRequest.SendResult"/> which may be examined for send success or error details.
        /// </returns>
        /// <exception cref="SendRawMessageException"/>
        /// <exception cref="ResponseErrorException"/>
        /// <exception cref="MessageUnpackException"/>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // Send differs from TrySend only in turning an unsuccessful result into an exception.
            var s = TrySend(olt);
            s.ThrowErrorExceptions();
            return s;
        }

        /// <summary>
        ///     Tries to send the request and wait for the specified amount of time for a response with
        ///     the matching id fields.
        /// </summary>
        /// <param name="olt">the OLT connection to send it on</param>
        /// <param name="timeout">the amount of time to wait for a verified response</param>
        /// <returns>
        ///    A <see cref="GetTelbezoKeyExchangeTimerLegacyRequest.SendResult"/> which may be examined for send success or error details.
        /// </returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            // Same as the default send, but waits for the given timeout instead of the
            // connection's default.
            return new SendResult(olt.Send(this, new GetTelbezoKeyExchangeTimerLegacyResponse(), timeout));
        }

        /// <summary>
        ///     Sends the request and wait for the specified amount of time for a response with the
        ///     matching id fields,
        ///     blocking until it gets one or the timeout occurs.
        /// </summary>
        /// <param name="olt">the OLT connection to send it on</param>
        /// <param name="timeout">the amount of time to wait for a verified response</param>
        /// <returns>
        ///    A <see cref="GetTelbezoKeyExchangeTimerLegacyRequest.SendResult"/> which may be examined for send success or error details.
        /// </returns>
        /// <exception cref="SendRawMessageException"/>
        /// <exception cref="ResponseErrorException"/>
        /// <exception cref="MessageUnpackException"/>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            var s = TrySend(olt, timeout);
            s.ThrowErrorExceptions();
            return s;
        }

        /// <summary>
        ///     Tries to the request and wait for the specified number of milliseconds for a
        ///     response with the matching id fields.
        /// </summary>
        /// <param name="olt">the OLT connection to send it on</param>
        /// <param name="timeoutMs">the number of milliseconds to wait for a verified response</param>
        /// <returns>
        ///    A <see cref="GetTelbezoKeyExchangeTimerLegacyRequest.SendResult"/> which may be examined for send success or error details.
        /// </returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            // The timeout here is a whole number of milliseconds; for example, 2000 waits two
            // seconds.
            return new SendResult(olt.Send(this, new GetTelbezoKeyExchangeTimerLegacyResponse(), timeoutMs));
        }

        /// <summary>
        ///     Sends the request and wait for the specified number of milliseconds for a
        ///     response with the matching id fields.
        /// </summary>
        /// <param name="olt">the OLT connection to send it on</param>
        /// <param name="timeoutMs">the number of milliseconds to wait for a verified response</param>
        /// <returns>
        ///    A <see cref="GetTelbezoKeyExchangeTimerLegacyRequest.SendResult"/> which may be examined for send success or error details.
        /// </returns>
        /// <exception cref="SendRawMessageException"/>
        /// <exception cref="ResponseErrorException"/>
        /// <exception cref="MessageUnpackException"/>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            var s = TrySend(olt, timeoutMs);
            s.ThrowErrorExceptions();
            return s;
        }

        /// <summary>
        /// Indicates a send result. The <see cref="OltCommunicationLib.SendMessageResponse.Request"/> item will always exist and will be of type
        /// <see cref="GetTelbezoKeyExchangeTimerLegacyRequest" /> for <see cref="Send(OltCommunicationLib.OltCommunication)"/> and
        /// <see cref="TrySend(OltCommunicationLib.OltCommunication)"/> or <see cref="GetTelbezoKeyExchangeTimerLegacyRequest" />
        /// for the other send methods, while the <see cref="OltCommunicationLib.SendRawMessageResponse.Response"/> item will exist if and only if <see cref="OltCommunicationLib.SendRawMessageResponse.IsSuccess"/> is <c>true</c>.
        /// </summary>
        /// <remarks>
        /// Send results will only be generated if the send is successful.
        /// </remarks>
        public new class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result) 
            {
            // Only checked on success, because Response exists only then. A reply whose TargetLink
            // differs from the request's is treated as a protocol fault and throws from the
            // constructor, so no SendResult is produced.
            if (IsSuccess && !(Request.TargetLink.Equals(Response.TargetLink)))
                    // should never happen
                {
                    throw new IDFieldMismatchException(string.Format(
                        "ID field mismatch! TargetLink value was {0}, is now {1}",
                            Request.TargetLink, Response.TargetLink));
                }
            }

            /// <summary>
            /// The request for which this is a response.
            /// </summary>
            public new GetTelbezoKeyExchangeTimerLegacyRequest Request
            {
                // The casts hold because every send path builds this result from this request type
                // and a fresh response of the matching type.
                get { return (GetTelbezoKeyExchangeTimerLegacyRequest)base.Request; }
            }

            /// <summary>
            /// The received response, if one was received.
            /// </summary>
            public new GetTelbezoKeyExchangeTimerLegacyResponse Response
            {
                get { return (GetTelbezoKeyExchangeTimerLegacyResponse)base.Response; }
            }
        }
        #endregion

        #region IEquatable<GetTelbezoKeyExchangeTimerLegacyRequest> Members

        /// <summary>
        ///     Indicates whether the current object is equal to another object of
        ///     the same type.
        /// </summary>
        /// <param name="other">
        ///     An object to compare with this object.
        /// </param>
        /// <returns>
        ///     true if the current object is equal to the <paramref name="other" />
        ///     parameter; otherwise, false.
        /// </returns>
        public bool Equals(GetTelbezoKeyExchangeTimerLegacyRequest other)
        {
            if (ReferenceEquals(other, null))
                return false;

            return base.Equals(other);
        }

        #endregion

        #region IBytePackable Members

        /// <summary>
        /// Write binary-encoded data about itself to the write buffer.
        /// </summary>
        /// <param name="writer">The target buffer to write encoded data to.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Read binary-encoded data from the buffer and unpack it into itself.
        /// </summary>
        /// <param name="reader">The source buffer to read from.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Find the byte length of the packed version of this data.
        /// </summary>
        /// <returns>The number of bytes that will be written in <see cref="Pack"/>.</returns>
        public override int GetByteLength()
        {
            var s = base.GetByteLength();
            return s;
        }

        #endregion

        #region ICloneable methods

        /// <summary>
        /// Creates a new <see cref="GetTelbezoKeyExchangeTimerLegacyRequest"/> with the same values as this one.
        /// </summary>
        /// <returns>A new copy of this <see cref="GetTelbezoKeyExchangeTimerLegacyRequest"/></returns>
        public new GetTelbezoKeyExchangeTimerLegacyRequest Clone()
        {
            var n = new GetTelbezoKeyExchangeTimerLegacyRequest();
            // TargetLink is cloned so the copy does not share a MacAddress with this request.
            n.TargetLink = TargetLink.Clone();
            return n;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Creates a new <see cref="SetTelbezoKeyExchangeTimerLegacyResponse"/> from this structure.
        /// </summary>
        /// <returns>A new <see cref="SetTelbezoKeyExchangeTimerLegacyResponse"/> formed from this request.</returns>
        public SetTelbezoKeyExchangeTimerLegacyResponse ToSetResponse()
        {
            // Only TargetLink carries over, since the request has no timer value to copy.
            var n = new SetTelbezoKeyExchangeTimerLegacyResponse();
            n.TargetLink = TargetLink.Clone();
            return n;
        }
    }

    /// <summary>
    /// Registers message 230 as deprecated, with converters to the set messages with ID 231.
    /// </summary>
    internal class GetTelbezoKeyExchangeTimerLegacyDescriptor : MessageDescriptor
    {
        private static SetTelbezoKeyExchangeTimerLegacyResponse ToSetResponse(GetTelbezoKeyExchangeTimerLegacyRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetTelbezoKeyExchangeTimerLegacyRequest ToSetRequest(GetTelbezoKeyExchangeTimerLegacyResponse source)
        {
            return source.ToSetRequest();
        }

        public GetTelbezoKeyExchangeTimerLegacyDescriptor()
            :base(
                typeof(GetTelbezoKeyExchangeTimerLegacyRequest),
                typeof(GetTelbezoKeyExchangeTimerLegacyResponse),
                230,
                "GetTelbezoKeyExchangeTimerLegacy",
                "TELBEZO Get Key Exchange Timer (Legacy)",
                "Manage TELBEZO key exchange timer parameters",
                Categories.Telbezo)
        {}

        public override MessageOptions Options
        {
            // Marks the message as deprecated for tooling; sending it still works as before.
            get { return MessageOptions.Deprecated; }
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                yield return new MessageConverter<GetTelbezoKeyExchangeTimerLegacyRequest, SetTelbezoKeyExchangeTimerLegacyResponse>("TELBEZO Set Key Exchange Timer (Legacy) Response", 231, ToSetResponse);
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                yield return new MessageConverter<GetTelbezoKeyExchangeTimerLegacyResponse, SetTelbezoKeyExchangeTimerLegacyRequest>("TELBEZO Set Key Exchange Timer (Legacy) Request", 231, ToSetRequest);
            }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // TargetLink appears in the ID, request and response lists because both messages carry
            // it; Timer is in the response only.
            yield return new GetTelbezoKeyExchangeTimerLegacy_IDField_TargetLinkFieldDescriptor();
            yield return new GetTelbezoKeyExchangeTimerLegacy_Response_TimerFieldDescriptor();
        }
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            yield return new GetTelbezoKeyExchangeTimerLegacy_IDField_TargetLinkFieldDescriptor();
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            yield return new GetTelbezoKeyExchangeTimerLegacy_IDField_TargetLinkFieldDescriptor();
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            yield return new GetTelbezoKeyExchangeTimerLegacy_IDField_TargetLinkFieldDescriptor();
            yield return new GetTelbezoKeyExchangeTimerLegacy_Response_TimerFieldDescriptor();
        }
    }

    #region Field Descriptors

    // IDField TargetLink 
    internal class GetTelbezoKeyExchangeTimerLegacy_IDField_TargetLinkFieldDescriptor : FieldDescriptor<MacAddress, GetTelbezoKeyExchangeTimerLegacyRequestBase, GetTelbezoKeyExchangeTimerLegacyResponseBase>
    {
        public GetTelbezoKeyExchangeTimerLegacy_IDField_TargetLinkFieldDescriptor()
            : base(
            "TargetLink",
            "Target Link",
            "Target link MAC address")
        {}

        public override MacAddress GetValue(GetTelbezoKeyExchangeTimerLegacyRequestBase parent)
        {
            return parent.TargetLink;
        }

        public override void SetValue(GetTelbezoKeyExchangeTimerLegacyRequestBase parent, MacAddress value)
        {
            parent.TargetLink = value;
        }

        public override MacAddress GetValue(GetTelbezoKeyExchangeTimerLegacyResponseBase parent)
        {
            return parent.TargetLink;
        }

        public override void SetValue(GetTelbezoKeyExchangeTimerLegacyResponseBase parent, MacAddress value)
        {
            parent.TargetLink = value;
        }
    }
    // ResponseField Timer 
    internal class GetTelbezoKeyExchangeTimerLegacy_Response_TimerFieldDescriptor : FieldDescriptor<ushort, GetTelbezoKeyExchangeTimerLegacyResponseBase>
    {
        /// <summary>
        /// The description states that a timer of 0 disables churning; values range from 0 to 65535
        /// seconds.
        /// </summary>
        public GetTelbezoKeyExchangeTimerLegacy_Response_TimerFieldDescriptor()
            : base(
            "Timer",
            "Timer",
            "Seconds between key exchanges -- set to 0 to disable churning")
        {}

        public override ushort GetValue(GetTelbezoKeyExchangeTimerLegacyResponseBase parent)
        {
            return parent.Timer;
        }

        public override void SetValue(GetTelbezoKeyExchangeTimerLegacyResponseBase parent, ushort value)
        {
            parent.Timer = value;
        }
    }
    #endregion
}
