/*
 * Defines the request and response for message 19, which asks about one ONU or logical link, plus
 * the descriptor that registers them with the message framework. A caller builds a request with a
 * link MAC and calls Send. The OLT connection fills a new empty response, and SendResult then
 * checks that the MAC echoed in the response matches the MAC sent. Both parts serialize the 6-byte
 * MAC first, and the response then appends its link information block; Unpack reads them back in
 * that same order. The descriptor's field descriptors let the framework read and write LinkMac on
 * either part and Info on the response only.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip {
    
    public sealed class GetOnuInformationLegacyRequest : PackableBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetOnuInformationLegacyRequest> {
        
        /// <summary>
        /// Never null: the constructor sets a default MacAddress and the LinkMac setter rejects
        /// null, so Pack, Equals and Clone can use it without checks.
        /// </summary>
        private MacAddress linkMac;
        
        public GetOnuInformationLegacyRequest() {
            this.linkMac = new MacAddress();
        }
        
        /// <summary>
        /// Chaining to the parameterless constructor and then assigning through the property means
        /// a null argument throws ArgumentNullException instead of being stored.
        /// </summary>
        public GetOnuInformationLegacyRequest(MacAddress linkMac) : 
                this() {
            this.LinkMac = linkMac;
        }
        
        /// <summary>
        /// /The ONU to gather information about
        /// </summary>
        public MacAddress LinkMac {
            get {
                return this.linkMac;
            }
            set {
                if ((value == null)) {
                    throw new ArgumentNullException();
                }
                this.linkMac = value;
            }
        }
        
        /// <summary>
        /// Message ID of this message
        /// </summary>
        ushort IMessagePart.MessageID {
            // Must stay equal to the response's ID and to
            // GetOnuInformationLegacyDescriptor.MessageID; all three are 19.
            get {
                return 19;
            }
        }
        
        /// <summary>
        /// Each Send overload hands the OLT a new empty response to fill and wraps the outcome in
        /// SendResult, whose constructor may throw IDFieldMismatchException. The overloads differ
        /// only in how the timeout is given.
        /// </summary>
        public GetOnuInformationLegacyRequest.SendResult Send(OltCommunication olt) {
            return new GetOnuInformationLegacyRequest.SendResult(olt.Send(this, new GetOnuInformationLegacyResponse()));
        }
        
        public GetOnuInformationLegacyRequest.SendResult Send(OltCommunication olt, TimeSpan timeout) {
            return new GetOnuInformationLegacyRequest.SendResult(olt.Send(this, new GetOnuInformationLegacyResponse(), timeout));
        }
        
        public GetOnuInformationLegacyRequest.SendResult Send(OltCommunication olt, int timeoutMs) {
            return new GetOnuInformationLegacyRequest.SendResult(olt.Send(this, new GetOnuInformationLegacyResponse(), timeoutMs));
        }
        
        /// <summary>
        /// Determines whether the two instances of GetOnuInformationLegacyRequest are equal based on their value 
        /// </summary>
        public bool Equals(GetOnuInformationLegacyRequest other) {
            // Casting to object makes this a plain reference null check, so a null argument yields
            // false rather than a NullReferenceException.
            if ((((object)(other)) == null)) {
                return false;
            }
            // Only the MAC is compared, since it is the request's sole field.
            return this.LinkMac.Equals(other.LinkMac);
        }
        
        /// <summary>
        /// Writes just the MAC, which GetByteLength counts as 6 bytes. Unpack reads into the
        /// existing LinkMac instance rather than replacing it.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            this.LinkMac.Pack(writer);
        }
        
        public override void Unpack(BinaryReader reader) {
            this.LinkMac.Unpack(reader);
        }
        
        /// <summary>
        /// Gets the number of bytes needed to serialize this instance 
        /// </summary>
        public int GetByteLength() {
            // The size is fixed: 0 plus 6 bytes for the MAC gives 6, because nothing else is
            // packed.
            int runningTotal = 0;
            runningTotal = (runningTotal + 6);
            return runningTotal;
        }
        
        /// <summary>
        /// Creates a deep-copy of this instance 
        /// </summary>
        public GetOnuInformationLegacyRequest Clone() {
            // Starts from a default instance and replaces its MAC with a clone of this one, so
            // changing the copy's MAC object leaves the original untouched.
            GetOnuInformationLegacyRequest copy_of_this = new GetOnuInformationLegacyRequest();
            copy_of_this.LinkMac = this.LinkMac.Clone();
            return copy_of_this;
        }
        
        /// <summary>
        /// Creates a deep-copy of this instance 
        /// </summary>
        object ICloneable.Clone() {
            return this.Clone();
        }
        
        public sealed class SendResult : SendMessageResponse {
            
            internal SendResult(SendMessageResponse result) : 
                    base(result) {
                // When the send succeeded, the MAC echoed back must equal the MAC sent; otherwise
                // construction fails and Send throws instead of returning a result for a different
                // link. A failed send skips the check, since Request and Response are only valid
                // on success.
                if ((this.IsSuccess && (Request.LinkMac.Equals(Response.LinkMac) == false))) {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! LinkMac value was {0}, is now {1}", Request.LinkMac, Response.LinkMac));
                }
            }
            
            /// <summary>
            /// The request we sent; Only valid if IsSuccess
            /// </summary>
            public new GetOnuInformationLegacyRequest Request {
                get {
                    // Hides the base property with a typed view; the cast relies on the base
                    // holding the request that Send passed in.
                    return ((GetOnuInformationLegacyRequest)(base.Request));
                }
            }
            
            /// <summary>
            /// The response we got.
            /// Only valid if IsSuccess; DefaultResponse(MessageResult) if it is false
            /// </summary>
            public new GetOnuInformationLegacyResponse Response {
                get {
                    // The cast relies on the base response being of the type that Send supplied to
                    // the OLT.
                    return ((GetOnuInformationLegacyResponse)(base.Response));
                }
            }
        }
    }
    
    public sealed class GetOnuInformationLegacyResponse : PackableBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetOnuInformationLegacyResponse> {
        
        private MacAddress linkMac;
        
        /// <summary>
        /// Holds the link information block. The constructor creates it empty so it is non-null
        /// before Unpack fills it.
        /// </summary>
        private LegacyLinkInformationBase info;
        
        public GetOnuInformationLegacyResponse() {
            // Both fields start as default objects because Unpack and Pack work on the existing
            // instances rather than creating new ones.
            this.linkMac = new MacAddress();
            this.info = new LegacyLinkInformationBase();
        }
        
        /// <summary>
        /// /The ONU to gather information about
        /// </summary>
        public MacAddress LinkMac {
            get {
                return this.linkMac;
            }
            set {
                if ((value == null)) {
                    throw new ArgumentNullException();
                }
                this.linkMac = value;
            }
        }
        
        /// <summary>
        /// Information that was stored for the ONU/Logical Link
        /// </summary>
        public LegacyLinkInformationBase Info {
            get {
                return this.info;
            }
            set {
                // Rejecting null lets Pack, GetByteLength, Equals and Clone call into Info without
                // checks.
                if ((value == null)) {
                    throw new ArgumentNullException();
                }
                this.info = value;
            }
        }
        
        /// <summary>
        /// Message ID of this message
        /// </summary>
        ushort IMessagePart.MessageID {
            get {
                return 19;
            }
        }
        
        /// <summary>
        /// Determines whether the two instances of GetOnuInformationLegacyResponse are equal based on their value 
        /// </summary>
        public bool Equals(GetOnuInformationLegacyResponse other) {
            if ((((object)(other)) == null)) {
                return false;
            }
            // Two responses are equal only when both the MAC and the information block match;
            // Info.Equals decides how the blocks compare.
            return (this.LinkMac.Equals(other.LinkMac) && this.Info.Equals(other.Info));
        }
        
        /// <summary>
        /// The order is MAC then Info. Unpack must read in the same order, or the bytes of one
        /// field would land in the other.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            this.LinkMac.Pack(writer);
            this.Info.Pack(writer);
        }
        
        public override void Unpack(BinaryReader reader) {
            this.LinkMac.Unpack(reader);
            this.Info.Unpack(reader);
        }
        
        /// <summary>
        /// Gets the number of bytes needed to serialize this instance 
        /// </summary>
        public int GetByteLength() {
            int runningTotal = 0;
            runningTotal = (runningTotal + 6);
            // The 6 MAC bytes are added to whatever Info reports; for example, an Info of 20 bytes
            // gives 26.
            runningTotal = (runningTotal + this.Info.GetByteLength());
            return runningTotal;
        }
        
        /// <summary>
        /// Creates a deep-copy of this instance 
        /// </summary>
        public GetOnuInformationLegacyResponse Clone() {
            // Each field is cloned separately, so the copy shares neither the MAC nor the Info
            // object with this instance.
            GetOnuInformationLegacyResponse copy_of_this = new GetOnuInformationLegacyResponse();
            copy_of_this.LinkMac = this.LinkMac.Clone();
            copy_of_this.Info = this.Info.Clone();
            return copy_of_this;
        }
        
        /// <summary>
        /// Creates a deep-copy of this instance 
        /// </summary>
        object ICloneable.Clone() {
            return this.Clone();
        }
    }
    
    internal sealed class GetOnuInformationLegacyDescriptor : MessageDescriptor {
        
        public override Type RequestType {
            get {
                return typeof(GetOnuInformationLegacyRequest);
            }
        }
        
        public override Type ResponseType {
            get {
                return typeof(GetOnuInformationLegacyResponse);
            }
        }
        
        public override ushort MessageID {
            get {
                // Matches IMessagePart.MessageID of both the request and the response types.
                return 19;
            }
        }
        
        public override string ShortName {
            get {
                return "GetOnuInformationLegacy";
            }
        }
        
        public override string LongName {
            get {
                return "Get ONU Information (Legacy)";
            }
        }
        
        public override string Description {
            get {
                return "Gathers information about an ONU/Logical Link";
            }
        }
        
        public override ICategory Category {
            get {
                return Categories.OnuManagement;
            }
        }
        
        public override IEnumerable<IMessageConverter> RequestConverters {
            get {
                return new IMessageConverter[0];
            }
        }
        
        public override IEnumerable<IMessageConverter> ResponseConverters {
            get {
                return new IMessageConverter[0];
            }
        }
        
        /// <summary>
        /// The response carries both fields, while the request carries only LinkMac. LinkMac is
        /// also the single ID field, the same one SendResult compares after a send.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            return new IFieldDescriptor[] {
                new LinkMacIDFieldDescriptor(),
                new InfoResponseFieldDescriptor()};
        }
        
        public override IEnumerable<IFieldDescriptor> GetIDFields() {
            return new IFieldDescriptor[] {
                new LinkMacIDFieldDescriptor()};
        }
        
        public override IEnumerable<IFieldDescriptor> GetRequestFields() {
            return new IFieldDescriptor[] {
                new LinkMacIDFieldDescriptor()};
        }
        
        public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            return new IFieldDescriptor[] {
                new LinkMacIDFieldDescriptor(),
                new InfoResponseFieldDescriptor()};
        }
        
        /// <summary>
        /// Reads or writes LinkMac on a request or a response, testing the request type first. A
        /// null parent throws ArgumentNullException, and any other type throws ArgumentException.
        /// </summary>
        private class LinkMacIDFieldDescriptor : FieldDescriptor<MacAddress> {
            
            public override string ShortName {
                get {
                    return "LinkMac";
                }
            }
            
            public override string LongName {
                get {
                    return "Link MAC";
                }
            }
            
            public override string Description {
                get {
                    return "ONU to gather information about";
                }
            }
            
            public override MacAddress GetValue(object parent) {
                if ((parent == null)) {
                    throw new ArgumentNullException("parent");
                }
                if (((parent != null) 
                            && typeof(GetOnuInformationLegacyRequest).IsAssignableFrom(parent.GetType()))) {
                    return ((GetOnuInformationLegacyRequest)(parent)).LinkMac;
                }
                if (((parent != null) 
                            && typeof(GetOnuInformationLegacyResponse).IsAssignableFrom(parent.GetType()))) {
                    return ((GetOnuInformationLegacyResponse)(parent)).LinkMac;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            
            /// <summary>
            /// The value is assigned through the LinkMac setter, so a null MAC throws
            /// ArgumentNullException from there.
            /// </summary>
            public override void SetValue(object parent, MacAddress value) {
                if ((parent == null)) {
                    throw new ArgumentNullException("parent");
                }
                if (((parent != null) 
                            && typeof(GetOnuInformationLegacyRequest).IsAssignableFrom(parent.GetType()))) {
                    ((GetOnuInformationLegacyRequest)(parent)).LinkMac = value;
                    return;
                }
                if (((parent != null) 
                            && typeof(GetOnuInformationLegacyResponse).IsAssignableFrom(parent.GetType()))) {
                    ((GetOnuInformationLegacyResponse)(parent)).LinkMac = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        
        /// <summary>
        /// Accepts only the response, since the request has no Info; passing a request throws
        /// ArgumentException.
        /// </summary>
        private class InfoResponseFieldDescriptor : FieldDescriptor<LegacyLinkInformationBase> {
            
            public override string ShortName {
                get {
                    return "Info";
                }
            }
            
            public override string LongName {
                get {
                    return "Info";
                }
            }
            
            public override string Description {
                get {
                    return "ONU/link information";
                }
            }
            
            public override LegacyLinkInformationBase GetValue(object parent) {
                if ((parent == null)) {
                    throw new ArgumentNullException("parent");
                }
                if (((parent != null) 
                            && typeof(GetOnuInformationLegacyResponse).IsAssignableFrom(parent.GetType()))) {
                    return ((GetOnuInformationLegacyResponse)(parent)).Info;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            
            /// <summary>
            /// Assigns through the Info setter, so a null value throws ArgumentNullException from
            /// there.
            /// </summary>
            public override void SetValue(object parent, LegacyLinkInformationBase value) {
                if ((parent == null)) {
                    throw new ArgumentNullException("parent");
                }
                if (((parent != null) 
                            && typeof(GetOnuInformationLegacyResponse).IsAssignableFrom(parent.GetType()))) {
                    ((GetOnuInformationLegacyResponse)(parent)).Info = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
