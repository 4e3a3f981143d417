/*
 * Defines the request and response for message 597. The request takes all its fields and its
 * serialization from GetTelbezo21OnuMxuSnmpParametersResponseBase, and the response takes them
 * from GetTelbezo21OnuMxuSnmpParametersRequestBase. As a result, the set request has the same wire
 * shape as the get reply and the set response the same as the get request. The descriptor holds
 * converters that map each one to its message 596 counterpart. Send and TrySend work as in other
 * messages, and SendResult checks that the response's TargetOnu matches the request's.
 */
namespace Ixnedex.Host.Messages.Tip {
    using System;
    using System.IO;
    using System.Collections.Generic;
    using Utilities;
    using Ixnedex.Host.MessageFramework;
    using OltCommunicationLib;
    
    
    /// <summary>
    /// Adds no fields of its own; every property used here is inherited from the response base
    /// class.
    /// </summary>
    public class SetTelbezo21OnuMxuSnmpParametersRequest : GetTelbezo21OnuMxuSnmpParametersResponseBase, IMessageRequest, IEquatable<SetTelbezo21OnuMxuSnmpParametersRequest> {
        public SetTelbezo21OnuMxuSnmpParametersRequest() {
        }
        
        /// <summary>
        /// The byte lists are filled with SetEntries on the collections the base already holds,
        /// rather than replaced, so this() must leave them non-null.
        /// </summary>
        public SetTelbezo21OnuMxuSnmpParametersRequest(MacAddress targetOnu, byte snmpVersion, IpAddress trapHostIP, ushort trapPort, ushort snmpPort, IList<byte> securityName, IList<byte> communityForRead, IList<byte> communityForWrite) : 
                this() {
            this.TargetOnu = targetOnu;
            this.SnmpVersion = snmpVersion;
            this.TrapHostIP = trapHostIP;
            this.TrapPort = trapPort;
            this.SnmpPort = snmpPort;
            this.SecurityName.SetEntries(securityName);
            this.CommunityForRead.SetEntries(communityForRead);
            this.CommunityForWrite.SetEntries(communityForWrite);
        }
        
        ushort IMessagePart.MessageID {
            get {
                // Must match the 597 in SetTelbezo21OnuMxuSnmpParametersResponse and in the
                // descriptor.
                return 597;
            }
        }
        
        /// <summary>
        ///  Try to send the request and get response
        /// </summary>
        public SendResult TrySend(OltCommunication olt) {
            // Gives OltCommunication an empty response to fill. The SendResult constructor can
            // throw on a TargetOnu mismatch, so TrySend can throw too.
            return new SendResult(olt.Send(this, new SetTelbezo21OnuMxuSnmpParametersResponse()));
        }
        
        /// <summary>
        ///  Try to send the request and get response
        ///  Throws an exception if the request failed and returns the send result if it succeeded
        /// </summary>
        public SendResult Send(OltCommunication olt) {
            SendResult result = this.TrySend(olt);
            // ThrowErrorExceptions turns a failure held in the result into an exception, so
            // callers of Send need not inspect it.
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        ///  Try to send the request and get response
        ///  Uses a configured parent object to look up the appropriate response objects
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout) {
            return new SendResult(olt.Send(this, new SetTelbezo21OnuMxuSnmpParametersResponse(), timeout));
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
            return new SendResult(olt.Send(this, new SetTelbezo21OnuMxuSnmpParametersResponse(), timeoutMs));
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
        public bool Equals(SetTelbezo21OnuMxuSnmpParametersRequest other) {
            if ((object)other == null) {
                return false;
            }
            // With no fields of its own, equality is the base's field-by-field comparison.
            return base.Equals(other);
        }
        
        /// <summary>
        /// Pack, Unpack and GetByteLength only delegate to the base, so the byte layout is exactly
        /// that of the inherited response base.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            base.Pack(writer);
        }
        
        public override void Unpack(BinaryReader reader) {
            base.Unpack(reader);
        }
        
        public override int GetByteLength() {
            int byteLength = base.GetByteLength();
            return byteLength;
        }
        
        /// <summary>
        /// Reference fields are copied with their own Clone so the copy shares no mutable address
        /// or list with the original; SnmpVersion and the ports are copied by value.
        /// </summary>
        public new SetTelbezo21OnuMxuSnmpParametersRequest Clone() {
            SetTelbezo21OnuMxuSnmpParametersRequest copy = new SetTelbezo21OnuMxuSnmpParametersRequest();
            copy.TargetOnu = this.TargetOnu.Clone();
            copy.SnmpVersion = this.SnmpVersion;
            copy.TrapHostIP = this.TrapHostIP.Clone();
            copy.TrapPort = this.TrapPort;
            copy.SnmpPort = this.SnmpPort;
            copy.SecurityName = this.SecurityName.Clone();
            copy.CommunityForRead = this.CommunityForRead.Clone();
            copy.CommunityForWrite = this.CommunityForWrite.Clone();
            return copy;
        }
        
        object ICloneable.Clone() {
            return this.Clone();
        }
        
        /// <summary>
        /// Copies all eight fields into a get reply, so a set request can be shown as the reply a
        /// get for the same ONU would return. The descriptor's request converter calls this method.
        /// </summary>
        public GetTelbezo21OnuMxuSnmpParametersResponse ToGetResponse() {
            GetTelbezo21OnuMxuSnmpParametersResponse GetResponse = new GetTelbezo21OnuMxuSnmpParametersResponse();
            GetResponse.TargetOnu = this.TargetOnu.Clone();
            GetResponse.SnmpVersion = this.SnmpVersion;
            GetResponse.TrapHostIP = this.TrapHostIP.Clone();
            GetResponse.TrapPort = this.TrapPort;
            GetResponse.SnmpPort = this.SnmpPort;
            GetResponse.SecurityName = this.SecurityName.Clone();
            GetResponse.CommunityForRead = this.CommunityForRead.Clone();
            GetResponse.CommunityForWrite = this.CommunityForWrite.Clone();
            return GetResponse;
        }
        
        /// <summary>
        ///  Convenience class to extract the destinated response message without manually checking receive type
        /// </summary>
        public class SendResult : SendMessageResponse {
            
            internal SendResult(SendMessageResponse result) : 
                    base(result) {
                // Only on success is TargetOnu compared; a different ONU in the reply throws
                // IDFieldMismatchException from this constructor.
                if ((this.IsSuccess && !this.Request.TargetOnu.Equals(this.Response.TargetOnu))) {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetOnu value was {0}, is now {1}", this.Request.TargetOnu, this.Response.TargetOnu));
                }
            }
            
            /// <summary>
            /// The cast holds because every TrySend overload passes this request type to
            /// OltCommunication.Send.
            /// </summary>
            public new SetTelbezo21OnuMxuSnmpParametersRequest Request {
                get {
                    return ((SetTelbezo21OnuMxuSnmpParametersRequest)(base.Request));
                }
            }
            
            /// <summary>
            /// The cast holds because every TrySend overload passes a
            /// SetTelbezo21OnuMxuSnmpParametersResponse to fill.
            /// </summary>
            public new SetTelbezo21OnuMxuSnmpParametersResponse Response {
                get {
                    return ((SetTelbezo21OnuMxuSnmpParametersResponse)(base.Response));
                }
            }
        }
    }
    
    /// <summary>
    /// Response contains no response data.
    /// </summary>
    public class SetTelbezo21OnuMxuSnmpParametersResponse : GetTelbezo21OnuMxuSnmpParametersRequestBase, IMessageResponse, IEquatable<SetTelbezo21OnuMxuSnmpParametersResponse> {
        public SetTelbezo21OnuMxuSnmpParametersResponse() {
        }
        
        ushort IMessagePart.MessageID {
            get {
                return 597;
            }
        }
        
        /// <summary>
        ///  Check if all fields are equal
        /// </summary>
        public bool Equals(SetTelbezo21OnuMxuSnmpParametersResponse other) {
            if ((object)other == null) {
                return false;
            }
            return base.Equals(other);
        }
        
        /// <summary>
        /// Delegates to the base, so the response's wire form is that of the get request base.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            base.Pack(writer);
        }
        
        public override void Unpack(BinaryReader reader) {
            base.Unpack(reader);
        }
        
        public override int GetByteLength() {
            int byteLength = base.GetByteLength();
            return byteLength;
        }
        
        /// <summary>
        /// Copies TargetOnu through its own Clone, the same field ToGetRequest carries over.
        /// </summary>
        public new SetTelbezo21OnuMxuSnmpParametersResponse Clone() {
            SetTelbezo21OnuMxuSnmpParametersResponse copy = new SetTelbezo21OnuMxuSnmpParametersResponse();
            copy.TargetOnu = this.TargetOnu.Clone();
            return copy;
        }
        
        object ICloneable.Clone() {
            return this.Clone();
        }
        
        /// <summary>
        /// Builds a get request for the same ONU, so a set reply can be turned into a follow-up
        /// read; the response converter calls this method.
        /// </summary>
        public GetTelbezo21OnuMxuSnmpParametersRequest ToGetRequest() {
            GetTelbezo21OnuMxuSnmpParametersRequest GetRequest = new GetTelbezo21OnuMxuSnmpParametersRequest();
            GetRequest.TargetOnu = this.TargetOnu.Clone();
            return GetRequest;
        }
    }
    
    /// <summary>
    /// Registers both types under ID 597 in the Telbezo category.
    /// </summary>
    class SetTelbezo21OnuMxuSnmpParametersDescriptor : MessageDescriptor {
        public SetTelbezo21OnuMxuSnmpParametersDescriptor() : 
                base(typeof(SetTelbezo21OnuMxuSnmpParametersRequest), typeof(SetTelbezo21OnuMxuSnmpParametersResponse), ((ushort)(597)), "SetTelbezo21OnuMxuSnmpParameters", "Set TELBEZO 2.1 ONU MxU SNMP Parameters", "Set TELBEZO 2.1 ONU MxU SNMP Parameters", Categories.Telbezo) {
        }
        
        /// <summary>
        ///  Converters for converting a request message into another message
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters {
            get {
                // Maps a set request to a message 596 get reply by calling the static
                // ToGetResponse below.
                yield return  new MessageConverter<SetTelbezo21OnuMxuSnmpParametersRequest, GetTelbezo21OnuMxuSnmpParametersResponse>("Get TELBEZO 2.1 ONU MxU SNMP Parameters Response", ((ushort)(596)), ToGetResponse);
            }
        }
        
        /// <summary>
        ///  Converters for converting a response message into another message
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters {
            get {
                // Maps a set response to a message 596 get request by calling the static
                // ToGetRequest below.
                yield return  new MessageConverter<SetTelbezo21OnuMxuSnmpParametersResponse, GetTelbezo21OnuMxuSnmpParametersRequest>("Get TELBEZO 2.1 ONU MxU SNMP Parameters Request", ((ushort)(596)), ToGetRequest);
            }
        }
        
        /// <summary>
        /// The static adapters let the converters take a method group and forward to the instance
        /// methods on the messages.
        /// </summary>
        private static GetTelbezo21OnuMxuSnmpParametersResponse ToGetResponse(SetTelbezo21OnuMxuSnmpParametersRequest source) {
            return source.ToGetResponse();
        }
        
        private static GetTelbezo21OnuMxuSnmpParametersRequest ToGetRequest(SetTelbezo21OnuMxuSnmpParametersResponse source) {
            return source.ToGetRequest();
        }
        
        /// <summary>
        ///  All fields descriptors for this message type
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            // Reuses the get message's field descriptors, since the set request carries the same
            // eight fields in the same order.
            yield return  new GetTelbezo21OnuMxuSnmpParameters_IDField_TargetOnuFieldDescriptor();
            yield return  new GetTelbezo21OnuMxuSnmpParameters_Response_SnmpVersionFieldDescriptor();
            yield return  new GetTelbezo21OnuMxuSnmpParameters_Response_TrapHostIPFieldDescriptor();
            yield return  new GetTelbezo21OnuMxuSnmpParameters_Response_TrapPortFieldDescriptor();
            yield return  new GetTelbezo21OnuMxuSnmpParameters_Response_SnmpPortFieldDescriptor();
            yield return  new GetTelbezo21OnuMxuSnmpParameters_Response_SecurityNameFieldDescriptor();
            yield return  new GetTelbezo21OnuMxuSnmpParameters_Response_CommunityForReadFieldDescriptor();
            yield return  new GetTelbezo21OnuMxuSnmpParameters_Response_CommunityForWriteFieldDescriptor();
        }
        
        /// <summary>
        ///  ID fields descriptors for both the request and responses
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields() {
            // TargetOnu is the only ID field, the field SendResult checks after a send.
            yield return  new GetTelbezo21OnuMxuSnmpParameters_IDField_TargetOnuFieldDescriptor();
        }
        
        /// <summary>
        ///  All fields descriptors for just the request message
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields() {
            yield return  new GetTelbezo21OnuMxuSnmpParameters_IDField_TargetOnuFieldDescriptor();
            yield return  new GetTelbezo21OnuMxuSnmpParameters_Response_SnmpVersionFieldDescriptor();
            yield return  new GetTelbezo21OnuMxuSnmpParameters_Response_TrapHostIPFieldDescriptor();
            yield return  new GetTelbezo21OnuMxuSnmpParameters_Response_TrapPortFieldDescriptor();
            yield return  new GetTelbezo21OnuMxuSnmpParameters_Response_SnmpPortFieldDescriptor();
            yield return  new GetTelbezo21OnuMxuSnmpParameters_Response_SecurityNameFieldDescriptor();
            yield return  new GetTelbezo21OnuMxuSnmpParameters_Response_CommunityForReadFieldDescriptor();
            yield return  new GetTelbezo21OnuMxuSnmpParameters_Response_CommunityForWriteFieldDescriptor();
        }
        
        /// <summary>
        ///  All fields descriptors for just the response message
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            // The response exposes only TargetOnu, matching its use as a get request.
            yield return  new GetTelbezo21OnuMxuSnmpParameters_IDField_TargetOnuFieldDescriptor();
        }
    }
}
