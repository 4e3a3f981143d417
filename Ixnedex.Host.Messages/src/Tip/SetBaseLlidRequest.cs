using System;
using System.Collections.Generic;
using System.IO;
using Utilities;
using MessageFramework = Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    #region Primary Message Class

    /// <summary>
    /// Sets the base LLID.<br />
    /// 
    /// <h3>Request Structure</h3>
    /// The request structure is as follows:
    /// <var>Default</var>: \ref Utilities::PortLabel "Interface"<br />
    /// <var>Base LLID</var>: \ref System::UInt16 "BaseLlid"<br />
    /// 
    /// <h3>Display Name</h3>Set Base LLID<br />
    /// <h3>Category</h3>\ref Ixnedex::Host::Messages::Tip::Categories::OltManagement "OLT Management"<br />
    /// <h3>ID Fields</h3>\ref Ixnedex::Host::Messages::Tip::Fields::GetBaseLlid_IDField_DefaultFieldDescriptor "Default"<br />
    /// <h3>Related Messages</h3>
    /// <ul>
    /// <li>\ref Ixnedex::Host::Messages::Tip::GetBaseLlidRequest "Get Base LLID Request"</li>
    /// <li>\ref Ixnedex::Host::Messages::Tip::GetBaseLlidResponse "Get Base LLID Response"</li>
    /// <li>\ref Ixnedex::Host::Messages::Tip::SetBaseLlidResponse "Set Base LLID Response"</li>
    /// </ul>
    /// </summary>
    public class SetBaseLlidRequest : GetBaseLlidResponseBase, MessageFramework.IMessageRequest, ICloneable, IEquatable<SetBaseLlidRequest>
    {
        /// <summary>
        /// Default constructor.<br />
        /// </summary>
        public SetBaseLlidRequest()
        {
        }

        /// <summary>
        /// Initializing constructor.<br />
        /// </summary>
        /// <param name="default_">Default</param>
        /// <param name="baseLlid">Base LLID</param>
        public SetBaseLlidRequest(
            PortLabel default_,
            UInt16 baseLlid) : this()
        {
            // A null interface throws ArgumentNullException from the Default setter.
            Default = default_;
            BaseLlid = baseLlid;
        }

        /// <summary>
        /// This message ID.<br />
        /// </summary>
        ushort MessageFramework.IMessagePart.MessageID { get { return 652; } }

        /// <summary>
        /// Sends a request.<br />
        /// </summary>
        ///
        /// <param name="olt">Instance of \ref OltCommunicationLib::OltCommunication "OltCommunication" to use.</param>
        public SendResult TrySend(OltCommunication olt)
        {
            // A blank SetBaseLlidResponse is handed over for the reply to be unpacked into. Errors
            // are left in the result and not thrown.
            return new SendResult(olt.Send(this, new SetBaseLlidResponse()));
        }

        /// <summary>
        /// Sends a request.<br />
        /// </summary>
        ///
        /// <param name="olt">Instance of \ref OltCommunicationLib::OltCommunication "OltCommunication" to use.</param>
        public SendResult Send(OltCommunication olt)
        {
            // This adds ThrowErrorExceptions to TrySend, so failures surface as exceptions.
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
            // The wait for the reply is bounded by timeout.
            return new SendResult(olt.Send(this, new SetBaseLlidResponse(), timeout));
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
            // The timeout is given in milliseconds and passed to the send as it is.
            return new SendResult(olt.Send(this, new SetBaseLlidResponse(), timeoutMs));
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
                // The interface is checked only on success, since Response may be null otherwise.
                // A reply for another interface throws IDFieldMismatchException while the result
                // is being built.
                if (IsSuccess && !Request.Default.Equals(Response.Default))
                {
                    throw new MessageFramework.IDFieldMismatchException(String.Format("ID field mismatch! Default value was {0}, is now {1}", Request.Default, Response.Default));
                }
            }

            /// <summary>
            /// The request sent to the OLT.<br />
            /// </summary>
            public new SetBaseLlidRequest Request { get { return (SetBaseLlidRequest)base.Request; } }
            /// <summary>
            /// The response message returned from the OLT.<br />
            /// <para>MAY BE NULL <i>(If <see cref="ErrorCode" /> is not equal to <see cref="SendRawMessageResponse.ErrorCodes.Success" />.)</i></para>
            /// </summary>
            public new SetBaseLlidResponse Response { get { return (SetBaseLlidResponse)base.Response; } }
        }


        /// <summary>
        /// Returns if the message is equal to another message value.<br />
        /// </summary>
        ///
        /// <param name="other">Message to compare for equality.</param>
        public bool Equals(SetBaseLlidRequest other)
        {
            // The cast to object makes this a reference null check.
            if ((object)other == null) { return false; }

            // Equality compares the interface and the base LLID, as done in the base class.
            return base.Equals(other);
        }


        /// <summary>
        /// Packs the state into a binary writer.<br />
        /// </summary>
        /// <param name="writer">Binary writer.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The wire layout is 8 bytes of interface followed by 2 bytes of LLID.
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
            // This must match Pack. It is 10 bytes, taken from the base class.
            int len = base.GetByteLength();
            return len;
        }


        /// <summary>
        /// Clones the message.<br />
        /// </summary>
        public SetBaseLlidRequest Clone()
        {
            SetBaseLlidRequest copy = new SetBaseLlidRequest();
            // The interface is cloned. The LLID is a value type, so it is copied by assignment.
            copy.Default = Default.Clone();
            copy.BaseLlid = BaseLlid;
            return copy;
        }
        object ICloneable.Clone() { return Clone(); }

        /// <summary>
        /// Returns the \ref GetBaseLlidResponse to this message.<br />
        /// </summary>
        public GetBaseLlidResponse ToGetResponse()
        {
            // This builds the Get response the device would give after this Set.
            GetBaseLlidResponse result = new GetBaseLlidResponse();
            result.Default = Default.Clone();
            result.BaseLlid = BaseLlid;
            return result;
        }
    }

    #endregion

    #region Message Description

    /// <summary>
    /// This descriptor registers message ID 652 and its conversions to the Get Base LLID messages
    /// (ID 651).
    /// </summary>
    internal class SetBaseLlidDescriptor : MessageFramework.MessageDescriptor
    {
        public SetBaseLlidDescriptor()
            : base(typeof(SetBaseLlidRequest),
                   typeof(SetBaseLlidResponse),
                   0x028C /* 652 */,
                   "SetBaseLlid",
                   "Set Base LLID",
                   "",
                   Categories.OltManagement)
        { }

        public override IEnumerable<MessageFramework.IMessageConverter> RequestConverters
        {
            get
            {
                // A Set request maps onto a Get response (651) carrying both fields.
                return new MessageFramework.IMessageConverter[] {
                    new MessageFramework.MessageConverter<SetBaseLlidRequest, GetBaseLlidResponse>("Get Base LLID Response", converter: new MessageFramework.MessagePartConverter<SetBaseLlidRequest, GetBaseLlidResponse>(ToGetResponse), linkedMessageID: 0x028B /* 651 */)
                };
            }
        }

        public override IEnumerable<MessageFramework.IMessageConverter> ResponseConverters
        {
            get
            {
                // A Set response holds only the interface, so it maps onto the Get request for
                // that interface.
                return new MessageFramework.IMessageConverter[] {
                    new MessageFramework.MessageConverter<SetBaseLlidResponse, GetBaseLlidRequest>("Get Base LLID Request", converter: new MessageFramework.MessagePartConverter<SetBaseLlidResponse, GetBaseLlidRequest>(ToGetRequest), linkedMessageID: 0x028B /* 651 */)
                };
            }
        }

        static GetBaseLlidResponse ToGetResponse(SetBaseLlidRequest source) { return source.ToGetResponse(); }
        static GetBaseLlidRequest ToGetRequest(SetBaseLlidResponse source) { return source.ToGetRequest(); }

        public override IEnumerable<MessageFramework.IFieldDescriptor> GetAllFields()
        {
            return new MessageFramework.IFieldDescriptor[] {
                new GetBaseLlid_IDField_DefaultFieldDescriptor(),
				new GetBaseLlid_Response_BaseLlidFieldDescriptor()
            };
        }

        /// <summary>
        /// Default is the ID field that SendResult checks against the reply.
        /// </summary>
        public override IEnumerable<MessageFramework.IFieldDescriptor> GetIDFields()
        {
            return new MessageFramework.IFieldDescriptor[] {
                new GetBaseLlid_IDField_DefaultFieldDescriptor()
            };
        }

        public override IEnumerable<MessageFramework.IFieldDescriptor> GetRequestFields()
        {
            return new MessageFramework.IFieldDescriptor[] {
                new GetBaseLlid_IDField_DefaultFieldDescriptor(),
				new GetBaseLlid_Response_BaseLlidFieldDescriptor()
            };
        }

        /// <summary>
        /// The response carries only the interface, matching SetBaseLlidResponse.
        /// </summary>
        public override IEnumerable<MessageFramework.IFieldDescriptor> GetResponseFields()
        {
            return new MessageFramework.IFieldDescriptor[] {
                new GetBaseLlid_IDField_DefaultFieldDescriptor()
            };
        }
    }

    #endregion
}
