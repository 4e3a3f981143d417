/*
 * Defines message 281, a request and response for deleting multicast groups from an ONU port, plus
 * its descriptor. The request carries TargetPort and a Groups list, and the reply carries only
 * TargetPort. Both inherit wire layout and equality from the add-message base classes, adding the
 * message ID, send helpers, cloning and conversions. TrySend passes the request and a new response
 * to OltCommunication and wraps the outcome in SendResult. SendResult checks that a successful
 * reply names the same TargetPort; Send additionally calls ThrowErrorExceptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    #region Request
    /// <summary>
    /// Delete TELBEZO Multicast Groups
    /// </summary>
    public class DeleteTelbezoMulticastGroupsRequest : AddTelbezoMulticastGroupsRequestBase, IMessageRequest, ICloneable, IEquatable<DeleteTelbezoMulticastGroupsRequest>
    {
        public DeleteTelbezoMulticastGroupsRequest()
        { }

        /// <summary>
        /// Assigns the given port label and group list directly, without cloning. Because the
        /// parameters use the base types, any subclass instance is stored as given.
        /// </summary>
        public DeleteTelbezoMulticastGroupsRequest(TelbezoOnuPortLabelBase targetPort, TelbezoMulticastGroupListBase groups )
            : this()
        {
            TargetPort = targetPort;
            Groups = groups;
        }

        /// <summary>
        /// The value 281 must match the response's MessageID and the descriptor's ID so that
        /// request, reply and descriptor line up.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 281; }
        }

        /// <summary>
        /// Passes this request and a new response to OltCommunication.Send. The TimeSpan and int
        /// overloads below hand their limit through unchanged.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new DeleteTelbezoMulticastGroupsResponse()));
        }

        /// <summary>
        /// Differs from TrySend only by calling ThrowErrorExceptions before returning the result.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new DeleteTelbezoMulticastGroupsResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new DeleteTelbezoMulticastGroupsResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// The constructor compares ports only when IsSuccess is true, using TargetPort.Equals. A
        /// successful reply for another port throws IDFieldMismatchException even from TrySend,
        /// with both values formatted into the message.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if (IsSuccess && !Request.TargetPort.Equals(Response.TargetPort))
                    throw new IDFieldMismatchException(
                        String.Format(
                            "ID field mismatch! TargetPort value was {0}, is now {1}",
                            Request.TargetPort,
                            Response.TargetPort
                            )
                        );
            }

            /// <summary>
            /// Hides the base Request with a cast that holds for results built by this class's
            /// TrySend methods. Response below does the same.
            /// </summary>
            public new DeleteTelbezoMulticastGroupsRequest Request
            {
                get { return (DeleteTelbezoMulticastGroupsRequest)base.Request; }
            }

            public new DeleteTelbezoMulticastGroupsResponse Response
            {
                get { return (DeleteTelbezoMulticastGroupsResponse)base.Response; }
            }
        }

        /// <summary>
        /// The Object cast keeps the null check a reference comparison, free of any == overload.
        /// Null returns false; otherwise the base class's Equals decides.
        /// </summary>
        public bool Equals(DeleteTelbezoMulticastGroupsRequest other)
        {
            if ((Object) other == null) return false;
            return base.Equals( other );
        }

        /// <summary>
        /// Pack, Unpack and GetByteLength defer entirely to the base, so the bytes and length match
        /// the add-request layout.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack( writer );
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack( reader );
        }

        public override int GetByteLength()
        {
            var options = base.GetByteLength();
            return options;
        }

        /// <summary>
        /// The casts convert each Clone() result back to TelbezoOnuPortLabelBase or
        /// TelbezoMulticastGroupListBase. A null field throws NullReferenceException, and a Clone()
        /// returning another type throws InvalidCastException.
        /// </summary>
        public DeleteTelbezoMulticastGroupsRequest Clone()
        {
            var clone = new DeleteTelbezoMulticastGroupsRequest();
            clone.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            clone.Groups = (TelbezoMulticastGroupListBase)Groups.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Convert this request into a AddTelbezoMulticastGroups request.
        /// </summary>
        /// <returns>New AddTelbezoMulticastGroups request with all fields filled in.</returns>
        public AddTelbezoMulticastGroupsRequest ToAddRequest()
        {
            // Copies both fields through the same casting clones, giving an add request (280) for
            // the same port and groups.
            var request = new AddTelbezoMulticastGroupsRequest();
            request.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            request.Groups = (TelbezoMulticastGroupListBase)Groups.Clone();
            return request;
        }

    }
    #endregion

    #region Response
    /// <summary>
    /// Confirm the delete of TELBEZO Multicast Groups.
    /// </summary>
    public class DeleteTelbezoMulticastGroupsResponse : AddTelbezoMulticastGroupsResponseBase, IMessageResponse, ICloneable, IEquatable<DeleteTelbezoMulticastGroupsResponse>
    {
        public DeleteTelbezoMulticastGroupsResponse()
        { }

        /// <summary>
        /// Same ID as the request, so the framework pairs them.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 281; }
        }

        public bool Equals(DeleteTelbezoMulticastGroupsResponse other)
        {
            if ((Object) other == null) return false;
            return base.Equals( other );
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack( writer );
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack( reader );
        }

        public override int GetByteLength()
        {
            var options = base.GetByteLength();
            return options;
        }

        /// <summary>
        /// Copies only TargetPort, the single field the descriptor lists for the response.
        /// </summary>
        public DeleteTelbezoMulticastGroupsResponse Clone()
        {
            var clone = new DeleteTelbezoMulticastGroupsResponse();
            clone.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Convert this response into a AddTelbezoMulticastGroups response.
        /// </summary>
        /// <returns>New AddTelbezoMulticastGroups response with all fields filled in.</returns>
        public AddTelbezoMulticastGroupsResponse ToAddResponse()
        {
            // The add response is keyed by TargetPort alone, like this reply.
            var response = new AddTelbezoMulticastGroupsResponse();
            response.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            return response;
        }
    }
    #endregion

    #region Descriptor class
    /// <summary>
    /// Describes message 281 in the Telbezo category. The only conversion offered is to the add message
    /// (280); no get conversion is listed.
    /// </summary>
    internal class DeleteTelbezoMulticastGroupsDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Hands the base the request and response types, ID 281, two names, a description and the
        /// Telbezo category.
        /// </summary>
        public DeleteTelbezoMulticastGroupsDescriptor()
            : base(
                    typeof(DeleteTelbezoMulticastGroupsRequest),
                    typeof(DeleteTelbezoMulticastGroupsResponse),
                    281,
                    "DeleteTelbezoMulticastGroups",
                    "TELBEZO Delete Multicast Groups",
                    "Manage the list of multicast groups for an ONU port",
                    Categories.Telbezo
                    )
        { }

        /// <summary>
        /// Builds a new array on every read. Its single entry targets message 280 through the
        /// ToAddRequest adapter below.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<
                        DeleteTelbezoMulticastGroupsRequest,
                        AddTelbezoMulticastGroupsRequest>(
                            "TELBEZO Add Multicast Groups Request",
                            280,
                            ToAddRequest
                            ),
                };
            }
        }

        /// <summary>
        /// Mirrors the request side: a reply converts only to the add response for 280.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<
                        DeleteTelbezoMulticastGroupsResponse,
                        AddTelbezoMulticastGroupsResponse>(
                            "TELBEZO Add Multicast Groups Response",
                            280,
                            ToAddResponse
                            ),
                };
            }
        }

        /// <summary>
        /// Adapters that give the converters a function from source to target. Each forwards to the
        /// instance method of the same name.
        /// </summary>
        private static AddTelbezoMulticastGroupsRequest ToAddRequest(DeleteTelbezoMulticastGroupsRequest source)
        {
           return source.ToAddRequest();
        }

        private static AddTelbezoMulticastGroupsResponse ToAddResponse(DeleteTelbezoMulticastGroupsResponse source)
        {
           return source.ToAddResponse();
        }

        /// <summary>
        /// Reuses the add message's field descriptors, since delete shares its layout. TargetPort
        /// is the ID field and Groups is a request field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new AddTelbezoMulticastGroups_IDField_TargetPortFieldDescriptor(),
                new AddTelbezoMulticastGroups_Request_GroupsFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new AddTelbezoMulticastGroups_IDField_TargetPortFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new AddTelbezoMulticastGroups_IDField_TargetPortFieldDescriptor(),
                new AddTelbezoMulticastGroups_Request_GroupsFieldDescriptor(),
            };
        }

        /// <summary>
        /// Only TargetPort is listed, matching what the response's Clone and ToAddResponse copy.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new AddTelbezoMulticastGroups_IDField_TargetPortFieldDescriptor(),
            };
        }
    }
    #endregion
}
