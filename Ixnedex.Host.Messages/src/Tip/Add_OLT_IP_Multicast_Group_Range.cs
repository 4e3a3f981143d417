/*
 * Defines the Add OLT IP Multicast Group Range message pair, ID 0x01C9. The request carries a
 * domain ID and a count-prefixed list of per-group-range entries; the response carries only the
 * domain ID. Pack and Unpack use the same field order, and GetByteLength must agree with both. A
 * request is sent through OltCommunication together with a fresh response object. SendResult then
 * checks that the response echoes the request's domain ID. The descriptor passes both types and
 * the ID to MessageDescriptor, offers converters to the Get (0x01C8) and Delete (0x01CA) messages,
 * and lists the field descriptors for each side.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip {
    /// <summary>
    /// Holds a domain ID and a bounded list of range entries. Its setters raise PropertyChanged
    /// only when the stored value actually changes.
    /// </summary>
    public class GetOltIPMulticastGroupRangeResponseBase : PackableNotifyBase, IEquatable<GetOltIPMulticastGroupRangeResponseBase>
    {
        private ushort domainId;
        /// <summary>
        /// This field is never null: the parameterless constructor creates it, and the Entries
        /// setter rejects null.
        /// </summary>
        private BoundedList<OltIgmpPerGroupRangeEntry> entries;

        public GetOltIPMulticastGroupRangeResponseBase() {
            domainId = 0;
            entries = new BoundedList<OltIgmpPerGroupRangeEntry>();
        }

        /// <summary>
        /// Chains to this() so the list exists before AddRange fills it.
        /// </summary>
        public GetOltIPMulticastGroupRangeResponseBase(ushort domainId, IEnumerable<OltIgmpPerGroupRangeEntry> entries) : this() {
            DomainId = domainId;
            Entries.AddRange(entries);
        }

        public GetOltIPMulticastGroupRangeResponseBase(ushort domainId, params OltIgmpPerGroupRangeEntry[] entries) : this() {
            DomainId = domainId;
            Entries.AddRange(entries);
        }

        /// <summary> The domain ID of the OLT IP Multicast Group Range. </summary>
        public ushort DomainId {
            get { return domainId; }
            set {
                // Returning early keeps listeners from getting a PropertyChanged event for an
                // assignment that changes nothing.
                if (value == DomainId) {
                    return;
                }
                domainId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DomainId"));
            }
        }

        /// <summary>
        /// The number of per-group-range entries
        /// </summary>
        public ushort EntriesCount {
            // The count is narrowed to ushort because the wire format carries it in two bytes, as
            // Pack and GetByteLength show.
            get { return (ushort)Entries.Count; }
        }

        /// <summary> The list of per-group-range entries </summary>
        public BoundedList<OltIgmpPerGroupRangeEntry> Entries {
            get { return entries; }
            set {
                if (value == Entries) {
                    /* The same value is not an error, it just doesn't need to do anything */
                    return;
                }
                /* Don't allow the Entries to be set to null, that can cause problems with bounds checking */
                if (null == value) {
                    throw new ArgumentNullException();
                }
                // A replacement list must have the same minimum and maximum bounds as the current
                // one, so swapping lists cannot change the limits this message starts with.
                if (value.MinimumEntries != entries.MinimumEntries ||
                    value.MaximumEntries != entries.MaximumEntries) {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                entries = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Entries"));
            }
        }

        #region IEquatable<GetOltIPMulticastGroupRangeResponseBase> Members

        /// <summary>
        /// Two messages are equal when their domain IDs match and their entry lists match according
        /// to BoundedList.EntriesEqual.
        /// </summary>
        public bool Equals(GetOltIPMulticastGroupRangeResponseBase other) {
            if (other == null) {
                return false;
            }

            return
                DomainId.Equals(other.DomainId) &&
                Entries.EntriesEqual(other.Entries);
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// BinaryWriter writes the two ushorts little-endian, and each entry then packs itself. For
        /// example, domain 5 with two entries starts with the bytes 05 00 02 00, followed by the
        /// entry bytes.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            writer.Write(DomainId);
            writer.Write(EntriesCount);
            for (int i = 0; i < Entries.Count; ++i) {
                Entries[i].Pack(writer);
            }
        }

        /// <summary>
        /// Reads fields in the same order Pack writes them. Each failed read becomes a
        /// MessageUnpackException that names the field, which gives the caller a path to the bad
        /// field.
        /// </summary>
        public override void Unpack(BinaryReader reader) {
            try
            {
                DomainId = reader.ReadUInt16();
            } catch (Exception)
            {
                throw new MessageUnpackException("DomainId");
            }
            // This local hides the EntriesCount property and holds the count read from the stream,
            // which decides how many entries the loop reads.
            ushort EntriesCount = 0;
            try
            {
                EntriesCount = reader.ReadUInt16();
            } catch (Exception)
            {
                throw new MessageUnpackException("EntriesCount");
            }
            try
            {
                // Clearing first means unpacking into an object that is reused replaces its
                // entries instead of appending to them. A count of 0 leaves the list empty.
                Entries.Clear();
                while (Entries.Count < EntriesCount)
                {
                    OltIgmpPerGroupRangeEntry val = new OltIgmpPerGroupRangeEntry();
                    val.Unpack(reader);
                    Entries.Add(val);
                }
            } catch (MessageUnpackException mue)
            {
                throw new MessageUnpackException("Entries", mue.FailurePath);
            }
        }

        /// <summary>
        /// Adds 2 bytes for DomainId and 2 for the count to each entry's own length. With two
        /// entries of 6 bytes each, the result is 2 + 2 + 12 = 16.
        /// </summary>
        public virtual int GetByteLength() {
            int length = 0;
            /* DomainId */
            length += 2;
            /* EntriesCount */
            length += 2;
            /* Entries */
            for (int idx = 0; idx < Entries.Count; ++idx) {
                length += Entries[idx].GetByteLength();
            }
            return length;
        }
        #endregion
    }

    /// <summary>
    /// Adds no wire fields to its base. It supplies the message ID, the send helpers, cloning and
    /// conversions to related messages.
    /// </summary>
    public class AddOltIPMulticastGroupRangeRequest : GetOltIPMulticastGroupRangeResponseBase, IMessageRequest, ICloneable, IEquatable<AddOltIPMulticastGroupRangeRequest>
    {
        public AddOltIPMulticastGroupRangeRequest() {}

        public AddOltIPMulticastGroupRangeRequest(ushort domainId, IEnumerable<OltIgmpPerGroupRangeEntry> entries) : this() {
            DomainId = domainId;
            Entries.AddRange(entries);
        }

        public AddOltIPMulticastGroupRangeRequest(ushort domainId, params OltIgmpPerGroupRangeEntry[] entries) : this() {
            DomainId = domainId;
            Entries.AddRange(entries);
        }

        #region IMessagePart Members
        /// <summary>
        /// Implemented explicitly, so it can only be read through IMessagePart. It matches the
        /// response's ID and the descriptor's ID.
        /// </summary>
        ushort IMessagePart.MessageID {
            get { return 0x01C9; }
        }
        #endregion

        /// <summary>
        /// Passes olt.Send a new, empty response to fill. Even TrySend can throw, because the
        /// SendResult constructor raises IDFieldMismatchException when a successful reply has a
        /// different domain ID.
        /// </summary>
        public SendResult TrySend(OltCommunication olt) {
            return new SendResult(olt.Send(this, new AddOltIPMulticastGroupRangeResponse()));
        }

        /// <summary>
        /// Behaves like TrySend, then calls ThrowErrorExceptions so that failures reported in the
        /// result surface as exceptions.
        /// </summary>
        public SendResult Send(OltCommunication olt) {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Same as the plain overload, with the timeout given as a TimeSpan.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout) {
            return new SendResult(olt.Send(this, new AddOltIPMulticastGroupRangeResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout) {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Same as the plain overload, with the timeout given in milliseconds.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs) {
            return new SendResult(olt.Send(this, new AddOltIPMulticastGroupRangeResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs) {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #region IEquatable<AddOltIPMulticastGroupRangeRequest> Members
        public bool Equals(AddOltIPMulticastGroupRangeRequest other) {
            if (other == null) {
                return false;
            }

            return base.Equals(other);
        }
        #endregion

        #region IPackable Members
        /// <summary>
        /// Delegates to the base, since the request has no fields of its own.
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
        /// Entries.Clone gives the copy its own list, so later edits to one message do not show in
        /// the other. The assignment still goes through the setter's bounds check.
        /// </summary>
        public AddOltIPMulticastGroupRangeRequest Clone() {
            AddOltIPMulticastGroupRangeRequest result = new AddOltIPMulticastGroupRangeRequest();
            result.DomainId = DomainId;
            result.Entries = Entries.Clone();
            return result;
        }

        object ICloneable.Clone() {
            return Clone();
        }
        #endregion

        /// <summary>
        /// Copies the domain ID and a clone of the entries into a Get response. The Entries setter
        /// throws ArgumentException if that message's list bounds differ from the cloned list's.
        /// </summary>
        public GetOltIPMulticastGroupRangeResponse ToGetResponse() {
            GetOltIPMulticastGroupRangeResponse data = new GetOltIPMulticastGroupRangeResponse();
            data.DomainId = DomainId;
            data.Entries = Entries.Clone();
            return data;
        }

        /// <summary>
        /// Builds a Delete request with the same domain ID and a cloned entry list. The same bounds
        /// check applies.
        /// </summary>
        public DeleteOltIPMulticastGroupRangeRequest ToDeleteRequest() {
            DeleteOltIPMulticastGroupRangeRequest data = new DeleteOltIPMulticastGroupRangeRequest();
            data.DomainId = DomainId;
            data.Entries = Entries.Clone();
            return data;
        }

        /// <summary>
        /// Wraps the raw send result. On success, it requires the response's DomainId to equal the
        /// request's, and throws otherwise.
        /// </summary>
        public class SendResult : SendMessageResponse {
            internal SendResult(SendMessageResponse result) : base(result) {
                if (IsSuccess) {
                    if (!Request.DomainId.Equals(Response.DomainId)) {
                        throw new IDFieldMismatchException(
                            string.Format(
                            "ID field mismatch! DomainId value was {0}, is now {1}",
                            Request.DomainId,
                            Response.DomainId));
                    }
                }
            }

            /// <summary>
            /// Hides the base property so callers get the request typed as this class.
            /// </summary>
            public new AddOltIPMulticastGroupRangeRequest Request {
                get { return (AddOltIPMulticastGroupRangeRequest)base.Request; }
            }

            public new AddOltIPMulticastGroupRangeResponse Response {
                get { return (AddOltIPMulticastGroupRangeResponse)base.Response; }
            }
        }
    }

    /// <summary>
    /// Holds only a domain ID, so its packed form is always exactly 2 bytes.
    /// </summary>
    public class GetOltIPMulticastGroupRangeRequestBase : PackableNotifyBase, IEquatable<GetOltIPMulticastGroupRangeRequestBase>
    {
        private ushort domainId;

        public GetOltIPMulticastGroupRangeRequestBase() {
            domainId = 0;
        }

        public GetOltIPMulticastGroupRangeRequestBase(ushort domainId) : this() {
            DomainId = domainId;
        }

        /// <summary> The domain ID of the OLT IP Multicast Group Range. </summary>
        public ushort DomainId {
            get { return domainId; }
            set {
                if (value == DomainId) {
                    return;
                }
                domainId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DomainId"));
            }
        }

        #region IEquatable<GetOltIPMulticastGroupRangeRequestBase> Members

        public bool Equals(GetOltIPMulticastGroupRangeRequestBase other) {
            if (other == null) {
                return false;
            }

            return
                DomainId.Equals(other.DomainId);
        }

        #endregion

        #region IPackable Members

        public override void Pack(BinaryWriter writer) {
            writer.Write(DomainId);
        }

        /// <summary>
        /// A short read becomes a MessageUnpackException naming DomainId.
        /// </summary>
        public override void Unpack(BinaryReader reader) {
            try
            {
                DomainId = reader.ReadUInt16();
            } catch (Exception)
            {
                throw new MessageUnpackException("DomainId");
            }
        }

        public virtual int GetByteLength() {
            int length = 0;
            /* DomainId */
            length += 2;
            return length;
        }
        #endregion
    }

    /// <summary>
    /// The reply to the Add request. It carries only the domain ID and uses the same message ID,
    /// 0x01C9.
    /// </summary>
    public class AddOltIPMulticastGroupRangeResponse : GetOltIPMulticastGroupRangeRequestBase, IMessageResponse, ICloneable, IEquatable<AddOltIPMulticastGroupRangeResponse>
    {
        public AddOltIPMulticastGroupRangeResponse() {}

        #region IMessagePart Members
        ushort IMessagePart.MessageID {
            get { return 0x01C9; }
        }
        #endregion

        #region IEquatable<AddOltIPMulticastGroupRangeResponse> Members
        public bool Equals(AddOltIPMulticastGroupRangeResponse other) {
            if (other == null) {
                return false;
            }

            return base.Equals(other);
        }
        #endregion

        #region IPackable Members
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
        /// Only DomainId needs copying, because it is the only state this type holds.
        /// </summary>
        public AddOltIPMulticastGroupRangeResponse Clone() {
            AddOltIPMulticastGroupRangeResponse result = new AddOltIPMulticastGroupRangeResponse();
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
        public GetOltIPMulticastGroupRangeRequest ToGetRequest() {
            GetOltIPMulticastGroupRangeRequest data = new GetOltIPMulticastGroupRangeRequest();
            data.DomainId = DomainId;
            return data;
        }

        /// <summary>
        /// Builds a Delete response for the same domain.
        /// </summary>
        public DeleteOltIPMulticastGroupRangeResponse ToDeleteResponse() {
            DeleteOltIPMulticastGroupRangeResponse data = new DeleteOltIPMulticastGroupRangeResponse();
            data.DomainId = DomainId;
            return data;
        }
    }

    /// <summary>
    /// Links the request and response types to ID 0x01C9, a name, a display text, a description and
    /// the IGMP category.
    /// </summary>
    internal class AddOltIPMulticastGroupRangeDescriptor : MessageDescriptor {
        public AddOltIPMulticastGroupRangeDescriptor()
            : base(
            typeof(AddOltIPMulticastGroupRangeRequest),
            typeof(AddOltIPMulticastGroupRangeResponse),
            0x01C9,
            "AddOltIPMulticastGroupRange",
            "Add OLT IP Multicast Group Range",
            "Manage OLT IGMP info per-group range",
            Categories.Igmp)
        {}

        #region IMessageDescriptor Members
        /// <summary>
        /// Returns a new array on each read. Each converter pairs a target message's name and ID
        /// with a static method below.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters {
            get {
                return new IMessageConverter[] {
                    new MessageConverter<AddOltIPMulticastGroupRangeRequest, GetOltIPMulticastGroupRangeResponse>("Get OLT IP Multicast Group Range Response", 0x01C8, ToGetResponse),
                    new MessageConverter<AddOltIPMulticastGroupRangeRequest, DeleteOltIPMulticastGroupRangeRequest>("Delete OLT IP Multicast Group Range Request", 0x01CA, ToDeleteRequest)
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters {
            get {
                return new IMessageConverter[] {
                    new MessageConverter<AddOltIPMulticastGroupRangeResponse, GetOltIPMulticastGroupRangeRequest>("Get OLT IP Multicast Group Range Request", 0x01C8, ToGetRequest),
                    new MessageConverter<AddOltIPMulticastGroupRangeResponse, DeleteOltIPMulticastGroupRangeResponse>("Delete OLT IP Multicast Group Range Response", 0x01CA, ToDeleteResponse)
                };
            }
        }

        /// <summary>
        /// These static wrappers only forward to the instance methods, giving the converters a
        /// method with the source message as its parameter.
        /// </summary>
        private static GetOltIPMulticastGroupRangeResponse ToGetResponse(AddOltIPMulticastGroupRangeRequest source) {
            return source.ToGetResponse();
        }

        private static DeleteOltIPMulticastGroupRangeRequest ToDeleteRequest(AddOltIPMulticastGroupRangeRequest source) {
            return source.ToDeleteRequest();
        }

        private static GetOltIPMulticastGroupRangeRequest ToGetRequest(AddOltIPMulticastGroupRangeResponse source) {
            return source.ToGetRequest();
        }

        private static DeleteOltIPMulticastGroupRangeResponse ToDeleteResponse(AddOltIPMulticastGroupRangeResponse source) {
            return source.ToDeleteResponse();
        }

        /// <summary>
        /// Uses the Get message's field descriptors, since the layouts match. All fields and
        /// request fields are domain ID, count and entries; ID fields and response fields are only
        /// the domain ID.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            return new IFieldDescriptor[] {
                new GetOltIPMulticastGroupRange_IDField_DomainIdFieldDescriptor(),
                new GetOltIPMulticastGroupRange_Response_EntriesCountFieldDescriptor(),
                new GetOltIPMulticastGroupRange_Response_EntriesFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields() {
            return new IFieldDescriptor[] {new GetOltIPMulticastGroupRange_IDField_DomainIdFieldDescriptor()};
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields() {
            return new IFieldDescriptor[] {
                new GetOltIPMulticastGroupRange_IDField_DomainIdFieldDescriptor(),
                new GetOltIPMulticastGroupRange_Response_EntriesCountFieldDescriptor(),
                new GetOltIPMulticastGroupRange_Response_EntriesFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            return new IFieldDescriptor[] {new GetOltIPMulticastGroupRange_IDField_DomainIdFieldDescriptor()};
        }
        #endregion
    }
}
