/*
 * Describes one IGMP group-management message family to a message framework and implements the
 * delete request and response for it. AddOnuIgmpGroupsWithVidDescriptor gives the framework the
 * add message's types, ID 0x01BC, names and category. Its converters turn add messages into delete
 * (0x01BD) and get (0x01BE) messages by calling conversion methods on the messages themselves. Its
 * field descriptors read and write Onu, GroupsCount and Groups on any of six message types by
 * checking the runtime type. The delete request packs an ONU address, a one-byte count and the
 * groups, while its response carries only the ONU. Send hands a fresh response to the OLT
 * connection, and SendResult checks that the ONU came back unchanged.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Ixnedex.Host.Messages.Tip
{
    #region Descriptor

    /// <summary>
    /// Holds metadata only; it has no message state, and every member returns new objects or
    /// constants on each call.
    /// </summary>
    internal sealed class AddOnuIgmpGroupsWithVidDescriptor : MessageFramework.MessageDescriptor
    {
        #region MessageID

        public override Type RequestType { get { return typeof(AddOnuIgmpGroupsWithVidRequest); } }
        public override Type ResponseType { get { return typeof(AddOnuIgmpGroupsWithVidResponse); } }
        public override UInt16 MessageID { get { return 0x01BC; } }
        public override String ShortName { get { return "AddOnuIgmpGroupsWithVid"; } }
        public override String LongName { get { return "Add ONU IGMP Groups with VID"; } }
        public override String Description { get { return "Manage ONU IGMP groups"; } }

        #endregion
        #region Category

        public override MessageFramework.ICategory Category { get { return Categories.Igmp; } }

        #endregion
        #region Converters

        /// <summary>
        /// Each converter is built from a display label, the target message ID and a static method.
        /// The add request maps to the delete request and the get response, the message types whose
        /// Groups and GroupsCount fields the field descriptors below serve.
        /// </summary>
        public override IEnumerable<MessageFramework.IMessageConverter> RequestConverters
        {
            get
            {
                return new MessageFramework.IMessageConverter[]
                {
                    new MessageFramework.MessageConverter<AddOnuIgmpGroupsWithVidRequest, DeleteOnuIgmpGroupWithVidRequest>
                        ("To Delete ONU IGMP Group with VID Request", 0x01BD, ToDeleteRequest),
                    new MessageFramework.MessageConverter<AddOnuIgmpGroupsWithVidRequest, GetOnuIgmpGroupWithVidResponse>
                        ("To Get ONU IGMP Group with VID Response", 0x01BE, ToGetResponse),
                };
            }
        }

        /// <summary>
        /// Only forwards to the source message's own conversion method, so the copy logic lives
        /// with the message classes.
        /// </summary>
        private static DeleteOnuIgmpGroupWithVidRequest ToDeleteRequest(AddOnuIgmpGroupsWithVidRequest source)
        {
            return source.ToDeleteRequest();
        }

        private static GetOnuIgmpGroupWithVidResponse ToGetResponse(AddOnuIgmpGroupsWithVidRequest source)
        {
            return source.ToGetResponse();
        }

        /// <summary>
        /// The add response maps to the delete response and the get request. The matching
        /// ToDeleteResponse and ToGetRequest methods shown below copy only Onu.
        /// </summary>
        public override IEnumerable<MessageFramework.IMessageConverter> ResponseConverters
        {
            get
            {
                return new MessageFramework.IMessageConverter[]
                {
                    new MessageFramework.MessageConverter<AddOnuIgmpGroupsWithVidResponse, DeleteOnuIgmpGroupWithVidResponse>
                        ("To Delete ONU IGMP Group with VID Response", 0x01BD, ToDeleteResponse),
                    new MessageFramework.MessageConverter<AddOnuIgmpGroupsWithVidResponse, GetOnuIgmpGroupWithVidRequest>
                        ("To Get ONU IGMP Group with VID Request", 0x01BE, ToGetRequest),
                };
            }
        }

        private static DeleteOnuIgmpGroupWithVidResponse ToDeleteResponse(AddOnuIgmpGroupsWithVidResponse source)
        {
            return source.ToDeleteResponse();
        }

        private static GetOnuIgmpGroupWithVidRequest ToGetRequest(AddOnuIgmpGroupsWithVidResponse source)
        {
            return source.ToGetRequest();
        }

        #endregion
        #region Fields

        /// <summary>
        /// Serves every message type in the family: each accessor tests the parent against the six
        /// types in turn and uses the first match. A null parent throws ArgumentNullException, and
        /// any other type throws ArgumentException.
        /// </summary>
        private class OnuIDFieldDescriptor : MessageFramework.FieldDescriptor<Utilities.MacAddress>
        {
            public override String ShortName { get { return "Onu"; } }
            public override String LongName { get { return "ONU"; } }
            public override String Description { get { return "Target ONU"; } }

            public override Utilities.MacAddress GetValue(Object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if (parent is AddOnuIgmpGroupsWithVidRequest) { return (parent as AddOnuIgmpGroupsWithVidRequest).Onu; }
                if (parent is AddOnuIgmpGroupsWithVidResponse) { return (parent as AddOnuIgmpGroupsWithVidResponse).Onu; }
                if (parent is DeleteOnuIgmpGroupWithVidRequest) { return (parent as DeleteOnuIgmpGroupWithVidRequest).Onu; }
                if (parent is DeleteOnuIgmpGroupWithVidResponse) { return (parent as DeleteOnuIgmpGroupWithVidResponse).Onu; }
                if (parent is GetOnuIgmpGroupWithVidRequest) { return (parent as GetOnuIgmpGroupWithVidRequest).Onu; }
                if (parent is GetOnuIgmpGroupWithVidResponse) { return (parent as GetOnuIgmpGroupWithVidResponse).Onu; }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigns through each type's Onu property. On the two delete types in this file, that
            /// setter throws ArgumentNullException for a null value.
            /// </summary>
            public override void SetValue(Object parent, Utilities.MacAddress value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if (parent is AddOnuIgmpGroupsWithVidRequest) { (parent as AddOnuIgmpGroupsWithVidRequest).Onu = value; return; }
                if (parent is AddOnuIgmpGroupsWithVidResponse) { (parent as AddOnuIgmpGroupsWithVidResponse).Onu = value; return; }
                if (parent is DeleteOnuIgmpGroupWithVidRequest) { (parent as DeleteOnuIgmpGroupWithVidRequest).Onu = value; return; }
                if (parent is DeleteOnuIgmpGroupWithVidResponse) { (parent as DeleteOnuIgmpGroupWithVidResponse).Onu = value; return; }
                if (parent is GetOnuIgmpGroupWithVidRequest) { (parent as GetOnuIgmpGroupWithVidRequest).Onu = value; return; }
                if (parent is GetOnuIgmpGroupWithVidResponse) { (parent as GetOnuIgmpGroupWithVidResponse).Onu = value; return; }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Read-only because the value is derived from Groups.Count; CanSetValue is false and no
        /// SetValue is provided. Only the three types that carry a group list are accepted.
        /// </summary>
        private class GroupsCountRequestFieldDescriptor : MessageFramework.FieldDescriptor<Byte>
        {
            public override String ShortName { get { return "GroupsCount"; } }
            public override String LongName { get { return "Groups Count"; } }
            public override String Description { get { return "Number of elements in Groups"; } }

            public override Boolean CanSetValue { get { return false; } }

            public override Byte GetValue(Object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if (parent is AddOnuIgmpGroupsWithVidRequest) { return (parent as AddOnuIgmpGroupsWithVidRequest).GroupsCount; }
                if (parent is DeleteOnuIgmpGroupWithVidRequest) { return (parent as DeleteOnuIgmpGroupWithVidRequest).GroupsCount; }
                if (parent is GetOnuIgmpGroupWithVidResponse) { return (parent as GetOnuIgmpGroupWithVidResponse).GroupsCount; }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Gives list access to Groups on the same three group-carrying types as the count
        /// descriptor.
        /// </summary>
        private class GroupsRequestFieldDescriptor : MessageFramework.FieldDescriptor<MessageFramework.BoundedList<Messages.Tip.Structures.OnuIgmpGroup>>
        {
            public override String ShortName { get { return "Groups"; } }
            public override String LongName { get { return "Groups"; } }
            public override String Description { get { return "IGMP group information"; } }

            /// <summary>
            /// Builds the list info around a fresh instance of this same descriptor and passes null
            /// for the other three arguments.
            /// </summary>
            public override MessageFramework.IListFieldInfo GetListInfo()
            {
                return new MessageFramework.ListFieldInfo<Messages.Tip.Structures.OnuIgmpGroup>
                    (null, null, new GroupsRequestFieldDescriptor(), null);
            }

            public override MessageFramework.BoundedList<Messages.Tip.Structures.OnuIgmpGroup> GetValue(Object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if (parent is AddOnuIgmpGroupsWithVidRequest) { return (parent as AddOnuIgmpGroupsWithVidRequest).Groups; }
                if (parent is DeleteOnuIgmpGroupWithVidRequest) { return (parent as DeleteOnuIgmpGroupWithVidRequest).Groups; }
                if (parent is GetOnuIgmpGroupWithVidResponse) { return (parent as GetOnuIgmpGroupWithVidResponse).Groups; }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// On DeleteOnuIgmpGroupWithVidRequest, this assignment goes through the Groups setter.
            /// That setter rejects null and any list whose MinimumEntries or MaximumEntries differ
            /// from the current list.
            /// </summary>
            public override void SetValue(Object parent, MessageFramework.BoundedList<Messages.Tip.Structures.OnuIgmpGroup> value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if (parent is AddOnuIgmpGroupsWithVidRequest) { (parent as AddOnuIgmpGroupsWithVidRequest).Groups = value; return; }
                if (parent is DeleteOnuIgmpGroupWithVidRequest) { (parent as DeleteOnuIgmpGroupWithVidRequest).Groups = value; return; }
                if (parent is GetOnuIgmpGroupWithVidResponse) { (parent as GetOnuIgmpGroupWithVidResponse).Groups = value; return; }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Lists the fields in the same order that DeleteOnuIgmpGroupWithVidRequest.Pack writes
        /// them: Onu, then the count, then the groups.
        /// </summary>
        public override IEnumerable<MessageFramework.IFieldDescriptor> GetAllFields()
        {
            return new MessageFramework.IFieldDescriptor[]
            {
                new OnuIDFieldDescriptor(),
                new GroupsCountRequestFieldDescriptor(),
                new GroupsRequestFieldDescriptor(),
            };
        }

        /// <summary>
        /// Onu is the only ID field, which is the value SendResult compares between request and
        /// response.
        /// </summary>
        public override IEnumerable<MessageFramework.IFieldDescriptor> GetIDFields()
        {
            return new MessageFramework.IFieldDescriptor[]
            {
                new OnuIDFieldDescriptor(),
            };
        }

        public override IEnumerable<MessageFramework.IFieldDescriptor> GetRequestFields()
        {
            return new MessageFramework.IFieldDescriptor[]
            {
                new OnuIDFieldDescriptor(),
                new GroupsCountRequestFieldDescriptor(),
                new GroupsRequestFieldDescriptor(),
            };
        }

        /// <summary>
        /// Responses carry only the ONU, with no group data.
        /// </summary>
        public override IEnumerable<MessageFramework.IFieldDescriptor> GetResponseFields()
        {
            return new MessageFramework.IFieldDescriptor[]
            {
                new OnuIDFieldDescriptor(),
            };
        }

        #endregion
    }

    #endregion

    #region Requests and Responses

    /// <summary>
    /// Sends a list of IGMP groups to remove for one ONU. Both fields are non-null from
    /// construction on, because the constructor sets them and the setters reject null.
    /// </summary>
    public sealed class DeleteOnuIgmpGroupWithVidRequest : MessageFramework.PackableBase, MessageFramework.IMessageRequest, ICloneable, IEquatable<DeleteOnuIgmpGroupWithVidRequest>
    {
        Utilities.MacAddress onu;
        MessageFramework.BoundedList<Messages.Tip.Structures.OnuIgmpGroup> groups;

        public DeleteOnuIgmpGroupWithVidRequest()
        {
            this.onu = new Utilities.MacAddress();
            this.groups = new MessageFramework.BoundedList<Messages.Tip.Structures.OnuIgmpGroup>();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so Groups already exists when AddRange
        /// appends the supplied groups. A null onu throws from the Onu setter.
        /// </summary>
        public DeleteOnuIgmpGroupWithVidRequest(Utilities.MacAddress onu, IEnumerable<Messages.Tip.Structures.OnuIgmpGroup> groups) : this()
        {
            this.Onu = onu;
            this.Groups.AddRange(groups);
        }

        public Utilities.MacAddress Onu
        {
            get { return this.onu; }
            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                this.onu = value;
            }
        }

        /// <summary>
        /// The count comes from Groups.Count and is cast to a byte, which keeps only the low eight
        /// bits. The wire format holds this count in a single byte ahead of the group entries.
        /// </summary>
        public Byte GroupsCount { get { return (Byte)this.Groups.Count; } }

        public MessageFramework.BoundedList<Messages.Tip.Structures.OnuIgmpGroup> Groups
        {
            get { return this.groups; }
            // Swapping the list is allowed only when the new list has the same MinimumEntries and
            // MaximumEntries as the current one. This keeps the list bounds fixed for the life of
            // the message, including when Clone and the To methods assign copies.
            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                if (value.MinimumEntries != this.groups.MinimumEntries ||
                    value.MaximumEntries != this.groups.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.groups = value;
            }
        }

        #region Send methods

        /// <summary>
        /// Implemented explicitly, and it returns the same ID as DeleteOnuIgmpGroupWithVidResponse.
        /// </summary>
        UInt16 MessageFramework.IMessagePart.MessageID { get { return 0x01BD; } }

        /// <summary>
        /// Each overload hands an empty response object to the OLT connection to receive the reply.
        /// The overloads differ only in how the timeout is given: none, a TimeSpan or milliseconds.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new DeleteOnuIgmpGroupWithVidResponse()));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new DeleteOnuIgmpGroupWithVidResponse(), timeout));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new DeleteOnuIgmpGroupWithVidResponse(), timeoutMs));
        }

        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
            {
                // The ONU check runs only when the send succeeded. A mismatch throws
                // IDFieldMismatchException from the constructor, so the caller gets an exception
                // instead of a result.
                if (this.IsSuccess && !this.Request.Onu.Equals(this.Response.Onu))
                {
                    throw new MessageFramework.IDFieldMismatchException(String.Format(
                        "ID field mismatch! Onu value was {0}, is now {1}", this.Request.Onu, this.Response.Onu));
                }
            }

            /// <summary>
            /// Casts the base request and response back to the concrete delete types; the casts
            /// hold because Send always passes these types.
            /// </summary>
            public new DeleteOnuIgmpGroupWithVidRequest Request { get { return (DeleteOnuIgmpGroupWithVidRequest)base.Request; } }
            public new DeleteOnuIgmpGroupWithVidResponse Response { get { return (DeleteOnuIgmpGroupWithVidResponse)base.Response; } }
        }

        #endregion
        #region Equality

        /// <summary>
        /// Two requests are equal when their ONU matches and their group lists have equal entries;
        /// a null argument gives false.
        /// </summary>
        public Boolean Equals(DeleteOnuIgmpGroupWithVidRequest other)
        {
            if (other == null) return false;

            return (this.Onu.Equals(other.Onu) &&
                    this.Groups.EntriesEqual(other.Groups));
        }

        #endregion
        #region Packing

        /// <summary>
        /// Wire layout: the ONU, one count byte, then each group in list order. For example, two
        /// groups give the ONU bytes, the byte 2, group 0 and group 1.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.Onu.Pack(writer);
            writer.Write(this.GroupsCount);
            for (Int32 i = 0; i < this.Groups.Count; ++i) { this.Groups[i].Pack(writer); }
        }

        /// <summary>
        /// Reads the ONU into the existing object, then reads the count byte and clears the list.
        /// It then unpacks exactly that many groups, so a count of 0 leaves Groups empty.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            this.Onu.Unpack(reader);
            Byte _count; // count field
            _count = reader.ReadByte();
            this.Groups.Clear();
            while (this.Groups.Count < _count)
            {
                var item = new Messages.Tip.Structures.OnuIgmpGroup();  // Unpack next item
                item.Unpack(reader);
                this.Groups.Add(item);
            }
        }

        /// <summary>
        /// Must stay in step with Pack: 6 bytes for the ONU, 1 for the count, plus each group's own
        /// length. A request with no groups is therefore 7 bytes.
        /// </summary>
        public Int32 GetByteLength()
        {
            var length = 0;
            length += 6; // for Onu
            length++; // for GroupsCount
            for (Int32 i = 0; i < this.Groups.Count; ++i) { length += this.Groups[i].GetByteLength(); }
            return length;
        }

        #endregion
        #region Cloning

        /// <summary>
        /// Builds a deep copy by cloning the ONU and the group list. The copies are assigned
        /// through the setters, so the cloned list must keep the original bounds.
        /// </summary>
        public DeleteOnuIgmpGroupWithVidRequest Clone()
        {
            var message = new DeleteOnuIgmpGroupWithVidRequest();
            message.Onu = this.Onu.Clone();
            message.Groups = this.Groups.Clone();
            return message;
        }

        object ICloneable.Clone() { return this.Clone(); }

        #endregion

        /// <summary>
        /// Copies the ONU and groups into an add request, the reverse of the add-to-delete
        /// converter.
        /// </summary>
        public AddOnuIgmpGroupsWithVidRequest ToAddRequest()
        {
            var message = new AddOnuIgmpGroupsWithVidRequest();
            message.Onu = this.Onu.Clone();
            message.Groups = this.Groups.Clone();
            return message;
        }

        /// <summary>
        /// Produces a get response carrying the same ONU and a cloned group list.
        /// </summary>
        public GetOnuIgmpGroupWithVidResponse ToGetResponse()
        {
            var message = new GetOnuIgmpGroupWithVidResponse();
            message.Onu = this.Onu.Clone();
            message.Groups = this.Groups.Clone();
            return message;
        }
    }

    /// <summary>
    /// Reply to the delete request; it carries only the ONU, which SendResult compares with the
    /// request.
    /// </summary>
    public sealed class DeleteOnuIgmpGroupWithVidResponse : MessageFramework.PackableBase, MessageFramework.IMessageResponse, ICloneable, IEquatable<DeleteOnuIgmpGroupWithVidResponse>
    {
        Utilities.MacAddress onu;

        public DeleteOnuIgmpGroupWithVidResponse()
        {
            this.onu = new Utilities.MacAddress();
        }

        public Utilities.MacAddress Onu
        {
            get { return this.onu; }
            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                this.onu = value;
            }
        }

        /// <summary>
        /// Returns the same ID as the request, 0x01BD.
        /// </summary>
        UInt16 MessageFramework.IMessagePart.MessageID { get { return 0x01BD; } }

        #region Equality

        /// <summary>
        /// Equality depends on the ONU alone, because it is the only field; a null argument gives
        /// false.
        /// </summary>
        public Boolean Equals(DeleteOnuIgmpGroupWithVidResponse other)
        {
            if (other == null) return false;

            return this.Onu.Equals(other.Onu);
        }

        #endregion
        #region Packing

        /// <summary>
        /// The packed form is only the ONU bytes.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.Onu.Pack(writer);
        }

        /// <summary>
        /// Overwrites the existing ONU object in place rather than replacing it.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            this.Onu.Unpack(reader);
        }

        /// <summary>
        /// Always 6, matching the single ONU written by Pack.
        /// </summary>
        public Int32 GetByteLength()
        {
            var length = 0;
            length += 6; // for Onu
            return length;
        }

        #endregion
        #region Cloning

        /// <summary>
        /// Copies the ONU through its Clone, so the new response shares no state with this one.
        /// </summary>
        public DeleteOnuIgmpGroupWithVidResponse Clone()
        {
            var message = new DeleteOnuIgmpGroupWithVidResponse();
            message.Onu = this.Onu.Clone();
            return message;
        }

        object ICloneable.Clone() { return this.Clone(); }

        #endregion

        /// <summary>
        /// Maps back to the add response, which by the descriptor's field lists also carries only
        /// the ONU.
        /// </summary>
        public AddOnuIgmpGroupsWithVidResponse ToAddResponse()
        {
            var message = new AddOnuIgmpGroupsWithVidResponse();
            message.Onu = this.Onu.Clone();
            return message;
        }

        /// <summary>
        /// Builds a get request for the same ONU from the cloned address.
        /// </summary>
        public GetOnuIgmpGroupWithVidRequest ToGetRequest()
        {
            var message = new GetOnuIgmpGroupWithVidRequest();
            message.Onu = this.Onu.Clone();
            return message;
        }
    }

    #endregion
}
