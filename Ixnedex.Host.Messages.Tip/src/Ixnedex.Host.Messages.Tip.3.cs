/*
 * Defines request and response message types and descriptors for OLT commands with message IDs 134
 * to 137, plus the request for 137, which has no descriptor in this file. A request is sent
 * through one of its Send overloads. The overload passes the request and a new response instance
 * to OltCommunication.Send, then wraps the returned SendMessageResponse in the request's nested
 * SendResult. Where the message has an ID field, SendResult's constructor checks that a successful
 * reply echoes the request's MAC address. Each descriptor ties the message ID to its request and
 * response types, and its private field descriptor reads or writes the ID field on either side by
 * a runtime type test.
 */
namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request with no payload: Pack and Unpack do nothing and GetByteLength returns 0, so the
    /// message on the wire is just whatever the framework wraps around message ID 134.
    /// </summary>
    public sealed class ResetAllOltStatisticCountersRequest : Ixnedex.Host.MessageFramework.PackableBase, Ixnedex.Host.MessageFramework.IMessageRequest, Ixnedex.Host.MessageFramework.IMessagePart, Ixnedex.Host.MessageFramework.IBytePackable, Utilities.IPackable, Ixnedex.Host.MessageFramework.IHasByteLength, System.ICloneable, System.IEquatable<ResetAllOltStatisticCountersRequest>
    {
        public ResetAllOltStatisticCountersRequest() { }
        /// <summary>
        /// Explicit interface member, so it is visible only through IMessagePart. The value 134
        /// matches both the paired response and ResetAllOltStatisticCountersDescriptor.MessageID,
        /// and all three change together.
        /// </summary>
        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID { get { return 134; } }
        /// <summary>
        /// The overloads differ only in how a timeout is forwarded to olt.Send: none, a TimeSpan or
        /// milliseconds. Each builds a fresh response instance for the call and wraps the result in
        /// the typed SendResult.
        /// </summary>
        public ResetAllOltStatisticCountersRequest.SendResult Send(OltCommunicationLib.OltCommunication olt) { return new ResetAllOltStatisticCountersRequest.SendResult(olt.Send(this, new ResetAllOltStatisticCountersResponse())); }
        public ResetAllOltStatisticCountersRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout) { return new ResetAllOltStatisticCountersRequest.SendResult(olt.Send(this, new ResetAllOltStatisticCountersResponse(), timeout)); }
        public ResetAllOltStatisticCountersRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs) { return new ResetAllOltStatisticCountersRequest.SendResult(olt.Send(this, new ResetAllOltStatisticCountersResponse(), timeoutMs)); }
        /// <summary>
        /// With no fields to compare, any non-null instance is equal to any other, and null gives
        /// false.
        /// </summary>
        public bool Equals(ResetAllOltStatisticCountersRequest other) { return (object)other != null; }
        /// <summary>
        /// Writes nothing, in line with GetByteLength returning 0.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer) { }
        public override void Unpack(System.IO.BinaryReader reader) { }
        public int GetByteLength() { return 0; }
        /// <summary>
        /// There is no state to copy, so a new empty instance is equal to the original under
        /// Equals.
        /// </summary>
        public ResetAllOltStatisticCountersRequest Clone() { return new ResetAllOltStatisticCountersRequest(); }
        object System.ICloneable.Clone() { return Clone(); }
        /// <summary>
        /// Unlike the SendResult of requests that carry an ID field, this constructor does no echo
        /// check, because the message has nothing to compare.
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result) { }
            /// <summary>
            /// The new modifier hides the base property, so code that holds the object as
            /// SendMessageResponse still gets the untyped value. The cast through object throws
            /// InvalidCastException if the base request is some other type.
            /// </summary>
            public new ResetAllOltStatisticCountersRequest Request { get { return (ResetAllOltStatisticCountersRequest)(object)base.Request; } }
            public new ResetAllOltStatisticCountersResponse Response { get { return (ResetAllOltStatisticCountersResponse)(object)base.Response; } }
        }
    }
    /// <summary>
    /// Reply to message 134. Like the request it has no fields, packs to zero bytes, and treats
    /// every non-null instance as equal.
    /// </summary>
    public sealed class ResetAllOltStatisticCountersResponse : Ixnedex.Host.MessageFramework.PackableBase, Ixnedex.Host.MessageFramework.IMessageResponse, Ixnedex.Host.MessageFramework.IMessagePart, Ixnedex.Host.MessageFramework.IBytePackable, Utilities.IPackable, Ixnedex.Host.MessageFramework.IHasByteLength, System.ICloneable, System.IEquatable<ResetAllOltStatisticCountersResponse>
    {
        public ResetAllOltStatisticCountersResponse() { }
        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID { get { return 134; } }
        public bool Equals(ResetAllOltStatisticCountersResponse other) { return (object)other != null; }
        public override void Pack(System.IO.BinaryWriter writer) { }
        public override void Unpack(System.IO.BinaryReader reader) { }
        public int GetByteLength() { return 0; }
        public ResetAllOltStatisticCountersResponse Clone() { return new ResetAllOltStatisticCountersResponse(); }
        object System.ICloneable.Clone() { return Clone(); }
    }
    /// <summary>
    /// Metadata for message 134 that links the request and response types under the Statistics
    /// category. It overrides none of the field lists, and each read of a converter list returns a
    /// new empty array.
    /// </summary>
    internal sealed class ResetAllOltStatisticCountersDescriptor : Ixnedex.Host.MessageFramework.MessageDescriptor
    {
        public override System.Type RequestType { get { return typeof(ResetAllOltStatisticCountersRequest); } }
        public override System.Type ResponseType { get { return typeof(ResetAllOltStatisticCountersResponse); } }
        public override ushort MessageID { get { return 134; } }
        public override string ShortName { get { return "ResetAllOltStatisticCounters"; } }
        public override string LongName { get { return "Reset All OLT Statistic Counters"; } }
        public override string Description { get { return "Reset ONU statisics"; } }
        public override Ixnedex.Host.MessageFramework.ICategory Category { get { return Categories.Statistics; } }
        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> RequestConverters { get { return new Ixnedex.Host.MessageFramework.IMessageConverter[0]; } }
        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> ResponseConverters { get { return new Ixnedex.Host.MessageFramework.IMessageConverter[0]; } }
    }
    /// <summary>
    /// Request for message 135. Its only payload is OnuLink, which the matching response must echo
    /// back unchanged for SendResult to accept it.
    /// </summary>
    public sealed class ResetAllOnuStatisticCountersRequest : Ixnedex.Host.MessageFramework.PackableBase, Ixnedex.Host.MessageFramework.IMessageRequest, Ixnedex.Host.MessageFramework.IMessagePart, Ixnedex.Host.MessageFramework.IBytePackable, Utilities.IPackable, Ixnedex.Host.MessageFramework.IHasByteLength, System.ICloneable, System.IEquatable<ResetAllOnuStatisticCountersRequest>
    {
        /// <summary>
        /// Never null: the default constructor assigns a MacAddress before anything else runs, and
        /// the setter rejects null afterwards.
        /// </summary>
        private Utilities.MacAddress onuLink;
        public ResetAllOnuStatisticCountersRequest() { onuLink = new Utilities.MacAddress(); }
        /// <summary>
        /// Chains to the default constructor first, so a placeholder MacAddress is created and then
        /// replaced through the setter. A null argument therefore throws ArgumentNullException
        /// instead of leaving the field empty.
        /// </summary>
        public ResetAllOnuStatisticCountersRequest(Utilities.MacAddress onuLink) : this() { OnuLink = onuLink; }
        public Utilities.MacAddress OnuLink
        {
            get { return onuLink; }
            set
            {
                // Casting to object makes this a reference check, so no equality operator defined
                // on MacAddress takes part.
                if ((object)value == null) throw new System.ArgumentNullException();
                onuLink = value;
            }
        }
        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID { get { return 135; } }
        public ResetAllOnuStatisticCountersRequest.SendResult Send(OltCommunicationLib.OltCommunication olt) { return new ResetAllOnuStatisticCountersRequest.SendResult(olt.Send(this, new ResetAllOnuStatisticCountersResponse())); }
        public ResetAllOnuStatisticCountersRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout) { return new ResetAllOnuStatisticCountersRequest.SendResult(olt.Send(this, new ResetAllOnuStatisticCountersResponse(), timeout)); }
        public ResetAllOnuStatisticCountersRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs) { return new ResetAllOnuStatisticCountersRequest.SendResult(olt.Send(this, new ResetAllOnuStatisticCountersResponse(), timeoutMs)); }
        /// <summary>
        /// Compares only OnuLink through MacAddress.Equals. The setter keeps this side's OnuLink
        /// non-null, so only the argument needs a null check.
        /// </summary>
        public bool Equals(ResetAllOnuStatisticCountersRequest other) { return (object)other != null && OnuLink.Equals(other.OnuLink); }
        /// <summary>
        /// The whole payload is the MAC address exactly as MacAddress.Pack writes it.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer) { OnuLink.Pack(writer); }
        /// <summary>
        /// Reads into the MacAddress already held rather than assigning a new one, so a reference
        /// taken earlier from OnuLink also shows the unpacked value.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader) { OnuLink.Unpack(reader); }
        /// <summary>
        /// A fixed 6, the length of a MAC address. It is not computed from Pack, so it stays
        /// correct only while MacAddress.Pack writes exactly six bytes.
        /// </summary>
        public int GetByteLength() { return 6; }
        /// <summary>
        /// Assigns MacAddress.Clone() through the setter instead of reusing the same reference, so
        /// the null guard also applies to the copy.
        /// </summary>
        public ResetAllOnuStatisticCountersRequest Clone() { return new ResetAllOnuStatisticCountersRequest { OnuLink = OnuLink.Clone() }; }
        object System.ICloneable.Clone() { return Clone(); }
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            /// <summary>
            /// When IsSuccess is true, the reply must carry the same OnuLink as the request. For
            /// example, a request for 00:11:22:33:44:55 answered with 00:11:22:33:44:66 throws
            /// IDFieldMismatchException here, so Send throws instead of returning. A failed send
            /// skips the comparison and is returned as it is.
            /// </summary>
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
            {
                if (IsSuccess && !Request.OnuLink.Equals(Response.OnuLink))
                    throw new Ixnedex.Host.MessageFramework.IDFieldMismatchException(string.Format("ID field mismatch! OnuLink value was {0}, is now {1}", Request.OnuLink, Response.OnuLink));
            }
            /// <summary>
            /// Typed views over the base Request and Response. The constructor above reads them,
            /// which works because the base constructor has already run.
            /// </summary>
            public new ResetAllOnuStatisticCountersRequest Request { get { return (ResetAllOnuStatisticCountersRequest)(object)base.Request; } }
            public new ResetAllOnuStatisticCountersResponse Response { get { return (ResetAllOnuStatisticCountersResponse)(object)base.Response; } }
        }
    }
    /// <summary>
    /// Reply to message 135. It carries the same OnuLink field with the same null guard, six-byte
    /// packing and equality rules as the request, and the request's SendResult compares the two.
    /// </summary>
    public sealed class ResetAllOnuStatisticCountersResponse : Ixnedex.Host.MessageFramework.PackableBase, Ixnedex.Host.MessageFramework.IMessageResponse, Ixnedex.Host.MessageFramework.IMessagePart, Ixnedex.Host.MessageFramework.IBytePackable, Utilities.IPackable, Ixnedex.Host.MessageFramework.IHasByteLength, System.ICloneable, System.IEquatable<ResetAllOnuStatisticCountersResponse>
    {
        private Utilities.MacAddress onuLink;
        public ResetAllOnuStatisticCountersResponse() { onuLink = new Utilities.MacAddress(); }
        public Utilities.MacAddress OnuLink
        {
            get { return onuLink; }
            set
            {
                // Same reference-only null guard as the request side, so Unpack and the field
                // descriptor can rely on OnuLink being set.
                if ((object)value == null) throw new System.ArgumentNullException();
                onuLink = value;
            }
        }
        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID { get { return 135; } }
        public bool Equals(ResetAllOnuStatisticCountersResponse other) { return (object)other != null && OnuLink.Equals(other.OnuLink); }
        public override void Pack(System.IO.BinaryWriter writer) { OnuLink.Pack(writer); }
        /// <summary>
        /// Fills the existing MacAddress in place, so it relies on the constructor having created
        /// one.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader) { OnuLink.Unpack(reader); }
        public int GetByteLength() { return 6; }
        public ResetAllOnuStatisticCountersResponse Clone() { return new ResetAllOnuStatisticCountersResponse { OnuLink = OnuLink.Clone() }; }
        object System.ICloneable.Clone() { return Clone(); }
    }
    /// <summary>
    /// Metadata for message 135 under the Statistics category. Its only field, OnuLink, is reported
    /// as ID, request and response field alike.
    /// </summary>
    internal sealed class ResetAllOnuStatisticCountersDescriptor : Ixnedex.Host.MessageFramework.MessageDescriptor
    {
        public override System.Type RequestType { get { return typeof(ResetAllOnuStatisticCountersRequest); } }
        public override System.Type ResponseType { get { return typeof(ResetAllOnuStatisticCountersResponse); } }
        public override ushort MessageID { get { return 135; } }
        public override string ShortName { get { return "ResetAllOnuStatisticCounters"; } }
        public override string LongName { get { return "Reset All ONU Statistic Counters"; } }
        public override string Description { get { return "Reset ONU statisics"; } }
        public override Ixnedex.Host.MessageFramework.ICategory Category { get { return Categories.Statistics; } }
        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> RequestConverters { get { return new Ixnedex.Host.MessageFramework.IMessageConverter[0]; } }
        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> ResponseConverters { get { return new Ixnedex.Host.MessageFramework.IMessageConverter[0]; } }
        /// <summary>
        /// Each of the four field-list overrides builds a new array holding a new descriptor
        /// instance on every call, so callers can change the array they get without affecting later
        /// calls.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetAllFields() { return new Ixnedex.Host.MessageFramework.IFieldDescriptor[] { new OnuLinkIDFieldDescriptor() }; }
        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetIDFields() { return new Ixnedex.Host.MessageFramework.IFieldDescriptor[] { new OnuLinkIDFieldDescriptor() }; }
        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetRequestFields() { return new Ixnedex.Host.MessageFramework.IFieldDescriptor[] { new OnuLinkIDFieldDescriptor() }; }
        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetResponseFields() { return new Ixnedex.Host.MessageFramework.IFieldDescriptor[] { new OnuLinkIDFieldDescriptor() }; }
        /// <summary>
        /// A single descriptor serves both message sides. It picks the request or the response by a
        /// runtime type test, so the framework can read or set OnuLink without knowing which one it
        /// holds.
        /// </summary>
        private class OnuLinkIDFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<Utilities.MacAddress>
        {
            public override string ShortName { get { return "OnuLink"; } }
            public override string LongName { get { return "ONU Link"; } }
            public override string Description { get { return "ONU to reset statistics on"; } }
            /// <summary>
            /// Tries the request type first, then the response. A null parent throws
            /// ArgumentNullException, and an object of any other type throws ArgumentException.
            /// </summary>
            public override Utilities.MacAddress GetValue(object parent)
            {
                if (parent == null) throw new System.ArgumentNullException("parent");
                ResetAllOnuStatisticCountersRequest request = parent as ResetAllOnuStatisticCountersRequest;
                if (request != null) return request.OnuLink;
                ResetAllOnuStatisticCountersResponse response = parent as ResetAllOnuStatisticCountersResponse;
                if (response != null) return response.OnuLink;
                throw new System.ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Assigns through the property setter, so a null value throws ArgumentNullException
            /// there, after the parent type has already been matched.
            /// </summary>
            public override void SetValue(object parent, Utilities.MacAddress value)
            {
                if (parent == null) throw new System.ArgumentNullException("parent");
                ResetAllOnuStatisticCountersRequest request = parent as ResetAllOnuStatisticCountersRequest;
                if (request != null) { request.OnuLink = value; return; }
                ResetAllOnuStatisticCountersResponse response = parent as ResetAllOnuStatisticCountersResponse;
                if (response != null) { response.OnuLink = value; return; }
                throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }
    }
    /// <summary>
    /// Request for message 136. Its only field, ToRestore, names the target ONU by MAC address, and
    /// it follows the same null guard, six-byte packing, equality, cloning and echo-check rules as
    /// ResetAllOnuStatisticCountersRequest.
    /// </summary>
    public sealed class RestoreOnuDefaultsRequest : Ixnedex.Host.MessageFramework.PackableBase, Ixnedex.Host.MessageFramework.IMessageRequest, Ixnedex.Host.MessageFramework.IMessagePart, Ixnedex.Host.MessageFramework.IBytePackable, Utilities.IPackable, Ixnedex.Host.MessageFramework.IHasByteLength, System.ICloneable, System.IEquatable<RestoreOnuDefaultsRequest>
    {
        private Utilities.MacAddress toRestore;
        public RestoreOnuDefaultsRequest() { toRestore = new Utilities.MacAddress(); }
        /// <summary>
        /// Goes through the default constructor and then the setter, so passing null throws rather
        /// than keeping the placeholder address.
        /// </summary>
        public RestoreOnuDefaultsRequest(Utilities.MacAddress toRestore) : this() { ToRestore = toRestore; }
        public Utilities.MacAddress ToRestore
        {
            get { return toRestore; }
            set
            {
                if ((object)value == null) throw new System.ArgumentNullException();
                toRestore = value;
            }
        }
        /// <summary>
        /// Must stay equal to RestoreOnuDefaultsDescriptor.MessageID and to the response's ID, 136.
        /// </summary>
        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID { get { return 136; } }
        public RestoreOnuDefaultsRequest.SendResult Send(OltCommunicationLib.OltCommunication olt) { return new RestoreOnuDefaultsRequest.SendResult(olt.Send(this, new RestoreOnuDefaultsResponse())); }
        public RestoreOnuDefaultsRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout) { return new RestoreOnuDefaultsRequest.SendResult(olt.Send(this, new RestoreOnuDefaultsResponse(), timeout)); }
        public RestoreOnuDefaultsRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs) { return new RestoreOnuDefaultsRequest.SendResult(olt.Send(this, new RestoreOnuDefaultsResponse(), timeoutMs)); }
        public bool Equals(RestoreOnuDefaultsRequest other) { return (object)other != null && ToRestore.Equals(other.ToRestore); }
        public override void Pack(System.IO.BinaryWriter writer) { ToRestore.Pack(writer); }
        /// <summary>
        /// Reads into the existing ToRestore instance, so the six bytes land in the object already
        /// held by the field.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader) { ToRestore.Unpack(reader); }
        public int GetByteLength() { return 6; }
        /// <summary>
        /// ToRestore is assigned from MacAddress.Clone() through the setter, not shared by
        /// reference.
        /// </summary>
        public RestoreOnuDefaultsRequest Clone() { return new RestoreOnuDefaultsRequest { ToRestore = ToRestore.Clone() }; }
        object System.ICloneable.Clone() { return Clone(); }
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            /// <summary>
            /// If the send succeeded, a reply whose ToRestore differs from the request's throws
            /// IDFieldMismatchException from this constructor, which makes Send throw. Unsuccessful
            /// results are wrapped without the check.
            /// </summary>
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
            {
                if (IsSuccess && !Request.ToRestore.Equals(Response.ToRestore))
                    throw new Ixnedex.Host.MessageFramework.IDFieldMismatchException(string.Format("ID field mismatch! ToRestore value was {0}, is now {1}", Request.ToRestore, Response.ToRestore));
            }
            public new RestoreOnuDefaultsRequest Request { get { return (RestoreOnuDefaultsRequest)(object)base.Request; } }
            public new RestoreOnuDefaultsResponse Response { get { return (RestoreOnuDefaultsResponse)(object)base.Response; } }
        }
    }
    /// <summary>
    /// Reply to message 136. It echoes ToRestore, and the request's SendResult compares that value
    /// with what was sent.
    /// </summary>
    public sealed class RestoreOnuDefaultsResponse : Ixnedex.Host.MessageFramework.PackableBase, Ixnedex.Host.MessageFramework.IMessageResponse, Ixnedex.Host.MessageFramework.IMessagePart, Ixnedex.Host.MessageFramework.IBytePackable, Utilities.IPackable, Ixnedex.Host.MessageFramework.IHasByteLength, System.ICloneable, System.IEquatable<RestoreOnuDefaultsResponse>
    {
        private Utilities.MacAddress toRestore;
        public RestoreOnuDefaultsResponse() { toRestore = new Utilities.MacAddress(); }
        public Utilities.MacAddress ToRestore
        {
            get { return toRestore; }
            set
            {
                if ((object)value == null) throw new System.ArgumentNullException();
                toRestore = value;
            }
        }
        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID { get { return 136; } }
        public bool Equals(RestoreOnuDefaultsResponse other) { return (object)other != null && ToRestore.Equals(other.ToRestore); }
        public override void Pack(System.IO.BinaryWriter writer) { ToRestore.Pack(writer); }
        /// <summary>
        /// Uses the same in-place read as the request, depending on the MacAddress the constructor
        /// created.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader) { ToRestore.Unpack(reader); }
        public int GetByteLength() { return 6; }
        public RestoreOnuDefaultsResponse Clone() { return new RestoreOnuDefaultsResponse { ToRestore = ToRestore.Clone() }; }
        object System.ICloneable.Clone() { return Clone(); }
    }
    /// <summary>
    /// Metadata for message 136, filed under OnuManagement rather than Statistics. Its single
    /// ToRestore field is listed in every field list, with no converters.
    /// </summary>
    internal sealed class RestoreOnuDefaultsDescriptor : Ixnedex.Host.MessageFramework.MessageDescriptor
    {
        public override System.Type RequestType { get { return typeof(RestoreOnuDefaultsRequest); } }
        public override System.Type ResponseType { get { return typeof(RestoreOnuDefaultsResponse); } }
        public override ushort MessageID { get { return 136; } }
        public override string ShortName { get { return "RestoreOnuDefaults"; } }
        public override string LongName { get { return "Restore ONU Defaults"; } }
        public override string Description { get { return "Restore ONU defaults from NVS"; } }
        public override Ixnedex.Host.MessageFramework.ICategory Category { get { return Categories.OnuManagement; } }
        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> RequestConverters { get { return new Ixnedex.Host.MessageFramework.IMessageConverter[0]; } }
        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> ResponseConverters { get { return new Ixnedex.Host.MessageFramework.IMessageConverter[0]; } }
        /// <summary>
        /// Each call returns a fresh one-element array with a new ToRestoreIDFieldDescriptor. The
        /// other three lists below are built the same way.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetAllFields() { return new Ixnedex.Host.MessageFramework.IFieldDescriptor[] { new ToRestoreIDFieldDescriptor() }; }
        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetIDFields() { return new Ixnedex.Host.MessageFramework.IFieldDescriptor[] { new ToRestoreIDFieldDescriptor() }; }
        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetRequestFields() { return new Ixnedex.Host.MessageFramework.IFieldDescriptor[] { new ToRestoreIDFieldDescriptor() }; }
        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetResponseFields() { return new Ixnedex.Host.MessageFramework.IFieldDescriptor[] { new ToRestoreIDFieldDescriptor() }; }
        /// <summary>
        /// Gives the framework access to ToRestore on either the request or the response, choosing
        /// the side by type test.
        /// </summary>
        private class ToRestoreIDFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<Utilities.MacAddress>
        {
            public override string ShortName { get { return "ToRestore"; } }
            public override string LongName { get { return "To Restore"; } }
            public override string Description { get { return "ONU to restore defaults (erase NVS) on"; } }
            /// <summary>
            /// Checks the request type before the response type. Null is rejected with
            /// ArgumentNullException and any other object with ArgumentException.
            /// </summary>
            public override Utilities.MacAddress GetValue(object parent)
            {
                if (parent == null) throw new System.ArgumentNullException("parent");
                RestoreOnuDefaultsRequest request = parent as RestoreOnuDefaultsRequest;
                if (request != null) return request.ToRestore;
                RestoreOnuDefaultsResponse response = parent as RestoreOnuDefaultsResponse;
                if (response != null) return response.ToRestore;
                throw new System.ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Writes through the ToRestore setter, so a null value is rejected by the property's
            /// own guard.
            /// </summary>
            public override void SetValue(object parent, Utilities.MacAddress value)
            {
                if (parent == null) throw new System.ArgumentNullException("parent");
                RestoreOnuDefaultsRequest request = parent as RestoreOnuDefaultsRequest;
                if (request != null) { request.ToRestore = value; return; }
                RestoreOnuDefaultsResponse response = parent as RestoreOnuDefaultsResponse;
                if (response != null) { response.ToRestore = value; return; }
                throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }
    }
    /// <summary>
    /// Request for message 137, carrying only the target Onu MAC address. Its SendResult checks
    /// that a successful reply names the same Onu.
    /// </summary>
    public sealed class GetOnuIgmpSnoopingParametersRequest : Ixnedex.Host.MessageFramework.PackableBase, Ixnedex.Host.MessageFramework.IMessageRequest, Ixnedex.Host.MessageFramework.IMessagePart, Ixnedex.Host.MessageFramework.IBytePackable, Utilities.IPackable, Ixnedex.Host.MessageFramework.IHasByteLength, System.ICloneable, System.IEquatable<GetOnuIgmpSnoopingParametersRequest>
    {
        private Utilities.MacAddress onu;
        public GetOnuIgmpSnoopingParametersRequest() { onu = new Utilities.MacAddress(); }
        /// <summary>
        /// A null onu argument throws ArgumentNullException from the setter after the default
        /// address has been created.
        /// </summary>
        public GetOnuIgmpSnoopingParametersRequest(Utilities.MacAddress onu) : this() { Onu = onu; }
        public Utilities.MacAddress Onu
        {
            get { return onu; }
            set
            {
                if ((object)value == null) throw new System.ArgumentNullException();
                onu = value;
            }
        }
        /// <summary>
        /// The value 137 identifies this request to the framework through IMessagePart.
        /// </summary>
        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID { get { return 137; } }
        public GetOnuIgmpSnoopingParametersRequest.SendResult Send(OltCommunicationLib.OltCommunication olt) { return new GetOnuIgmpSnoopingParametersRequest.SendResult(olt.Send(this, new GetOnuIgmpSnoopingParametersResponse())); }
        public GetOnuIgmpSnoopingParametersRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout) { return new GetOnuIgmpSnoopingParametersRequest.SendResult(olt.Send(this, new GetOnuIgmpSnoopingParametersResponse(), timeout)); }
        public GetOnuIgmpSnoopingParametersRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs) { return new GetOnuIgmpSnoopingParametersRequest.SendResult(olt.Send(this, new GetOnuIgmpSnoopingParametersResponse(), timeoutMs)); }
        public bool Equals(GetOnuIgmpSnoopingParametersRequest other) { return (object)other != null && Onu.Equals(other.Onu); }
        /// <summary>
        /// Packs only Onu, six bytes by GetByteLength's count, and Unpack reads them back into the
        /// existing instance.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer) { Onu.Pack(writer); }
        public override void Unpack(System.IO.BinaryReader reader) { Onu.Unpack(reader); }
        public int GetByteLength() { return 6; }
        public GetOnuIgmpSnoopingParametersRequest Clone() { return new GetOnuIgmpSnoopingParametersRequest { Onu = Onu.Clone() }; }
        object System.ICloneable.Clone() { return Clone(); }
        /// <summary>
        /// Starts a Set response for the same ONU by copying Onu through MacAddress.Clone(). Only
        /// Onu is assigned here; every other member of the new response is left as its constructor
        /// sets it.
        /// </summary>
        public SetOnuIgmpSnoopingParametersResponse ToSetResponse() { return new SetOnuIgmpSnoopingParametersResponse { Onu = Onu.Clone() }; }
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            /// <summary>
            /// For a successful send, a GetOnuIgmpSnoopingParametersResponse whose Onu differs from
            /// the request's makes this constructor throw IDFieldMismatchException. A failed result
            /// is returned without the comparison.
            /// </summary>
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
            {
                if (IsSuccess && !Request.Onu.Equals(Response.Onu))
                    throw new Ixnedex.Host.MessageFramework.IDFieldMismatchException(string.Format("ID field mismatch! Onu value was {0}, is now {1}", Request.Onu, Response.Onu));
            }
            /// <summary>
            /// Hides the base properties with typed ones, and the cast through object throws
            /// InvalidCastException if the underlying objects are of another type.
            /// </summary>
            public new GetOnuIgmpSnoopingParametersRequest Request { get { return (GetOnuIgmpSnoopingParametersRequest)(object)base.Request; } }
            public new GetOnuIgmpSnoopingParametersResponse Response { get { return (GetOnuIgmpSnoopingParametersResponse)(object)base.Response; } }
        }
    }
}
