using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    #region Primary Message Class

    /// <summary>
    /// Message used to configure the TELBEZO 2.1 H248 User TID name of an ONU port.<br />
    /// 
    /// <h3>Request Structure</h3>
    /// The request structure is as follows:
    /// <var>Target Port</var>: \ref Ixnedex::Host::Messages::Tip::Structures::TelbezoOnuPortLabel21 "TELBEZO ONU Port in Label Format"<br />
    /// <var>Name</var>: \ref Ixnedex::Host::MessageFramework::BoundedList8 "Up to 32 byte string."<br />
    /// 
    /// <h3>Display Name</h3>Set TELBEZO 2.1 H248 User TID Information<br />
    /// <h3>Category</h3>\ref Ixnedex::Host::Messages::Tip::Categories::Telbezo "TELBEZO"<br />
    /// <h3>ID Fields</h3>\ref Ixnedex::Host::Messages::Tip::Fields::GetTelbezo21H248UserTidInformation_IDField_TargetPortFieldDescriptor "Target Port"<br />
    /// <h3>Related Messages</h3>
    /// <ul>
    /// <li>\ref Ixnedex::Host::Messages::Tip::GetTelbezo21H248UserTidInformationRequest "Get TELBEZO 2.1 H248 User TID Information Request"</li>
    /// <li>\ref Ixnedex::Host::Messages::Tip::GetTelbezo21H248UserTidInformationResponse "Get TELBEZO 2.1 H248 User TID Information Response"</li>
    /// <li>\ref Ixnedex::Host::Messages::Tip::SetTelbezo21H248UserTidInformationResponse "Set TELBEZO 2.1 H248 User TID Information Response"</li>
    /// </ul>
    /// </summary>
    public class SetTelbezo21H248UserTidInformationRequest : GetTelbezo21H248UserTidInformationResponseBase, IMessageRequest, ICloneable, IEquatable<SetTelbezo21H248UserTidInformationRequest>
    {
        /// <summary>
        /// Default constructor.<br />
        /// </summary>
        public SetTelbezo21H248UserTidInformationRequest()
        {
        }

        /// <summary>
        /// Initializing constructor.<br />
        /// </summary>
        /// <param name="targetPort">Target Port</param>
        /// <param name="name">Name</param>
        public SetTelbezo21H248UserTidInformationRequest(
            TelbezoOnuPortLabelBase targetPort,
            IList<byte> name) : this()
        {
            // The base constructor has already stored a fresh TelbezoOnuPortLabel21, so a null
            // targetPort throws ArgumentNullException from the TargetPort setter.
            TargetPort = targetPort;
            // Name keeps its own bounded list and only its entries are replaced, so the bounds set
            // by the base class stay in force.
            Name.SetEntries(name);
        }

        /// <summary>
        /// This message ID.<br />
        /// </summary>
        ushort IMessagePart.MessageID { get { return 613; } }

        /// <summary>
        /// Sends a request.<br />
        /// </summary>
        ///
        /// <param name="olt">Instance of \ref OltCommunicationLib::OltCommunication "OltCommunication" to use.</param>
        public SendResult TrySend(OltCommunication olt)
        {
            // A blank response object is handed over for the reply to be unpacked into. TrySend
            // does not call ThrowErrorExceptions, so a failed send shows up only in the result.
            return new SendResult(olt.Send(this, new SetTelbezo21H248UserTidInformationResponse()));
        }

        /// <summary>
        /// Sends a request.<br />
        /// </summary>
        ///
        /// <param name="olt">Instance of \ref OltCommunicationLib::OltCommunication "OltCommunication" to use.</param>
        public SendResult Send(OltCommunication olt)
        {
            // Send is TrySend followed by ThrowErrorExceptions, so callers that want failures as
            // exceptions use this overload.
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends a request.<br />
        /// </summary>
        ///
        /// <param name="olt">Instance of \ref OltCommunicationLib::OltCommunication "OltCommunication" to use.</param>
        /// <param name="timeout">Timeout for sending.</param>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // Same as the plain TrySend, but the wait for the reply is bounded by timeout.
            return new SendResult(olt.Send(this, new SetTelbezo21H248UserTidInformationResponse(), timeout));
        }

        /// <summary>
        /// Sends a request.<br />
        /// </summary>
        ///
        /// <param name="olt">Instance of \ref OltCommunicationLib::OltCommunication "OltCommunication" to use.</param>
        /// <param name="timeout">Timeout for sending.</param>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends a request.<br />
        /// </summary>
        ///
        /// <param name="olt">Instance of \ref OltCommunicationLib::OltCommunication "OltCommunication" to use.</param>
        /// <param name="timeoutMs">Timeout in milliseconds.</param>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // Same as the plain TrySend, but the timeout is given in milliseconds and passed
            // through as it is.
            return new SendResult(olt.Send(this, new SetTelbezo21H248UserTidInformationResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends a request.<br />
        /// </summary>
        ///
        /// <param name="olt">Instance of \ref OltCommunicationLib::OltCommunication "OltCommunication" to use.</param>
        /// <param name="timeoutMs">Timeout in milliseconds.</param>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }


        /// <summary>
        /// Represents the result of a send operation.<br />
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The port check runs only on success, because Response may be null when the send
                // failed. A reply for a different port throws here, while the result is still
                // being built.
                if (IsSuccess && !Request.TargetPort.Equals(Response.TargetPort))
                {
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! TargetPort value was {0}, is now {1}", Request.TargetPort, Response.TargetPort));
                }
            }

            /// <summary>
            /// The request sent to the OLT.<br />
            /// </summary>
            public new SetTelbezo21H248UserTidInformationRequest Request { get { return (SetTelbezo21H248UserTidInformationRequest)base.Request; } }
            /// <summary>
            /// The response message returned from the OLT.<br />
            /// <para>MAY BE NULL <i>(If <see cref="ErrorCode" /> is not equal to <see cref="SendRawMessageResponse.ErrorCodes.Success" />.)</i></para>
            /// </summary>
            public new SetTelbezo21H248UserTidInformationResponse Response { get { return (SetTelbezo21H248UserTidInformationResponse)base.Response; } }
        }


        /// <summary>
        /// Returns if the message is equal to another message value.<br />
        /// </summary>
        ///
        /// <param name="other">Message to compare for equality.</param>
        public bool Equals(SetTelbezo21H248UserTidInformationRequest other)
        {
            // The cast to object makes this a reference null check and avoids any overloaded ==
            // operator.
            if ((object)other == null) { return false; }

            // Request and Response here are plain wrappers, so equality is whatever the base class
            // compares.
            return base.Equals(other);
        }


        /// <summary>
        /// Packs the state into a binary writer.<br />
        /// </summary>
        /// <param name="writer">Binary writer.</param>
        public override void Pack(BinaryWriter writer)
        {
            // This request adds no fields of its own, so the wire layout is the base class layout.
            base.Pack(writer);
        }


        /// <summary>
        /// Unpacks the binary representation into this instance.<br />
        /// </summary>
        /// <param name="reader">Binary reader.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }


        /// <summary>
        /// Gets the expected length in bytes.<br />
        /// </summary>
        public override int GetByteLength()
        {
            // The length must stay equal to what Pack writes, so it is taken from the base with
            // nothing added.
            int len = base.GetByteLength();
            return len;
        }


        /// <summary>
        /// Clones the message.<br />
        /// </summary>
        public SetTelbezo21H248UserTidInformationRequest Clone()
        {
            SetTelbezo21H248UserTidInformationRequest copy = new SetTelbezo21H248UserTidInformationRequest();
            // TargetPort and Name are cloned rather than shared, so changing the copy leaves this
            // message untouched.
            copy.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            copy.Name = Name.Clone();
            return copy;
        }
        object ICloneable.Clone() { return Clone(); }

        /// <summary>
        /// Returns the \ref GetTelbezo21H248UserTidInformationResponse to this message.<br />
        /// </summary>
        public GetTelbezo21H248UserTidInformationResponse ToGetResponse()
        {
            // This builds the Get response a device would return after this Set, with the same
            // port and name copied in.
            GetTelbezo21H248UserTidInformationResponse result = new GetTelbezo21H248UserTidInformationResponse();
            result.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            result.Name = Name.Clone();
            return result;
        }
    }

    #endregion

    #region Message Description

    /// <summary>
    /// This descriptor registers message ID 613, ties the request type to its response type, and
    /// names the conversions to the Get messages (ID 612).
    /// </summary>
    internal class SetTelbezo21H248UserTidInformationDescriptor : MessageDescriptor
    {
        public SetTelbezo21H248UserTidInformationDescriptor()
            : base(typeof(SetTelbezo21H248UserTidInformationRequest),
                   typeof(SetTelbezo21H248UserTidInformationResponse),
                   0x0265 /* 613 */,
                   "SetTelbezo21H248UserTidInformation",
                   "Set TELBEZO 2.1 H248 User TID Information",
                   "Set TELBEZO 2.1 H248 User TID Information",
                   Categories.Telbezo)
        { }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A Set request maps onto a Get response (612) with the same content.
                return new IMessageConverter[] {
                    new MessageConverter<SetTelbezo21H248UserTidInformationRequest, GetTelbezo21H248UserTidInformationResponse>("Get TELBEZO 2.1 H248 User TID Information Response", converter: new MessagePartConverter<SetTelbezo21H248UserTidInformationRequest, GetTelbezo21H248UserTidInformationResponse>(ToGetResponse), linkedMessageID: 0x0264 /* 612 */)
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // A Set response carries only the port, so it maps onto the Get request for that
                // port.
                return new IMessageConverter[] {
                    new MessageConverter<SetTelbezo21H248UserTidInformationResponse, GetTelbezo21H248UserTidInformationRequest>("Get TELBEZO 2.1 H248 User TID Information Request", converter: new MessagePartConverter<SetTelbezo21H248UserTidInformationResponse, GetTelbezo21H248UserTidInformationRequest>(ToGetRequest), linkedMessageID: 0x0264 /* 612 */)
                };
            }
        }

        static GetTelbezo21H248UserTidInformationResponse ToGetResponse(SetTelbezo21H248UserTidInformationRequest source) { return source.ToGetResponse(); }
        static GetTelbezo21H248UserTidInformationRequest ToGetRequest(SetTelbezo21H248UserTidInformationResponse source) { return source.ToGetRequest(); }

        /// <summary>
        /// The fields listed here must match what the request packs: the port first, then the name.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new GetTelbezo21H248UserTidInformation_IDField_TargetPortFieldDescriptor(),
				new GetTelbezo21H248UserTidInformation_Response_NameFieldDescriptor()
            };
        }

        /// <summary>
        /// TargetPort is the only ID field, and it is the one SendResult checks against the reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                new GetTelbezo21H248UserTidInformation_IDField_TargetPortFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new GetTelbezo21H248UserTidInformation_IDField_TargetPortFieldDescriptor(),
				new GetTelbezo21H248UserTidInformation_Response_NameFieldDescriptor()
            };
        }

        /// <summary>
        /// The response carries the port only and no name, matching
        /// SetTelbezo21H248UserTidInformationResponse.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new GetTelbezo21H248UserTidInformation_IDField_TargetPortFieldDescriptor()
            };
        }
    }

    #endregion
}
