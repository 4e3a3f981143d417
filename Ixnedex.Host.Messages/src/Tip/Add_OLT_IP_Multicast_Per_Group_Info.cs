/*
 * Defines the reply to Add OLT IP Multicast Per Group Info, message ID 0x0154, and the descriptor
 * that links it to its request type. The reply's wire format, equality and DomainId come from
 * GetOltIPMulticastPerGroupInfoRequestBase; this type adds the message ID, cloning and
 * conversions. The descriptor offers converters to the Get (0x0153) and Delete (0x0155) per-group
 * messages and reuses the Get message's field descriptors.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip {
    /// <summary>
    /// Declares no fields of its own. Its packing, length and equality all delegate to the base
    /// class.
    /// </summary>
    public class AddOltIPMulticastPerGroupInfoResponse : GetOltIPMulticastPerGroupInfoRequestBase, IMessageResponse, ICloneable, IEquatable<AddOltIPMulticastPerGroupInfoResponse>
    {
        public AddOltIPMulticastPerGroupInfoResponse() {}

        #region IMessagePart Members
        /// <summary>
        /// Implemented explicitly, so it is reached only through IMessagePart. It matches the ID
        /// given in the descriptor.
        /// </summary>
        ushort IMessagePart.MessageID {
            get { return 0x0154; }
        }
        #endregion

        #region IEquatable<AddOltIPMulticastPerGroupInfoResponse> Members
        public bool Equals(AddOltIPMulticastPerGroupInfoResponse other) {
            if (other == null) {
                return false;
            }

            return base.Equals(other);
        }
        #endregion

        #region IPackable Members
        /// <summary>
        /// Delegates to the base, since this type adds no wire fields.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader) {
            base.Unpack(reader);
        }

        public override int GetByteLength() {
            int length = base.GetByteLength();
            return length;
        }
        #endregion

        #region ICloneable Members
        /// <summary>
        /// Copies only DomainId into a new reply.
        /// </summary>
        public AddOltIPMulticastPerGroupInfoResponse Clone() {
            AddOltIPMulticastPerGroupInfoResponse result = new AddOltIPMulticastPerGroupInfoResponse();
            result.DomainId = DomainId;
            return result;
        }

        object ICloneable.Clone() {
            return Clone();
        }
        #endregion

        /// <summary>
        /// Builds a Get request for the same domain from this reply.
        /// </summary>
        public GetOltIPMulticastPerGroupInfoRequest ToGetRequest() {
            GetOltIPMulticastPerGroupInfoRequest data = new GetOltIPMulticastPerGroupInfoRequest();
            data.DomainId = DomainId;
            return data;
        }

        /// <summary>
        /// Builds a Delete response carrying the same domain ID.
        /// </summary>
        public DeleteOltIPMulticastPerGroupInfoResponse ToDeleteResponse() {
            DeleteOltIPMulticastPerGroupInfoResponse data = new DeleteOltIPMulticastPerGroupInfoResponse();
            data.DomainId = DomainId;
            return data;
        }
    }

    /// <summary>
    /// Links the request and response types to ID 0x0154, a name, a display text, a description and
    /// the IGMP category.
    /// </summary>
    internal class AddOltIPMulticastPerGroupInfoDescriptor : MessageDescriptor {
        public AddOltIPMulticastPerGroupInfoDescriptor()
            : base(
            typeof(AddOltIPMulticastPerGroupInfoRequest),
            typeof(AddOltIPMulticastPerGroupInfoResponse),
            0x0154,
            "AddOltIPMulticastPerGroupInfo",
            "Add OLT IP Multicast Per Group Info",
            "Manage OLT IGMP info per-group",
            Categories.Igmp)
        {}

        #region IMessageDescriptor Members
        /// <summary>
        /// Returns a new array on each read. It converts a request into a Get response (0x0153) or
        /// a Delete request (0x0155), using the request's own conversion methods.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters {
            get {
                return new IMessageConverter[] {
                    new MessageConverter<AddOltIPMulticastPerGroupInfoRequest, GetOltIPMulticastPerGroupInfoResponse>("Get OLT IP Multicast Per Group Info Response", 0x0153, ToGetResponse),
                    new MessageConverter<AddOltIPMulticastPerGroupInfoRequest, DeleteOltIPMulticastPerGroupInfoRequest>("Delete OLT IP Multicast Per Group Info Request", 0x0155, ToDeleteRequest)
                };
            }
        }

        /// <summary>
        /// Converts a reply into a Get request (0x0153) or a Delete response (0x0155).
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters {
            get {
                return new IMessageConverter[] {
                    new MessageConverter<AddOltIPMulticastPerGroupInfoResponse, GetOltIPMulticastPerGroupInfoRequest>("Get OLT IP Multicast Per Group Info Request", 0x0153, ToGetRequest),
                    new MessageConverter<AddOltIPMulticastPerGroupInfoResponse, DeleteOltIPMulticastPerGroupInfoResponse>("Delete OLT IP Multicast Per Group Info Response", 0x0155, ToDeleteResponse)
                };
            }
        }

        /// <summary>
        /// These static wrappers only forward to the instance methods, giving the converters a
        /// method with the source message as its parameter.
        /// </summary>
        private static GetOltIPMulticastPerGroupInfoResponse ToGetResponse(AddOltIPMulticastPerGroupInfoRequest source) {
            return source.ToGetResponse();
        }

        private static DeleteOltIPMulticastPerGroupInfoRequest ToDeleteRequest(AddOltIPMulticastPerGroupInfoRequest source) {
            return source.ToDeleteRequest();
        }

        private static GetOltIPMulticastPerGroupInfoRequest ToGetRequest(AddOltIPMulticastPerGroupInfoResponse source) {
            return source.ToGetRequest();
        }

        private static DeleteOltIPMulticastPerGroupInfoResponse ToDeleteResponse(AddOltIPMulticastPerGroupInfoResponse source) {
            return source.ToDeleteResponse();
        }

        /// <summary>
        /// Borrows the Get message's field descriptors. All fields and request fields are domain
        /// ID, entry count and entries.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            return new IFieldDescriptor[] {
                new GetOltIPMulticastPerGroupInfo_IDField_DomainIdFieldDescriptor(),
                new GetOltIPMulticastPerGroupInfo_Response_EntriesCountFieldDescriptor(),
                new GetOltIPMulticastPerGroupInfo_Response_EntriesFieldDescriptor()
            };
        }

        /// <summary>
        /// The domain ID is the only ID field, and it is also the only response field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields() {
            return new IFieldDescriptor[] {new GetOltIPMulticastPerGroupInfo_IDField_DomainIdFieldDescriptor()};
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields() {
            return new IFieldDescriptor[] {
                new GetOltIPMulticastPerGroupInfo_IDField_DomainIdFieldDescriptor(),
                new GetOltIPMulticastPerGroupInfo_Response_EntriesCountFieldDescriptor(),
                new GetOltIPMulticastPerGroupInfo_Response_EntriesFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            return new IFieldDescriptor[] {new GetOltIPMulticastPerGroupInfo_IDField_DomainIdFieldDescriptor()};
        }
        #endregion
    }
}
