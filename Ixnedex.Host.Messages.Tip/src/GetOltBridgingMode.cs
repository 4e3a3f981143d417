/*
 * Defines the request that reads the bridging mode of an OLT link, and the descriptor that gives
 * the message framework this message's metadata, field accessors and converters. The request
 * carries one field, Link, and packs to six bytes. Each Send overload passes it to
 * OltCommunication.Send together with a new, empty GetOltBridgingModeResponse, then wraps the
 * outcome in SendResult, which checks that the reply names the same link. The descriptor's field
 * classes read and write values by testing the parent object's type against the Get and Set
 * request and response types. Its converters turn a Get request into a Set response, and a Get
 * response into a Set request, for message 0x185.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using System.IO;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip {
    /// <summary>
    /// Request half of message 0x184. Link is both its whole payload and its only ID field, which
    /// SendResult compares against the reply.
    /// </summary>
    public sealed class GetOltBridgingModeRequest : PackableBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetOltBridgingModeRequest> {
        /// <summary>
        /// Not null once constructed: the constructor assigns a new MacAddress and the Link setter
        /// rejects null. Pack, Equals and Clone depend on this because they dereference Link
        /// without a check.
        /// </summary>
        private MacAddress link;
        public GetOltBridgingModeRequest() {
            link = new MacAddress();
        }
        /// <summary>
        /// Chaining to this() first assigns a default MacAddress, then goes through the Link
        /// setter. Passing null therefore throws ArgumentNullException instead of leaving the field
        /// null.
        /// </summary>
        public GetOltBridgingModeRequest(MacAddress link)
                    : this() {
            this.Link = link;
        }
        public MacAddress Link {
            get {
                return link;
            }
            // Rejecting null here keeps the non-null rule for the link field, including
            // assignments made by the descriptor's SetValue and by Clone.
            set {
                if (value == null) {
                    throw new System.ArgumentNullException();
                }
                link = value;
            }
        }                                                   
        
        /// <summary>
        /// Explicit interface member. The value 0x184 must match
        /// GetOltBridgingModeDescriptor.MessageID and GetOltBridgingModeResponse's own MessageID,
        /// or the request and reply would be matched to different message types.
        /// </summary>
        ushort IMessagePart.MessageID {
            get {
                return ((ushort)0x184);
            }
        }

        /// <summary>
        /// A new GetOltBridgingModeResponse is created on every call and handed to
        /// OltCommunication.Send to be filled in. Because the SendResult constructor can throw
        /// IDFieldMismatchException, that exception can reach the caller of Send.
        /// </summary>
        public SendResult Send(OltCommunication olt) {
            var response = olt.Send(this, new GetOltBridgingModeResponse());
            return new SendResult(response);
        }

        /// <summary>
        /// Same as the overload without a timeout, except that the TimeSpan is forwarded to
        /// OltCommunication.Send.
        /// </summary>
        public SendResult Send(OltCommunication olt, TimeSpan timeout) {
            var response = olt.Send(this, new GetOltBridgingModeResponse(), timeout);
            return new SendResult(response);
        }

        /// <summary>
        /// Same again, with the timeout given as an int in milliseconds and forwarded unchanged.
        /// </summary>
        public SendResult Send(OltCommunication olt, int timeoutMs) {
            var response = olt.Send(this, new GetOltBridgingModeResponse(), timeoutMs);
            return new SendResult(response);
        }

        /// <summary>
        /// Typed wrapper over SendMessageResponse that exposes the request and reply as their
        /// concrete Get types.
        /// </summary>
        public sealed class SendResult : SendMessageResponse {
            internal SendResult(SendMessageResponse result) : base(result) {
				// The link check runs only when IsSuccess is true. A reply for a different link
				// makes the constructor throw, so no SendResult object ever exists for a
				// mismatched reply. The exception message shows the link that was sent and the
				// link that came back.
				if ( IsSuccess && !Request.Link.Equals(Response.Link) ) {
					throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}", Request.Link, Response.Link));
				}
            }

            /// <summary>
            /// Hides the base Request with a typed cast. The cast holds because every Send overload
            /// passes this request object into OltCommunication.Send.
            /// </summary>
            public new GetOltBridgingModeRequest Request {
                get {
                    return (GetOltBridgingModeRequest)base.Request;
                }
            }

            /// <summary>
            /// Typed view of the reply. The cast matches the GetOltBridgingModeResponse instance
            /// that Send created.
            /// </summary>
            public new GetOltBridgingModeResponse Response {
                get {
                    return (GetOltBridgingModeResponse)base.Response;
                }
            }
        }

        /// <summary>
        /// Equality depends on Link alone, so two requests for the same link are equal. A null
        /// argument gives false.
        /// </summary>
        public bool Equals(GetOltBridgingModeRequest other) {
            if ((other == null)) {
                return false;
            }
            return (Link.Equals(other.Link));
        }

        /// <summary>
        /// The wire form is just the link's packed bytes. Unpack reads the same bytes back into the
        /// existing Link object instead of replacing it.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            Link.Pack(writer);
        }

        public override void Unpack(BinaryReader reader) {
            Link.Unpack(reader);
        }
        
        /// <summary>
        /// Returns a fixed 6, the length of a MAC address, rather than calling Link. The value must
        /// stay in step with the number of bytes Link.Pack writes.
        /// </summary>
        public int GetByteLength() {
            int length = 0;
            length += 6;
            return length;
        }

        /// <summary>
        /// Deep copy. Link is cloned, so changing the clone's address does not affect this request.
        /// </summary>
        public GetOltBridgingModeRequest Clone() {
            var result = new GetOltBridgingModeRequest();
            result.Link = Link.Clone();
            return result;
        }
        
        object ICloneable.Clone() {
            return this.Clone();
        }
        

        /// <summary>
        /// Builds a Set response that carries only a clone of Link. Every other field of the result
        /// keeps whatever the SetOltBridgingModeResponse constructor assigns. The descriptor's
        /// request converter reaches this method through ToSetResponse.
        /// </summary>
        public SetOltBridgingModeResponse ToSetResponse() {
            var result = new SetOltBridgingModeResponse();
            result.Link = this.Link.Clone();
            return result;
        }

    }
}
namespace Ixnedex.Host.Messages.Tip {
    using Ixnedex.Host.MessageFramework;
    using System.Collections.Generic;
    using Utilities;
        
    /// <summary>
    /// Descriptor class for the GetOltBridgingMode Message Type. MachGen only
    /// </summary>
    internal sealed class GetOltBridgingModeDescriptor : MessageDescriptor {
    
        /// <summary>
        /// Type of the request message associated with this descriptor..
        /// </summary>
        public override Type RequestType {
            get {
                return typeof(GetOltBridgingModeRequest);
            }
        }
        
        /// <summary>
        /// Type of the response message associated with this descriptor..
        /// </summary>
        public override Type ResponseType {
            get {
                return typeof(GetOltBridgingModeResponse);
            }
        }
        
        /// <summary>
        /// Message ID for the message..
        /// </summary>
        public override ushort MessageID {
            get {
                // Must equal the 0x184 returned by the request's and response's
                // IMessagePart.MessageID.
                return 0x184;
            }
        }
        
        /// <summary>
        /// A short one word name.
        /// </summary>
        public override string ShortName {
            get {
                return "GetOltBridgingMode";
            }
        }
        
        /// <summary>
        /// A shorthand name for humans.
        /// </summary>
        public override string LongName {
            get {
                return "Get OLT Bridging Mode";
            }
        }
        
        /// <summary>
        /// A longer description of the message.
        /// </summary>
        public override string Description {
            get {
                return "Control the bridging mode of an OLT link";
            }
        }
        
        /// <summary>
        /// Category this messages belongs to.
        /// </summary>
        public override ICategory Category {
            get {
                // The message is filed under Classification, not SlaControl.
                return Categories.Classification;
            }
        }

        /// <summary>
        /// Converters from the current message to other message formats.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters {
            // Each read of this property builds a new array holding one converter. The converter
            // is labelled for message 0x185 and maps a Get request to a Set response by way of the
            // static ToSetResponse below.
            get {
                return new IMessageConverter[] {
					new MessageConverter<GetOltBridgingModeRequest, SetOltBridgingModeResponse>(
						"To Set OLT Bridging Mode Response", 0x185,
						ToSetResponse
			        ),
                };
            }
        }
        
        /// <summary>
        /// Converters from the current message to other message formats.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters {
            // Maps a Get response to a Set request for message 0x185. Because ToSetRequest copies
            // all six fields, the values just read from the OLT can be sent back unchanged as a
            // set command.
            get {
                return new IMessageConverter[] {
					new MessageConverter<GetOltBridgingModeResponse, SetOltBridgingModeRequest>(
						"To Set OLT Bridging Mode Request", 0x185,
						ToSetRequest
			        ),
                };
            }
        }        

        /// <summary>
        /// Static adapter for the MessageConverter delegate. It forwards to the request's instance
        /// method, so a null source fails with NullReferenceException.
        /// </summary>
        private static SetOltBridgingModeResponse ToSetResponse(GetOltBridgingModeRequest source) {
            return source.ToSetResponse();
        }

        /// <summary>
        /// Forwards to GetOltBridgingModeResponse.ToSetRequest in the same way as ToSetResponse
        /// above.
        /// </summary>
        private static SetOltBridgingModeRequest ToSetRequest(GetOltBridgingModeResponse source) {
            return source.ToSetRequest();
        }

        

        /// <summary>
        /// Returns a list of all the fields in a message..
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            // Link plus the five response-only fields, with a new descriptor instance created on
            // every call. The order follows the response's Pack order.
            return new IFieldDescriptor[] {new LinkIDFieldDescriptor(), new BridgingTypeResponseFieldDescriptor(), new MacTableEntryLimitResponseFieldDescriptor(), new DownstreamQueueResponseFieldDescriptor(), new UpstreamQueueResponseFieldDescriptor(), new McastQueueResponseFieldDescriptor()};
        }

        /// <summary>
        /// Returns a list of all the fields in a message that make up part of the message ID.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields() {
            // Link is the only ID field. This matches the only field that SendResult compares
            // between request and reply.
            return new IFieldDescriptor[] {new LinkIDFieldDescriptor()};
        }
        
        /// <summary>
        /// Gets all the fields for the request part of the message.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields() {
            // The request side exposes only Link, matching the request's six-byte wire form.
            return new IFieldDescriptor[] {new LinkIDFieldDescriptor()};
        }
        
        /// <summary>
        /// Gets all the fields for the response part of the message.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            // The same six descriptors as GetAllFields, because the response contains every field
            // of the message.
            return new IFieldDescriptor[] {new LinkIDFieldDescriptor(), new BridgingTypeResponseFieldDescriptor(), new MacTableEntryLimitResponseFieldDescriptor(), new DownstreamQueueResponseFieldDescriptor(), new UpstreamQueueResponseFieldDescriptor(), new McastQueueResponseFieldDescriptor()};
        }
        
        /// <summary>
        /// For Link request field.
        /// </summary>        
        private class LinkIDFieldDescriptor : FieldDescriptor<MacAddress> {
            /// <summary>
            /// A short one word name.
            /// </summary>
            public override string ShortName {
                get {
                    return "Link";
                }
            }
            
            /// <summary>
            /// A single line with describing the field.
            /// </summary>
            public override string LongName {
                get {
                    return "Link";
                }
            }
            
            /// <summary>
            /// A longer description of the message.
            /// </summary>
            public override string Description {
                get {
                    return "Target OLT link";
                }
            }
            
            /// <summary>
            /// Gets the value for the field given a parent object.
            /// </summary>
            public override MacAddress GetValue(object parent) {
                // A null parent throws ArgumentNullException. Otherwise the types are tried in
                // order and the first match wins. For the two Get types, which are sealed,
                // IsAssignableFrom amounts to an exact type match. Any unlisted type throws
                // ArgumentException.
                if (parent == null) {
                    throw new System.ArgumentNullException("parent");
                }
                // Link appears in all four Get and Set request and response types, so this one
                // descriptor serves both the Get message and the messages produced by its
                // converters.
                if ((parent != null) 
                            && typeof(GetOltBridgingModeRequest).IsAssignableFrom(parent.GetType())) {
                    return ((GetOltBridgingModeRequest)(parent)).Link;
                }
                if ((parent != null) 
                            && typeof(GetOltBridgingModeResponse).IsAssignableFrom(parent.GetType())) {
                    return ((GetOltBridgingModeResponse)(parent)).Link;
                }
                // Accepting the Set types lets the converters' outputs be read through the same
                // Link descriptor.
                if ((parent != null) 
                            && typeof(SetOltBridgingModeRequest).IsAssignableFrom(parent.GetType())) {
                    return ((SetOltBridgingModeRequest)(parent)).Link;
                }
                if ((parent != null) 
                            && typeof(SetOltBridgingModeResponse).IsAssignableFrom(parent.GetType())) {
                    return ((SetOltBridgingModeResponse)(parent)).Link;
                }
                throw new System.ArgumentException("parent was not of correct type for this field");
            }
            
            /// <summary>
            /// Sets the value for the field given a parent object.
            /// </summary>
            public override void SetValue(object parent, MacAddress value) {
                // Uses the same type order as GetValue. For the Get types, a null value reaches
                // the Link setter and throws ArgumentNullException there.
                if (parent == null) {
                    throw new System.ArgumentNullException("parent");
                }
                if ((parent != null) 
                            && typeof(GetOltBridgingModeRequest).IsAssignableFrom(parent.GetType())) {
                    ((GetOltBridgingModeRequest)(parent)).Link = value;
                    // The return stops further type tests, so each call writes to exactly one
                    // property.
                    return;
                }
                if ((parent != null) 
                            && typeof(GetOltBridgingModeResponse).IsAssignableFrom(parent.GetType())) {
                    ((GetOltBridgingModeResponse)(parent)).Link = value;
                    return;
                }
                if ((parent != null) 
                            && typeof(SetOltBridgingModeRequest).IsAssignableFrom(parent.GetType())) {
                    ((SetOltBridgingModeRequest)(parent)).Link = value;
                    return;
                }
                if ((parent != null) 
                            && typeof(SetOltBridgingModeResponse).IsAssignableFrom(parent.GetType())) {
                    ((SetOltBridgingModeResponse)(parent)).Link = value;
                    return;
                }
                throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }
                
        /// <summary>
        /// For BridgingType response field.
        /// </summary>        
        private class BridgingTypeResponseFieldDescriptor : FieldDescriptor<OltBridgingType> {
            /// <summary>
            /// A short one word name.
            /// </summary>
            public override string ShortName {
                get {
                    return "BridgingType";
                }
            }
            
            /// <summary>
            /// A single line with describing the field.
            /// </summary>
            public override string LongName {
                get {
                    return "Bridging Type";
                }
            }
            
            /// <summary>
            /// A longer description of the message.
            /// </summary>
            public override string Description {
                get {
                    return "Bridging mode for the link";
                }
            }
            
            /// <summary>
            /// Gets the value for the field given a parent object.
            /// </summary>
            public override OltBridgingType GetValue(object parent) {
                // Only GetOltBridgingModeResponse and SetOltBridgingModeRequest hold a bridging
                // type, which are the two ends of ToSetRequest. A Get request passed here throws
                // ArgumentException.
                if (parent == null) {
                    throw new System.ArgumentNullException("parent");
                }
                if ((parent != null) 
                            && typeof(GetOltBridgingModeResponse).IsAssignableFrom(parent.GetType())) {
                    return ((GetOltBridgingModeResponse)(parent)).BridgingType;
                }
                if ((parent != null) 
                            && typeof(SetOltBridgingModeRequest).IsAssignableFrom(parent.GetType())) {
                    return ((SetOltBridgingModeRequest)(parent)).BridgingType;
                }
                throw new System.ArgumentException("parent was not of correct type for this field");
            }
            
            /// <summary>
            /// Sets the value for the field given a parent object.
            /// </summary>
            public override void SetValue(object parent, OltBridgingType value) {
                // The value is stored without a range check. The Get response's BridgingType
                // setter accepts any enum value, including ones that are not defined.
                if (parent == null) {
                    throw new System.ArgumentNullException("parent");
                }
                if ((parent != null) 
                            && typeof(GetOltBridgingModeResponse).IsAssignableFrom(parent.GetType())) {
                    ((GetOltBridgingModeResponse)(parent)).BridgingType = value;
                    return;
                }
                if ((parent != null) 
                            && typeof(SetOltBridgingModeRequest).IsAssignableFrom(parent.GetType())) {
                    ((SetOltBridgingModeRequest)(parent)).BridgingType = value;
                    return;
                }
                throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }
                
        /// <summary>
        /// For MacTableEntryLimit response field.
        /// </summary>        
        private class MacTableEntryLimitResponseFieldDescriptor : FieldDescriptor<System.UInt16> {
            /// <summary>
            /// A short one word name.
            /// </summary>
            public override string ShortName {
                get {
                    return "MacTableEntryLimit";
                }
            }
            
            /// <summary>
            /// A single line with describing the field.
            /// </summary>
            public override string LongName {
                get {
                    return "MAC Table Entry Limit";
                }
            }
            
            /// <summary>
            /// A longer description of the message.
            /// </summary>
            public override string Description {
                get {
                    return "MAC table entry limit";
                }
            }
            
            /// <summary>
            /// Gets the value for the field given a parent object.
            /// </summary>
            public override System.UInt16 GetValue(object parent) {
                // Reads the 16-bit limit, 0 to 65535. A fresh Get response reports 0 until Unpack
                // or a setter changes it.
                if (parent == null) {
                    throw new System.ArgumentNullException("parent");
                }
                if ((parent != null) 
                            && typeof(GetOltBridgingModeResponse).IsAssignableFrom(parent.GetType())) {
                    return ((GetOltBridgingModeResponse)(parent)).MacTableEntryLimit;
                }
                if ((parent != null) 
                            && typeof(SetOltBridgingModeRequest).IsAssignableFrom(parent.GetType())) {
                    return ((SetOltBridgingModeRequest)(parent)).MacTableEntryLimit;
                }
                throw new System.ArgumentException("parent was not of correct type for this field");
            }
            
            /// <summary>
            /// Sets the value for the field given a parent object.
            /// </summary>
            public override void SetValue(object parent, System.UInt16 value) {
                // No conversion happens: the UInt16 goes straight to the property of whichever of
                // the two types matches.
                if (parent == null) {
                    throw new System.ArgumentNullException("parent");
                }
                if ((parent != null) 
                            && typeof(GetOltBridgingModeResponse).IsAssignableFrom(parent.GetType())) {
                    ((GetOltBridgingModeResponse)(parent)).MacTableEntryLimit = value;
                    return;
                }
                if ((parent != null) 
                            && typeof(SetOltBridgingModeRequest).IsAssignableFrom(parent.GetType())) {
                    ((SetOltBridgingModeRequest)(parent)).MacTableEntryLimit = value;
                    return;
                }
                throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }
                
        /// <summary>
        /// For DownstreamQueue response field.
        /// </summary>        
        private class DownstreamQueueResponseFieldDescriptor : FieldDescriptor<OltQueueLabel> {
            /// <summary>
            /// A short one word name.
            /// </summary>
            public override string ShortName {
                get {
                    return "DownstreamQueue";
                }
            }
            
            /// <summary>
            /// A single line with describing the field.
            /// </summary>
            public override string LongName {
                get {
                    return "Downstream Queue";
                }
            }
            
            /// <summary>
            /// A longer description of the message.
            /// </summary>
            public override string Description {
                get {
                    return "Downstream unicast queue label";
                }
            }
            
            /// <summary>
            /// Gets the value for the field given a parent object.
            /// </summary>
            public override OltQueueLabel GetValue(object parent) {
                // Returns the stored OltQueueLabel reference itself, not a copy, so changes made
                // through the result show up in the parent.
                if (parent == null) {
                    throw new System.ArgumentNullException("parent");
                }
                if ((parent != null) 
                            && typeof(GetOltBridgingModeResponse).IsAssignableFrom(parent.GetType())) {
                    return ((GetOltBridgingModeResponse)(parent)).DownstreamQueue;
                }
                if ((parent != null) 
                            && typeof(SetOltBridgingModeRequest).IsAssignableFrom(parent.GetType())) {
                    return ((SetOltBridgingModeRequest)(parent)).DownstreamQueue;
                }
                throw new System.ArgumentException("parent was not of correct type for this field");
            }
            
            /// <summary>
            /// Sets the value for the field given a parent object.
            /// </summary>
            public override void SetValue(object parent, OltQueueLabel value) {
                // On a Get response, a null value throws ArgumentNullException from the
                // DownstreamQueue setter.
                if (parent == null) {
                    throw new System.ArgumentNullException("parent");
                }
                if ((parent != null) 
                            && typeof(GetOltBridgingModeResponse).IsAssignableFrom(parent.GetType())) {
                    ((GetOltBridgingModeResponse)(parent)).DownstreamQueue = value;
                    return;
                }
                if ((parent != null) 
                            && typeof(SetOltBridgingModeRequest).IsAssignableFrom(parent.GetType())) {
                    ((SetOltBridgingModeRequest)(parent)).DownstreamQueue = value;
                    return;
                }
                throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }
                
        /// <summary>
        /// For UpstreamQueue response field.
        /// </summary>        
        private class UpstreamQueueResponseFieldDescriptor : FieldDescriptor<OltQueueLabel> {
            /// <summary>
            /// A short one word name.
            /// </summary>
            public override string ShortName {
                get {
                    return "UpstreamQueue";
                }
            }
            
            /// <summary>
            /// A single line with describing the field.
            /// </summary>
            public override string LongName {
                get {
                    return "Upstream Queue";
                }
            }
            
            /// <summary>
            /// A longer description of the message.
            /// </summary>
            public override string Description {
                get {
                    return "Upstream unicast queue label";
                }
            }
            
            /// <summary>
            /// Gets the value for the field given a parent object.
            /// </summary>
            public override OltQueueLabel GetValue(object parent) {
                // Same type test as DownstreamQueue, applied to the upstream label.
                if (parent == null) {
                    throw new System.ArgumentNullException("parent");
                }
                if ((parent != null) 
                            && typeof(GetOltBridgingModeResponse).IsAssignableFrom(parent.GetType())) {
                    return ((GetOltBridgingModeResponse)(parent)).UpstreamQueue;
                }
                if ((parent != null) 
                            && typeof(SetOltBridgingModeRequest).IsAssignableFrom(parent.GetType())) {
                    return ((SetOltBridgingModeRequest)(parent)).UpstreamQueue;
                }
                throw new System.ArgumentException("parent was not of correct type for this field");
            }
            
            /// <summary>
            /// Sets the value for the field given a parent object.
            /// </summary>
            public override void SetValue(object parent, OltQueueLabel value) {
                // On a Get response, null is rejected by the UpstreamQueue setter.
                if (parent == null) {
                    throw new System.ArgumentNullException("parent");
                }
                if ((parent != null) 
                            && typeof(GetOltBridgingModeResponse).IsAssignableFrom(parent.GetType())) {
                    ((GetOltBridgingModeResponse)(parent)).UpstreamQueue = value;
                    return;
                }
                if ((parent != null) 
                            && typeof(SetOltBridgingModeRequest).IsAssignableFrom(parent.GetType())) {
                    ((SetOltBridgingModeRequest)(parent)).UpstreamQueue = value;
                    return;
                }
                throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }
                
        /// <summary>
        /// For McastQueue response field.
        /// </summary>        
        private class McastQueueResponseFieldDescriptor : FieldDescriptor<OltQueueLabel> {
            /// <summary>
            /// A short one word name.
            /// </summary>
            public override string ShortName {
                get {
                    return "McastQueue";
                }
            }
            
            /// <summary>
            /// A single line with describing the field.
            /// </summary>
            public override string LongName {
                get {
                    return "Mcast Queue";
                }
            }
            
            /// <summary>
            /// A longer description of the message.
            /// </summary>
            public override string Description {
                get {
                    return "Multicast queue label";
                }
            }
            
            /// <summary>
            /// Gets the value for the field given a parent object.
            /// </summary>
            public override OltQueueLabel GetValue(object parent) {
                // Multicast label, looked up the same way as the two unicast labels.
                if (parent == null) {
                    throw new System.ArgumentNullException("parent");
                }
                if ((parent != null) 
                            && typeof(GetOltBridgingModeResponse).IsAssignableFrom(parent.GetType())) {
                    return ((GetOltBridgingModeResponse)(parent)).McastQueue;
                }
                if ((parent != null) 
                            && typeof(SetOltBridgingModeRequest).IsAssignableFrom(parent.GetType())) {
                    return ((SetOltBridgingModeRequest)(parent)).McastQueue;
                }
                throw new System.ArgumentException("parent was not of correct type for this field");
            }
            
            /// <summary>
            /// Sets the value for the field given a parent object.
            /// </summary>
            public override void SetValue(object parent, OltQueueLabel value) {
                // On a Get response, null is rejected by the McastQueue setter.
                if (parent == null) {
                    throw new System.ArgumentNullException("parent");
                }
                if ((parent != null) 
                            && typeof(GetOltBridgingModeResponse).IsAssignableFrom(parent.GetType())) {
                    ((GetOltBridgingModeResponse)(parent)).McastQueue = value;
                    return;
                }
                if ((parent != null) 
                            && typeof(SetOltBridgingModeRequest).IsAssignableFrom(parent.GetType())) {
                    ((SetOltBridgingModeRequest)(parent)).McastQueue = value;
                    return;
                }
                throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }

    }
}
