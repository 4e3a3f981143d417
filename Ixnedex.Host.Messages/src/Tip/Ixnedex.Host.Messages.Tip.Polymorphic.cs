/*
 * Defines the Get OAM Extension Set Precedence exchange. The request carries only a Target label,
 * and the response carries the Target plus a byte-counted list of precedence records; both report
 * message ID 538. Requests are sent through an OltCommunication connection, and the SendResult
 * wrapper rejects a successful reply whose Target differs from the request's. A descriptor and
 * three field descriptors expose the fields and the Get-to-Set converters to the message
 * framework. In the Persistent namespace, OamExtensionSetPrecedenceUtil keeps a local Target and
 * record list, refreshes them with TryGet, pushes them with TrySet, and packs them as Target, a
 * count byte and each record.
 */
namespace Ixnedex.Host.Messages.Tip {
    /// <summary>
    /// Message from host requesting controls extension set priorities.
    /// </summary>
    public class GetOamExtensionSetPrecedenceRequest : GetOamExtensionSetPrecedenceRequestBase, Ixnedex.Host.MessageFramework.IMessageRequest, Ixnedex.Host.MessageFramework.IMessagePart, Ixnedex.Host.MessageFramework.IBytePackable, Utilities.IPackable, Utilities.IHasByteLength, System.ICloneable, System.IEquatable<GetOamExtensionSetPrecedenceRequest> {
        /// <summary>
        /// Assigns no fields, so Target has to be set before sending or cloning: the SendResult
        /// check and Clone both call methods on it, and a null Target would throw
        /// NullReferenceException there.
        /// </summary>
        public GetOamExtensionSetPrecedenceRequest() {
        }

        /// <summary>
        /// Runs the parameterless constructor first, then stores the given label by reference
        /// rather than as a copy.
        /// </summary>
        public GetOamExtensionSetPrecedenceRequest(Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase target) : 
                this() {
            this.Target = target;
        }

        /// <summary>
        /// 538
        /// </summary>
        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID {
            get {
                // The response class returns the same 538, and the descriptor registers it, so
                // request and response are paired under one number.
                return ((ushort)(538));
            }
        }

        public GetOamExtensionSetPrecedenceRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt) {
            // A fresh, empty response object is handed to the connection to fill in. Because the
            // SendResult constructor throws IDFieldMismatchException when a successful reply
            // carries a different Target, this Try method can still throw.
            return new GetOamExtensionSetPrecedenceRequest.SendResult(olt.Send(this, new GetOamExtensionSetPrecedenceResponse()));
        }

        public GetOamExtensionSetPrecedenceRequest.SendResult Send(OltCommunicationLib.OltCommunication olt) {
            // This is TrySend followed by ThrowErrorExceptions, so an error reported in the result
            // becomes an exception and the result is only returned when none was raised.
            GetOamExtensionSetPrecedenceRequest.SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public GetOamExtensionSetPrecedenceRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout) {
            // Same path as the untimed TrySend, but the TimeSpan is passed through to the
            // connection's Send.
            return new GetOamExtensionSetPrecedenceRequest.SendResult(olt.Send(this, new GetOamExtensionSetPrecedenceResponse(), timeout));
        }

        public GetOamExtensionSetPrecedenceRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout) {
            GetOamExtensionSetPrecedenceRequest.SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public GetOamExtensionSetPrecedenceRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs) {
            // Same as the TimeSpan overload, but the timeout is given as an int count of
            // milliseconds.
            return new GetOamExtensionSetPrecedenceRequest.SendResult(olt.Send(this, new GetOamExtensionSetPrecedenceResponse(), timeoutMs));
        }

        public GetOamExtensionSetPrecedenceRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs) {
            GetOamExtensionSetPrecedenceRequest.SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        public bool Equals(GetOamExtensionSetPrecedenceRequest other) {
            // Null gives false. Otherwise the comparison is left to the base class, whose Target
            // property the field descriptor reads.
            if ((other == null)) {
                return false;
            }
            return base.Equals(other);
        }

        public override void Pack(System.IO.BinaryWriter writer) {
            // Pack, Unpack and GetByteLength add nothing, so the request's wire layout and length
            // are exactly what the base class produces.
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader) {
            base.Unpack(reader);
        }

        public override int GetByteLength() {
            int ret = base.GetByteLength();
            return ret;
        }

        public GetOamExtensionSetPrecedenceRequest Clone() {
            GetOamExtensionSetPrecedenceRequest ret = new GetOamExtensionSetPrecedenceRequest();
            // The label is cloned so the copy and the original never share a Target object.
            ret.Target = ((Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase)(this.Target.Clone()));
            return ret;
        }

        object System.ICloneable.Clone() {
            // The explicit ICloneable member forwards to the typed Clone, so both entry points
            // produce the same copy.
            return this.Clone();
        }

        /// <summary>
        /// Create a new response message with all field values copied
        /// from this message.
        /// </summary>
        public SetOamExtensionSetPrecedenceResponse ToSetResponse() {
            // Used by the descriptor's request converter. Only Target is copied, as a clone,
            // because the request has no other field to carry over.
            SetOamExtensionSetPrecedenceResponse ret = new SetOamExtensionSetPrecedenceResponse();
            ret.Target = ((Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase)(this.Target.Clone()));
            return ret;
        }

        /// <summary>
        /// Typed wrapper around the connection's result. It is built only by the TrySend overloads,
        /// because its constructor is internal.
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse {
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : 
                    base(result) {
                // The check runs only on success, since a failed exchange may leave the response
                // unfilled. For example, a request for label A answered with label B throws, and
                // the message names both values.
                if ((base.IsSuccess 
                            && !this.Request.Target.Equals(this.Response.Target))) {
                    throw new Ixnedex.Host.MessageFramework.IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", this.Request.Target, this.Response.Target));
                }
            }

            public new GetOamExtensionSetPrecedenceRequest Request {
                get {
                    // The cast holds because every TrySend passes this request object to the
                    // connection.
                    return ((GetOamExtensionSetPrecedenceRequest)(base.Request));
                }
            }

            public new GetOamExtensionSetPrecedenceResponse Response {
                get {
                    // The cast holds because each TrySend supplies a new
                    // GetOamExtensionSetPrecedenceResponse as the object to fill.
                    return ((GetOamExtensionSetPrecedenceResponse)(base.Response));
                }
            }
        }
    }

    /// <summary>
    /// Response from OLT to host controlling extension set priorities.
    /// </summary>
    public class GetOamExtensionSetPrecedenceResponse : GetOamExtensionSetPrecedenceResponseBase, Ixnedex.Host.MessageFramework.IMessageResponse, Ixnedex.Host.MessageFramework.IMessagePart, Ixnedex.Host.MessageFramework.IBytePackable, Utilities.IPackable, Utilities.IHasByteLength, System.ICloneable, System.IEquatable<GetOamExtensionSetPrecedenceResponse> {
        /// <summary>
        /// Creates an empty response for the connection to populate through Unpack.
        /// </summary>
        public GetOamExtensionSetPrecedenceResponse() {
        }

        /// <summary>
        /// 538
        /// </summary>
        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID {
            get {
                // Must stay equal to the request's ID and to the number given to the descriptor.
                return ((ushort)(538));
            }
        }

        public bool Equals(GetOamExtensionSetPrecedenceResponse other) {
            if ((other == null)) {
                return false;
            }
            // Null gives false; field comparison is left to the base class.
            return base.Equals(other);
        }

        public override void Pack(System.IO.BinaryWriter writer) {
            // No extra bytes are added, so the layout and length come entirely from the base
            // response.
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader) {
            base.Unpack(reader);
        }

        public override int GetByteLength() {
            int ret = base.GetByteLength();
            return ret;
        }

        public GetOamExtensionSetPrecedenceResponse Clone() {
            GetOamExtensionSetPrecedenceResponse ret = new GetOamExtensionSetPrecedenceResponse();
            // Target goes through its own Clone, and the list goes through BoundedList.Clone, so
            // the copy holds neither original field object.
            ret.Target = ((Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase)(this.Target.Clone()));
            // The list is copied through BoundedList.Clone rather than assigned by reference.
            ret.PrecedenceRecords = this.PrecedenceRecords.Clone();
            return ret;
        }

        object System.ICloneable.Clone() {
            return this.Clone();
        }

        /// <summary>
        /// Create a new request message with all field values copied
        /// from this message.
        /// </summary>
        public SetOamExtensionSetPrecedenceRequest ToSetRequest() {
            // Used by the descriptor's response converter. It turns a received reply into a Set
            // request carrying clones of the same Target and records.
            SetOamExtensionSetPrecedenceRequest ret = new SetOamExtensionSetPrecedenceRequest();
            ret.Target = ((Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase)(this.Target.Clone()));
            ret.PrecedenceRecords = this.PrecedenceRecords.Clone();
            return ret;
        }
    }

    /// <summary>
    /// Class used to describe messages and fields.
    /// </summary>
    internal class GetOamExtensionSetPrecedenceDescriptor : Ixnedex.Host.MessageFramework.MessageDescriptor {
        /// <summary>
        /// Registers the Get request and response types under ID 538, together with the message
        /// name, display name, description and the OltManagement category.
        /// </summary>
        public GetOamExtensionSetPrecedenceDescriptor() : 
                base(typeof(GetOamExtensionSetPrecedenceRequest), typeof(GetOamExtensionSetPrecedenceResponse), ((ushort)(538)), "GetOamExtensionSetPrecedence", "Get OAM Extension Set Precedence", "Control extension set priorities on the OLT", Categories.OltManagement) {
        }

        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> RequestConverters {
            get {
                // A new array and converter are built on every read. The converter maps a Get
                // request to a Set response under number 539 through the static adapter below.
                Ixnedex.Host.MessageFramework.IMessageConverter[] ret = new Ixnedex.Host.MessageFramework.IMessageConverter[] {
                        new Ixnedex.Host.MessageFramework.MessageConverter<GetOamExtensionSetPrecedenceRequest, SetOamExtensionSetPrecedenceResponse>("Set OAM Extension Set Precedence Response", 539, ToSetResponse)};
                return ret;
            }
        }

        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> ResponseConverters {
            get {
                // Mirrors RequestConverters. A Get response maps to a Set request under number
                // 539.
                Ixnedex.Host.MessageFramework.IMessageConverter[] ret = new Ixnedex.Host.MessageFramework.IMessageConverter[] {
                        new Ixnedex.Host.MessageFramework.MessageConverter<GetOamExtensionSetPrecedenceResponse, SetOamExtensionSetPrecedenceRequest>("Set OAM Extension Set Precedence Request", 539, ToSetRequest)};
                return ret;
            }
        }

        /// <summary>
        /// This static adapter gives the converter a method group and passes the work to the
        /// request's own ToSetResponse.
        /// </summary>
        private static SetOamExtensionSetPrecedenceResponse ToSetResponse(GetOamExtensionSetPrecedenceRequest source) {
            return source.ToSetResponse();
        }

        /// <summary>
        /// Passes the work to the response's own ToSetRequest.
        /// </summary>
        private static SetOamExtensionSetPrecedenceRequest ToSetRequest(GetOamExtensionSetPrecedenceResponse source) {
            return source.ToSetRequest();
        }

        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetAllFields() {
            // The order is Target, then the count, then the list. GetResponseFields returns the
            // same three, because the response holds every field.
            Ixnedex.Host.MessageFramework.IFieldDescriptor[] ret = new Ixnedex.Host.MessageFramework.IFieldDescriptor[] {
                    new GetOamExtensionSetPrecedence_IDField_TargetFieldDescriptor(), 
                    new GetOamExtensionSetPrecedence_Response_PrecedenceRecordsCountFieldDescriptor(), 
                    new GetOamExtensionSetPrecedence_Response_PrecedenceRecordsFieldDescriptor()};
            return ret;
        }

        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetIDFields() {
            // Target is the only ID field, and it is the same field that SendResult compares
            // between request and response.
            Ixnedex.Host.MessageFramework.IFieldDescriptor[] ret = new Ixnedex.Host.MessageFramework.IFieldDescriptor[] {
                    new GetOamExtensionSetPrecedence_IDField_TargetFieldDescriptor()};
            return ret;
        }

        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetRequestFields() {
            // The request carries only the Target.
            Ixnedex.Host.MessageFramework.IFieldDescriptor[] ret = new Ixnedex.Host.MessageFramework.IFieldDescriptor[] {
                    new GetOamExtensionSetPrecedence_IDField_TargetFieldDescriptor()};
            return ret;
        }

        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetResponseFields() {
            Ixnedex.Host.MessageFramework.IFieldDescriptor[] ret = new Ixnedex.Host.MessageFramework.IFieldDescriptor[] {
                    new GetOamExtensionSetPrecedence_IDField_TargetFieldDescriptor(), 
                    new GetOamExtensionSetPrecedence_Response_PrecedenceRecordsCountFieldDescriptor(), 
                    new GetOamExtensionSetPrecedence_Response_PrecedenceRecordsFieldDescriptor()};
            return ret;
        }
    }

    /// <summary>
    /// Field information about Target in messages GetOamExtensionSetPrecedenceRequest and GetOamExtensionSetPrecedenceResponse.
    /// </summary>
    internal class GetOamExtensionSetPrecedence_IDField_TargetFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase, GetOamExtensionSetPrecedenceRequestBase, GetOamExtensionSetPrecedenceResponseBase> {
        /// <summary>
        /// One descriptor serves both message bases: each base gets its own overload pair reading
        /// and writing the same Target property.
        /// </summary>
        public GetOamExtensionSetPrecedence_IDField_TargetFieldDescriptor() : 
                base("Target", "Target", "Target OLT") {
        }

        public override Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase GetValue(GetOamExtensionSetPrecedenceRequestBase parent) {
            return parent.Target;
        }

        public override void SetValue(GetOamExtensionSetPrecedenceRequestBase parent, Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase value) {
            parent.Target = value;
        }

        public override Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase GetValue(GetOamExtensionSetPrecedenceResponseBase parent) {
            return parent.Target;
        }

        public override void SetValue(GetOamExtensionSetPrecedenceResponseBase parent, Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase value) {
            parent.Target = value;
        }
    }

    /// <summary>
    /// Field information about PrecedenceRecordsCount in message GetOamExtensionSetPrecedenceResponse.
    /// </summary>
    internal class GetOamExtensionSetPrecedence_Response_PrecedenceRecordsCountFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<byte, GetOamExtensionSetPrecedenceResponseBase> {
        /// <summary>
        /// The last two strings are the display name and the description.
        /// </summary>
        public GetOamExtensionSetPrecedence_Response_PrecedenceRecordsCountFieldDescriptor() : 
                base("PrecedenceRecordsCount", "Precedence Records Count", "Number of elements in Precedence Records") {
        }

        public override bool CanSetValue {
            get {
                // Read-only because the count is derived from the length of PrecedenceRecords and
                // has nothing to store.
                return false;
            }
        }

        public override byte GetValue(GetOamExtensionSetPrecedenceResponseBase parent) {
            // Reads the derived byte count from the response base.
            return parent.PrecedenceRecordsCount;
        }
    }

    /// <summary>
    /// Field information about PrecedenceRecords in message GetOamExtensionSetPrecedenceResponse.
    /// </summary>
    internal class GetOamExtensionSetPrecedence_Response_PrecedenceRecordsFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<Ixnedex.Host.MessageFramework.BoundedList<Ixnedex.Host.Messages.Tip.Structures.OamExtensionSetPrecedenceRecord>, GetOamExtensionSetPrecedenceResponseBase> {
        public GetOamExtensionSetPrecedence_Response_PrecedenceRecordsFieldDescriptor() : 
                base("PrecedenceRecords", "Precedence Records", "Precedence records") {
        }

        public override Ixnedex.Host.MessageFramework.IListFieldInfo GetListInfo() {
            // Links the list to a new count descriptor; the other three arguments are passed as
            // null.
            return new Ixnedex.Host.MessageFramework.ListFieldInfo<Ixnedex.Host.Messages.Tip.Structures.OamExtensionSetPrecedenceRecord>(null, null, new GetOamExtensionSetPrecedence_Response_PrecedenceRecordsCountFieldDescriptor(), null);
        }

        public override Ixnedex.Host.MessageFramework.BoundedList<Ixnedex.Host.Messages.Tip.Structures.OamExtensionSetPrecedenceRecord> GetValue(GetOamExtensionSetPrecedenceResponseBase parent) {
            return parent.PrecedenceRecords;
        }

        public override void SetValue(GetOamExtensionSetPrecedenceResponseBase parent, Ixnedex.Host.MessageFramework.BoundedList<Ixnedex.Host.Messages.Tip.Structures.OamExtensionSetPrecedenceRecord> value) {
            // Assigns the list directly, with no copy, so the message then shares the caller's
            // list object.
            parent.PrecedenceRecords = value;
        }
    }
}
namespace Ixnedex.Host.Messages.Tip.Persistent {
    /// <summary>
    /// Keeps a local Target and precedence record list that can be read from or written to the
    /// device. It raises PropertyChanged when a property really changes, and it serializes its
    /// fields itself.
    /// </summary>
    public class OamExtensionSetPrecedenceUtil : Ixnedex.Host.MessageFramework.PackableNotifyBase, System.ICloneable, System.IEquatable<OamExtensionSetPrecedenceUtil> {
        /// <summary>
        /// May be null when the parameterless constructor is used. TryGet and TrySet pass it
        /// straight to TrySend, so assign it through ReInitializeOltConnection before sending.
        /// </summary>
        private OltCommunicationLib.OltCommunication olt;

        private Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase target;

        private Ixnedex.Host.MessageFramework.BoundedList<Ixnedex.Host.Messages.Tip.Structures.OamExtensionSetPrecedenceRecord> precedenceRecords;

        public OamExtensionSetPrecedenceUtil(OltCommunicationLib.OltCommunication olt) {
            this.ReInitializeOltConnection(olt);
            // Target starts as a TaggedLabelUnknown rather than null, so Equals, Pack and Clone
            // can call it right away.
            this.target = new Ixnedex.Host.Messages.Tip.Structures.TaggedLabelUnknown();
            // The bounds of this initial list become the fixed bounds that every later
            // PrecedenceRecords assignment must match.
            this.precedenceRecords = new Ixnedex.Host.MessageFramework.BoundedList<Ixnedex.Host.Messages.Tip.Structures.OamExtensionSetPrecedenceRecord>();
        }

        /// <summary>
        /// Builds an instance with no connection; it can pack, unpack and clone, but cannot send
        /// until a connection is assigned.
        /// </summary>
        public OamExtensionSetPrecedenceUtil() : 
                this(null) {
        }

        /// <summary>
        /// Target OLT
        /// </summary>
        public Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase Target {
            get {
                return this.target;
            }
            set {
                // The early return comes before the null check and skips PropertyChanged. Because
                // the field starts non-null, assigning null always reaches the throw.
                if ((value == this.Target)) {
                    return;
                }
                if ((value == null)) {
                    throw new System.ArgumentNullException();
                }
                this.target = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Target"));
            }
        }

        /// <summary>
        /// Number of elements in Precedence Records
        /// </summary>
        public byte PrecedenceRecordsCount {
            get {
                // The cast keeps only the low 8 bits. A 300-entry list would report 44, and Pack
                // would then write 44 while still writing all 300 records.
                return ((byte)(this.PrecedenceRecords.Count));
            }
        }

        /// <summary>
        /// Precedence records
        /// </summary>
        public Ixnedex.Host.MessageFramework.BoundedList<Ixnedex.Host.Messages.Tip.Structures.OamExtensionSetPrecedenceRecord> PrecedenceRecords {
            get {
                return this.precedenceRecords;
            }
            set {
                // Assigning the list already held returns quietly, without raising
                // PropertyChanged.
                if ((value == this.PrecedenceRecords)) {
                    return;
                }
                if ((value == null)) {
                    throw new System.ArgumentNullException();
                }
                // Replacement lists must have the same MinimumEntries and MaximumEntries as the
                // current list. For example, if the current list allows 0 to 16 entries and the
                // new one allows 0 to 8, it is rejected with ArgumentException.
                if (((value.MinimumEntries != this.precedenceRecords.MinimumEntries) 
                            || (value.MaximumEntries != this.precedenceRecords.MaximumEntries))) {
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                // The reference is stored, so later edits through the caller's list show up here.
                this.precedenceRecords = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PrecedenceRecords"));
            }
        }

        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt) {
            // Only swaps the connection reference; Target and PrecedenceRecords are left as they
            // are.
            this.olt = olt;
        }

        public void Get() {
            // Runs TryGet, then turns any error in the result into an exception.
            this.TryGet().ThrowErrorExceptions();
        }

        public GetOamExtensionSetPrecedenceRequest.SendResult TryGet() {
            // The request is built with the current Target, and the reply is expected to echo it
            // back, which SendResult enforces.
            GetOamExtensionSetPrecedenceRequest request = new GetOamExtensionSetPrecedenceRequest();
            request.Target = this.Target;
            GetOamExtensionSetPrecedenceRequest.SendResult result = request.TrySend(this.olt);
            if (result.IsSuccess) {
                // Fields change only on success. The response's list object is taken by reference,
                // and its bounds must match the current list, or the setter throws
                // ArgumentException after Target has already changed.
                this.Target = result.Response.Target;
                this.PrecedenceRecords = result.Response.PrecedenceRecords;
            }
            return result;
        }

        public void Set() {
            // Runs TrySet, then turns any error in the result into an exception.
            this.TrySet().ThrowErrorExceptions();
        }

        public SetOamExtensionSetPrecedenceRequest.SendResult TrySet() {
            SetOamExtensionSetPrecedenceRequest request = new SetOamExtensionSetPrecedenceRequest();
            request.Target = this.Target;
            // The request gets references to this object's Target and list, not copies.
            request.PrecedenceRecords = this.PrecedenceRecords;
            SetOamExtensionSetPrecedenceRequest.SendResult result = request.TrySend(this.olt);
            if (result.IsSuccess) {
                // Only Target is refreshed from the reply; the local records are kept as they were
                // sent.
                this.Target = result.Response.Target;
            }
            return result;
        }

        public OamExtensionSetPrecedenceUtil Clone() {
            // The clone shares the same connection, while Target and the record list are copied
            // through their Clone methods.
            OamExtensionSetPrecedenceUtil ret = new OamExtensionSetPrecedenceUtil(this.olt);
            ret.Target = ((Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase)(this.Target.Clone()));
            ret.PrecedenceRecords = this.PrecedenceRecords.Clone();
            return ret;
        }

        object System.ICloneable.Clone() {
            // Forwards to the typed Clone so ICloneable callers get the same copy.
            return this.Clone();
        }

        public bool Equals(OamExtensionSetPrecedenceUtil other) {
            if ((other == null)) {
                return false;
            }
            // The connection is not compared. Records are compared entry by entry through
            // EntriesEqual rather than by list identity.
            return (this.Target.Equals(other.Target) 
                        && this.PrecedenceRecords.EntriesEqual(other.PrecedenceRecords));
        }

        public override void Pack(System.IO.BinaryWriter writer) {
            // Layout: the packed Target, then one count byte, then each record packed in list
            // order.
            this.Target.Pack(writer);
            writer.Write(this.PrecedenceRecordsCount);
            for (int i = 0; (i < this.PrecedenceRecords.Count); i = (i + 1)) {
                // Each record writes its own bytes in list order.
                this.PrecedenceRecords[i].Pack(writer);
            }
        }

        public override void Unpack(System.IO.BinaryReader reader) {
            try {
                // Goes through the Target setter, so PropertyChanged is raised when the label
                // changes. A nested unpack failure is rethrown under the name Target, keeping the
                // inner FailurePath.
                this.Target = Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase.StaticUnpack(reader);
            }
            catch (Ixnedex.Host.MessageFramework.MessageUnpackException e) {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Target", e.FailurePath);
            }
            byte precedenceRecordsCount = 0;
            try {
                // Any read error here, such as the end of the stream, is reported as a
                // PrecedenceRecordsCount failure. A byte count limits the list to at most 255
                // records.
                precedenceRecordsCount = reader.ReadByte();
            }
            catch (System.Exception ) {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("PrecedenceRecordsCount");
            }
            try {
                // The list is cleared in place rather than replaced, so its bounds are kept. A
                // failure partway through leaves only the records read so far.
                this.PrecedenceRecords.Clear();
                // A count of 0 leaves the list empty and reads nothing more from the stream.
                while ((this.PrecedenceRecords.Count < precedenceRecordsCount)) {
                    Ixnedex.Host.Messages.Tip.Structures.OamExtensionSetPrecedenceRecord PrecedenceRecords_item = new Ixnedex.Host.Messages.Tip.Structures.OamExtensionSetPrecedenceRecord();
                    // Only MessageUnpackException from a record is caught and renamed to
                    // PrecedenceRecords; any other exception passes through unchanged.
                    PrecedenceRecords_item.Unpack(reader);
                    this.PrecedenceRecords.Add(PrecedenceRecords_item);
                }
            }
            catch (Ixnedex.Host.MessageFramework.MessageUnpackException e) {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("PrecedenceRecords", e.FailurePath);
            }
        }
    }
}
