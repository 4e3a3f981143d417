using System;
using System.Collections.Generic;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Represents the <see cref="AddOnuIPMulticastGroupsRequest"/> message.
    /// </summary>
    public class AddOnuIPMulticastGroupsRequest
        : GetOnuIPMulticastGroupsResponseBase
        , IMessageRequest
        , IEquatable<AddOnuIPMulticastGroupsRequest>
    {


        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            get
            {
                // Shared by request and reply; the paired add, get and delete messages use nearby
                // IDs 494 and 496.
                return 495;
            }
        }

        #endregion

        public AddOnuIPMulticastGroupsRequest()
            : base()
        {
        }

        public AddOnuIPMulticastGroupsRequest(MacAddress onu,
            IEnumerable<OnuMulticastGroupConfig> groups)
            : this()
        {
            this.Onu = onu;
            // Groups are added to the existing list rather than replacing it; a null sequence is
            // passed straight to the list.
            this.Groups.AddRange(groups);
        }

        public AddOnuIPMulticastGroupsRequest(MacAddress onu, params OnuMulticastGroupConfig[] groups)
            : this()
        {
            this.Onu = onu;
            this.Groups.AddRange(groups);
        }

        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new AddOnuIPMulticastGroupsResponse()));
        }

        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new AddOnuIPMulticastGroupsResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new AddOnuIPMulticastGroupsResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #region IEquatable<AddOnuIPMulticastGroupsRequest> Members

        /// <summary>
        /// Determines if the value of the specified instance of <see cref="AddOnuIPMulticastGroupsRequest"/> is equal to this instance.
        /// </summary>
        /// <param name="other"><see cref="AddOnuIPMulticastGroupsRequest"/> to compare with this instance.</param>
        /// <returns>true if the specified instance is equal to this instance; otherwise, false.</returns>
        public bool Equals(AddOnuIPMulticastGroupsRequest other)
        {
            if (other == null) return false;

            return base.Equals(other);
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Packs this instance into a <see cref="BinaryWriter"/>.
        /// </summary>
        /// <param name="writer">
        /// <see cref="BinaryWriter"/> that is used to write message to.
        /// </param>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Value of 0x{A0:X2}{A1:X2}{A2:X2}{A3:X2}{A4:X2}{A5:X2} is invalid for A of Onu.
        /// Must not be a network management MAC(17-77-77-FD-77-77) or a broadcast MAC(FF-FF-FF-FF-FF-FF).;Onu
        /// </exception>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpack <see cref="IPackable"/> instance from a <see cref="BinaryReader"/>.
        /// </summary>
        /// <param name="reader">Source of packed bytes.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Gets the byte length.
        /// </summary>
        /// <returns>
        /// Byte length.
        /// </returns>
        public override int GetByteLength()
        {
            var length = base.GetByteLength();
            return length;
        }

        #endregion

        /// <summary>
        /// Creates a new <see cref="AddOnuIPMulticastGroupsRequest"/> that is a copy of the current instance.
        /// </summary>
        /// <returns><see cref="AddOnuIPMulticastGroupsRequest"/> copy of this instance.</returns>
        public AddOnuIPMulticastGroupsRequest Clone()
        {
            var result = new AddOnuIPMulticastGroupsRequest();
            result.Onu = Onu.Clone();
            result.Groups = this.Groups.Clone();
            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #region Message Converters

        /// <summary>
        /// Convert the Request to a Get Response
        /// </summary>
        public GetOnuIPMulticastGroupsResponse ToGetResponse()
        {
            var result = new GetOnuIPMulticastGroupsResponse();
            result.Onu = Onu.Clone();
            result.Groups = this.Groups.Clone();
            // The copy gets its own clones, so changing the converted message leaves this request
            // unchanged.
            return result;
        }

        /// <summary>
        /// Convert the Request to a Delete Request
        /// </summary>
        public DeleteOnuIPMulticastGroupsRequest ToDeleteRequest()
        {
            var result = new DeleteOnuIPMulticastGroupsRequest();
            result.Onu = Onu.Clone();
            result.Groups = this.Groups.Clone();
            return result;
        }
        #endregion

        #region Message-specific Send Result Class
        /// <summary>
        /// Result of sending a raw message over a communications channel.
        /// </summary>
        public class SendResult
            : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // A successful reply naming a different ONU address throws, so the reply is always
                // for the ONU the groups were added to.
                if (IsSuccess && !Request.Onu.Equals(Response.Onu))
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Onu value was {0}, is now {1}", Request.Onu, Response.Onu));
            }

            public new AddOnuIPMulticastGroupsRequest Request
            {
                get
                {
                    return (AddOnuIPMulticastGroupsRequest)base.Request;
                }
            }

            public new AddOnuIPMulticastGroupsResponse Response
            {
                get
                {
                    return (AddOnuIPMulticastGroupsResponse)base.Response;
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Represents the <see cref="AddOnuIPMulticastGroupsResponse"/> message.
    /// </summary>
    public class AddOnuIPMulticastGroupsResponse
        : GetOnuIPMulticastGroupsRequestBase
        , IMessageResponse
        , IEquatable<AddOnuIPMulticastGroupsResponse>
    {


        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            get
            {
                return 495;
            }
        }

        #endregion

        public AddOnuIPMulticastGroupsResponse()
            : base()
        {
        }

        #region IEquatable<AddOnuIPMulticastGroupsResponse> Members

        /// <summary>
        /// Determines if the value of the specified instance of <see cref="AddOnuIPMulticastGroupsResponse"/> is equal to this instance.
        /// </summary>
        /// <param name="other"><see cref="AddOnuIPMulticastGroupsResponse"/> to compare with this instance.</param>
        /// <returns>true if the specified instance is equal to this instance; otherwise, false.</returns>
        public bool Equals(AddOnuIPMulticastGroupsResponse other)
        {
            if (other == null) return false;

            return base.Equals(other);
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Packs this instance into a <see cref="BinaryWriter"/>.
        /// </summary>
        /// <param name="writer">
        /// <see cref="BinaryWriter"/> that is used to write message to.
        /// </param>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Value of 0x{A0:X2}{A1:X2}{A2:X2}{A3:X2}{A4:X2}{A5:X2} is invalid for A of Onu.
        /// Must not be a network management MAC(17-77-77-FD-77-77) or a broadcast MAC(FF-FF-FF-FF-FF-FF).;Onu
        /// </exception>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpack <see cref="IPackable"/> instance from a <see cref="BinaryReader"/>.
        /// </summary>
        /// <param name="reader">Source of packed bytes.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Gets the byte length.
        /// </summary>
        /// <returns>
        /// Byte length.
        /// </returns>
        public override int GetByteLength()
        {
            var length = base.GetByteLength();
            return length;
        }

        #endregion

        /// <summary>
        /// Creates a new <see cref="AddOnuIPMulticastGroupsResponse"/> that is a copy of the current instance.
        /// </summary>
        /// <returns><see cref="AddOnuIPMulticastGroupsResponse"/> copy of this instance.</returns>
        public AddOnuIPMulticastGroupsResponse Clone()
        {
            var result = new AddOnuIPMulticastGroupsResponse();
            // Only the ONU address is copied because the reply carries no group list.
            result.Onu = Onu.Clone();
            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #region Message Converters

        /// <summary>
        /// Convert the Response to a Get Request
        /// </summary>
        public GetOnuIPMulticastGroupsRequest ToGetRequest()
        {
            var result = new GetOnuIPMulticastGroupsRequest();
            result.Onu = Onu.Clone();
            return result;
        }

        /// <summary>
        /// Convert the Response to a Delete Response
        /// </summary>
        public DeleteOnuIPMulticastGroupsResponse ToDeleteResponse()
        {
            var result = new DeleteOnuIPMulticastGroupsResponse();
            result.Onu = Onu.Clone();
            return result;
        }
        #endregion
    }

    internal class AddOnuIPMulticastGroupsDescriptor
        : MessageDescriptor
    {
        public AddOnuIPMulticastGroupsDescriptor()
            : base(typeof(AddOnuIPMulticastGroupsRequest), typeof(AddOnuIPMulticastGroupsResponse),
            495, "AddOnuIPMulticastGroups", "Add ONU IP Multicast Groups", "Manage ONU multicast groups", Categories.Igmp)
        { }


        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOnuIPMulticastGroups_IDField_OnuFieldDescriptor(),
                new GetOnuIPMulticastGroups_Response_GroupsCountFieldDescriptor(),
                new GetOnuIPMulticastGroups_Response_GroupsFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOnuIPMulticastGroups_IDField_OnuFieldDescriptor(),
            };
        }

        /// <summary>
        /// The request carries the ONU address, the group count and the groups, while the reply
        /// carries only the address.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOnuIPMulticastGroups_IDField_OnuFieldDescriptor(),
                new GetOnuIPMulticastGroups_Response_GroupsCountFieldDescriptor(),
                new GetOnuIPMulticastGroups_Response_GroupsFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOnuIPMulticastGroups_IDField_OnuFieldDescriptor(),
            };
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Lets tools turn an add request into the matching get reply (494) or delete
                // request (496) using the same ONU and groups.
                return new IMessageConverter[]
                {
                    new MessageConverter<AddOnuIPMulticastGroupsRequest, GetOnuIPMulticastGroupsResponse>(
                    "Get ONU IP Multicast Groups Response",
                    494, 
                    ToGetResponse),
                    new MessageConverter<AddOnuIPMulticastGroupsRequest, DeleteOnuIPMulticastGroupsRequest>(
                    "Delete ONU IP Multicast Groups Request",
                    496, 
                    ToDeleteRequest),
                
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Turns the reply into a get request or delete reply for the same ONU.
                return new IMessageConverter[]
                {
                    new MessageConverter<AddOnuIPMulticastGroupsResponse, GetOnuIPMulticastGroupsRequest>(
                    "Get ONU IP Multicast Groups Request",
                    494, 
                    ToGetRequest),
                    new MessageConverter<AddOnuIPMulticastGroupsResponse, DeleteOnuIPMulticastGroupsResponse>(
                    "Delete ONU IP Multicast Groups Response",
                    496, 
                    ToDeleteResponse),
                
                };
            }

        }

        private static GetOnuIPMulticastGroupsResponse ToGetResponse(AddOnuIPMulticastGroupsRequest source)
        {
            return source.ToGetResponse();
        }

        private static DeleteOnuIPMulticastGroupsRequest ToDeleteRequest(AddOnuIPMulticastGroupsRequest source)
        {
            return source.ToDeleteRequest();
        }

        private static GetOnuIPMulticastGroupsRequest ToGetRequest(AddOnuIPMulticastGroupsResponse source)
        {
            return source.ToGetRequest();
        }

        private static DeleteOnuIPMulticastGroupsResponse ToDeleteResponse(AddOnuIPMulticastGroupsResponse source)
        {
            return source.ToDeleteResponse();
        }
    }

}
