/*
 * Defines the request and response for message 589, which carry a target port label, an alarm ID
 * and a config value. It also defines a descriptor that registers both types and field descriptors
 * that read and write their fields by name. Send and TrySend give OltCommunication the request and
 * a new empty response to fill, then wrap the outcome in SendResult. SendResult checks that the
 * response's port label equals the one sent. Pack, Unpack and GetByteLength must agree on field
 * order and sizes: port label, then a 2-byte ID, then a 4-byte config.
 */
namespace Ixnedex.Host.Messages.Tip {
    using System;
    using System.IO;
    using System.Collections.Generic;
    using Utilities;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Tip.Structures;
    using OltCommunicationLib;
    
    
    /// <summary>
    /// Set TELBEZO 2.1 Alarm Admin State Request
    /// </summary>
    public class SetTelbezo21AlarmAdminStateRequest : PackableNotifyBase, IMessageRequest, IEquatable<SetTelbezo21AlarmAdminStateRequest> {
        
        /// <summary>
        /// Starts as a TelbezoOnuPortLabel21 and the setter rejects null, so Pack, Equals, Clone
        /// and GetByteLength can dereference it without a null check.
        /// </summary>
        private TelbezoOnuPortLabelBase targetPort;
        
        private TelbezoOnuAlarmID iD;
        
        private Telbezo21AlarmConfigState config;
        
        public SetTelbezo21AlarmAdminStateRequest() {
            this.targetPort = new TelbezoOnuPortLabel21();
            // Casting zero gives the enum's zero value, whether or not it has a named member.
            this.iD = ((TelbezoOnuAlarmID)(0));
            this.config = ((Telbezo21AlarmConfigState)(0U));
        }
        
        /// <summary>
        /// Calls this() first so a default port label exists, then assigns through the properties,
        /// so a null targetPort throws ArgumentNullException and changed values raise
        /// PropertyChanged.
        /// </summary>
        public SetTelbezo21AlarmAdminStateRequest(TelbezoOnuPortLabelBase targetPort, TelbezoOnuAlarmID iD, Telbezo21AlarmConfigState config) : 
                this() {
            this.TargetPort = targetPort;
            this.ID = iD;
            this.Config = config;
        }
        
        public TelbezoOnuPortLabelBase TargetPort {
            get {
                return this.targetPort;
            }
            set {
                // Reference comparison comes first: assigning the instance already held returns
                // without an event. Because the field is never null, assigning null always reaches
                // the throw below.
                if ((object)value == (object)this.TargetPort) {
                    return;
                }
                if ((object)value == null) {
                    throw new System.ArgumentNullException();
                }
                this.targetPort = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetPort"));
            }
        }
        
        public TelbezoOnuAlarmID ID {
            get {
                return this.iD;
            }
            set {
                // Skipping equal values keeps PropertyChanged from firing when nothing changed.
                if ((value == this.ID)) {
                    return;
                }
                this.iD = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ID"));
            }
        }
        
        public Telbezo21AlarmConfigState Config {
            get {
                return this.config;
            }
            set {
                if ((value == this.Config)) {
                    return;
                }
                this.config = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Config"));
            }
        }
        
        /// <summary>
        /// Must match the 589 used by the response and by SetTelbezo21AlarmAdminStateDescriptor,
        /// because all three name the same message.
        /// </summary>
        ushort IMessagePart.MessageID {
            get {
                return 589;
            }
        }
        
        /// <summary>
        ///  Try to send the request and get response
        /// </summary>
        public SendResult TrySend(OltCommunication olt) {
            // The new response is an empty instance for OltCommunication to fill. The SendResult
            // constructor can throw IDFieldMismatchException, so even TrySend can throw.
            return new SendResult(olt.Send(this, new SetTelbezo21AlarmAdminStateResponse()));
        }
        
        /// <summary>
        ///  Try to send the request and get response
        ///  Throws an exception if the request failed and returns the send result if it succeeded
        /// </summary>
        public SendResult Send(OltCommunication olt) {
            SendResult result = this.TrySend(olt);
            // TrySend leaves errors inside the result; Send turns them into exceptions, so
            // reaching the return means none were raised.
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        ///  Try to send the request and get response
        ///  Uses a configured parent object to look up the appropriate response objects
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout) {
            return new SendResult(olt.Send(this, new SetTelbezo21AlarmAdminStateResponse(), timeout));
        }
        
        /// <summary>
        ///  Try to send the request and get response
        ///  Throws an exception if the request failed and returns the send result if it succeeded
        ///  Uses a configured parent object to look up the appropriate response objects
        /// </summary>
        public SendResult Send(OltCommunication olt, TimeSpan timeout) {
            SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        ///  Try to send the request and get response
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs) {
            return new SendResult(olt.Send(this, new SetTelbezo21AlarmAdminStateResponse(), timeoutMs));
        }
        
        /// <summary>
        ///  Try to send the request and get response
        ///  Throws an exception if the request failed and returns the send result if it succeeded
        /// </summary>
        public SendResult Send(OltCommunication olt, int timeoutMs) {
            SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        ///  Check if all fields are equal
        /// </summary>
        public bool Equals(SetTelbezo21AlarmAdminStateRequest other) {
            if ((object)other == null) {
                return false;
            }
            // Port labels are compared through their own Equals, so label equality is defined by
            // the concrete label type; the two enums are compared by value.
            return this.TargetPort.Equals(other.TargetPort) && this.ID.Equals(other.ID) && this.Config.Equals(other.Config);
        }
        
        /// <summary>
        /// The order here is the wire layout Unpack reads back: the label's own bytes, then ID as a
        /// 2-byte ushort, then Config as a 4-byte uint, both written little-endian by BinaryWriter.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            this.TargetPort.Pack(writer);
            writer.Write(((ushort)(this.ID)));
            writer.Write(((uint)(this.Config)));
        }
        
        public override void Unpack(BinaryReader reader) {
            try {
                // StaticUnpack picks the concrete label type from the stream. Its failure path is
                // rethrown under "TargetPort" so the error points into this field.
                this.TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex) {
                throw new MessageUnpackException("TargetPort", ex.FailurePath);
            }
            try {
                this.ID = ((TelbezoOnuAlarmID)(reader.ReadUInt16()));
            }
            catch (Exception ) {
                throw new MessageUnpackException("ID");
            }
            try {
                this.Config = ((Telbezo21AlarmConfigState)(reader.ReadUInt32()));
            }
            catch (Exception ) {
                throw new MessageUnpackException("Config");
            }
        }
        
        /// <summary>
        /// The label's length varies with its type, and the 2 and 4 are fixed sizes for ID and
        /// Config. A port label that packs to, say, 4 bytes gives 4 + 2 + 4 = 10.
        /// </summary>
        public virtual int GetByteLength() {
            int byteLength = 0;
            byteLength += ((IHasByteLength)(this.TargetPort)).GetByteLength();
            byteLength += 2;
            byteLength += 4;
            return byteLength;
        }
        
        /// <summary>
        /// Hides the base Clone so the result is typed. The port label is cloned so the copy does
        /// not share a mutable label with the original; the enums are copied by value.
        /// </summary>
        public new SetTelbezo21AlarmAdminStateRequest Clone() {
            SetTelbezo21AlarmAdminStateRequest copy = new SetTelbezo21AlarmAdminStateRequest();
            copy.TargetPort = ((TelbezoOnuPortLabelBase)(this.TargetPort.Clone()));
            copy.ID = this.ID;
            copy.Config = this.Config;
            return copy;
        }
        
        /// <summary>
        /// Routes the untyped ICloneable call to the typed deep copy above.
        /// </summary>
        object ICloneable.Clone() {
            return this.Clone();
        }
        
        /// <summary>
        ///  Convenience class to extract the destinated response message without manually checking receive type
        /// </summary>
        public class SendResult : SendMessageResponse {
            
            /// <summary>
            /// The port label check runs only when the send succeeded, since the response is
            /// compared only then. A mismatch throws from this constructor rather than producing a
            /// result.
            /// </summary>
            internal SendResult(SendMessageResponse result) : 
                    base(result) {
                if ((this.IsSuccess && !this.Request.TargetPort.Equals(this.Response.TargetPort))) {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetPort value was {0}, is now {1}", this.Request.TargetPort, this.Response.TargetPort));
                }
            }
            
            /// <summary>
            /// The cast holds because every TrySend overload passes this request type to
            /// OltCommunication.Send.
            /// </summary>
            public new SetTelbezo21AlarmAdminStateRequest Request {
                get {
                    return ((SetTelbezo21AlarmAdminStateRequest)(base.Request));
                }
            }
            
            /// <summary>
            /// The cast holds because every TrySend overload passes a
            /// SetTelbezo21AlarmAdminStateResponse as the response to fill.
            /// </summary>
            public new SetTelbezo21AlarmAdminStateResponse Response {
                get {
                    return ((SetTelbezo21AlarmAdminStateResponse)(base.Response));
                }
            }
        }
    }
    
    /// <summary>
    /// Response contains no response data.
    /// </summary>
    public class SetTelbezo21AlarmAdminStateResponse : PackableNotifyBase, IMessageResponse, IEquatable<SetTelbezo21AlarmAdminStateResponse> {
        
        /// <summary>
        /// The response's only field; the SendResult check compares it with the request's label.
        /// </summary>
        private TelbezoOnuPortLabelBase targetPort;
        
        public SetTelbezo21AlarmAdminStateResponse() {
            // Non-null from the start, matching the request, so Pack and Equals can use it at
            // once.
            this.targetPort = new TelbezoOnuPortLabel21();
        }
        
        public TelbezoOnuPortLabelBase TargetPort {
            get {
                return this.targetPort;
            }
            set {
                if ((object)value == (object)this.TargetPort) {
                    return;
                }
                if ((object)value == null) {
                    throw new System.ArgumentNullException();
                }
                this.targetPort = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetPort"));
            }
        }
        
        ushort IMessagePart.MessageID {
            get {
                return 589;
            }
        }
        
        /// <summary>
        ///  Check if all fields are equal
        /// </summary>
        public bool Equals(SetTelbezo21AlarmAdminStateResponse other) {
            if ((object)other == null) {
                return false;
            }
            return this.TargetPort.Equals(other.TargetPort);
        }
        
        /// <summary>
        /// The response's wire form is just the port label, so it reads back with Unpack below and
        /// its length is the label's length alone.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            this.TargetPort.Pack(writer);
        }
        
        public override void Unpack(BinaryReader reader) {
            try {
                // Same wrapping as the request: a label failure is reported under "TargetPort"
                // with the inner failure path kept.
                this.TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex) {
                throw new MessageUnpackException("TargetPort", ex.FailurePath);
            }
        }
        
        public virtual int GetByteLength() {
            int byteLength = 0;
            byteLength += ((IHasByteLength)(this.TargetPort)).GetByteLength();
            return byteLength;
        }
        
        public new SetTelbezo21AlarmAdminStateResponse Clone() {
            SetTelbezo21AlarmAdminStateResponse copy = new SetTelbezo21AlarmAdminStateResponse();
            copy.TargetPort = ((TelbezoOnuPortLabelBase)(this.TargetPort.Clone()));
            return copy;
        }
        
        object ICloneable.Clone() {
            return this.Clone();
        }
    }
    
    /// <summary>
    /// Ties both message types to ID 589 with a short name, a display name and a description, under
    /// the Telbezo category.
    /// </summary>
    class SetTelbezo21AlarmAdminStateDescriptor : MessageDescriptor {
        public SetTelbezo21AlarmAdminStateDescriptor() : 
                base(typeof(SetTelbezo21AlarmAdminStateRequest), typeof(SetTelbezo21AlarmAdminStateResponse), ((ushort)(589)), "SetTelbezo21AlarmAdminState", "Set TELBEZO 2.1 Alarm Admin State", "Set TELBEZO 2.1 Alarm Admin State", Categories.Telbezo) {
        }
        
        /// <summary>
        ///  Converters for converting a request message into another message
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters {
            get {
                // Returns an empty list: no conversion to another message is defined for this
                // request.
                return new IMessageConverter[] {
                };
            }
        }
        
        /// <summary>
        ///  Converters for converting a response message into another message
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters {
            get {
                return new IMessageConverter[] {
                };
            }
        }
        
        /// <summary>
        ///  All fields descriptors for this message type
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            // One TargetPort descriptor serves both request and response, followed by the two
            // request-only fields, in the order they are packed.
            yield return  new SetTelbezo21AlarmAdminState_IDField_TargetPortFieldDescriptor();
            yield return  new SetTelbezo21AlarmAdminState_Request_IDFieldDescriptor();
            yield return  new SetTelbezo21AlarmAdminState_Request_ConfigFieldDescriptor();
        }
        
        /// <summary>
        ///  ID fields descriptors for both the request and responses
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields() {
            // TargetPort is the only ID field, the same field SendResult compares between request
            // and response.
            yield return  new SetTelbezo21AlarmAdminState_IDField_TargetPortFieldDescriptor();
        }
        
        /// <summary>
        ///  All fields descriptors for just the request message
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields() {
            yield return  new SetTelbezo21AlarmAdminState_IDField_TargetPortFieldDescriptor();
            yield return  new SetTelbezo21AlarmAdminState_Request_IDFieldDescriptor();
            yield return  new SetTelbezo21AlarmAdminState_Request_ConfigFieldDescriptor();
        }
        
        /// <summary>
        ///  All fields descriptors for just the response message
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            // The response exposes only the shared TargetPort field.
            yield return  new SetTelbezo21AlarmAdminState_IDField_TargetPortFieldDescriptor();
        }
    }
    
    /// <summary>
    /// Its generic arguments cover both the request and the response type, so the same descriptor
    /// reads and writes TargetPort on either message.
    /// </summary>
    class SetTelbezo21AlarmAdminState_IDField_TargetPortFieldDescriptor : FieldDescriptor<TelbezoOnuPortLabelBase, SetTelbezo21AlarmAdminStateRequest, SetTelbezo21AlarmAdminStateResponse> {
        public SetTelbezo21AlarmAdminState_IDField_TargetPortFieldDescriptor() : 
                base("TargetPort", "Target Port", "Target TELBEZO 2.1 ONU port label") {
        }
        
        public override TelbezoOnuPortLabelBase GetValue(SetTelbezo21AlarmAdminStateRequest parent) {
            return parent.TargetPort;
        }
        
        public override void SetValue(SetTelbezo21AlarmAdminStateRequest parent, TelbezoOnuPortLabelBase value) {
            // Goes through the property setter, so a null value throws ArgumentNullException and a
            // change raises PropertyChanged.
            parent.TargetPort = value;
        }
        
        public override TelbezoOnuPortLabelBase GetValue(SetTelbezo21AlarmAdminStateResponse parent) {
            return parent.TargetPort;
        }
        
        public override void SetValue(SetTelbezo21AlarmAdminStateResponse parent, TelbezoOnuPortLabelBase value) {
            parent.TargetPort = value;
        }
    }
    
    /// <summary>
    /// Describes the request's alarm ID; it has no response overloads because the response carries
    /// no ID.
    /// </summary>
    class SetTelbezo21AlarmAdminState_Request_IDFieldDescriptor : FieldDescriptor<TelbezoOnuAlarmID, SetTelbezo21AlarmAdminStateRequest> {
        public SetTelbezo21AlarmAdminState_Request_IDFieldDescriptor() : 
                base("ID", "Alarm ID", "Alarm ID") {
        }
        
        public override TelbezoOnuAlarmID GetValue(SetTelbezo21AlarmAdminStateRequest parent) {
            return parent.ID;
        }
        
        public override void SetValue(SetTelbezo21AlarmAdminStateRequest parent, TelbezoOnuAlarmID value) {
            parent.ID = value;
        }
    }
    
    /// <summary>
    /// Describes the request's 32-bit Config value, which exists only on the request.
    /// </summary>
    class SetTelbezo21AlarmAdminState_Request_ConfigFieldDescriptor : FieldDescriptor<Telbezo21AlarmConfigState, SetTelbezo21AlarmAdminStateRequest> {
        public SetTelbezo21AlarmAdminState_Request_ConfigFieldDescriptor() : 
                base("Config", "Config", "Alarm configuration state") {
        }
        
        public override Telbezo21AlarmConfigState GetValue(SetTelbezo21AlarmAdminStateRequest parent) {
            return parent.Config;
        }
        
        public override void SetValue(SetTelbezo21AlarmAdminStateRequest parent, Telbezo21AlarmConfigState value) {
            parent.Config = value;
        }
    }
}
