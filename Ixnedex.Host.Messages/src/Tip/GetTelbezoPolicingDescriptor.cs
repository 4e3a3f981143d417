/*
 * Describes the TELBEZO get-policing message to the message framework: it registers
 * GetTelbezoPolicingRequest and GetTelbezoPolicingResponse as a pair under message ID 270, names
 * the converters that turn them into their set counterparts under ID 271, and lists the field
 * descriptors for each side. Each field descriptor is a small accessor that reads or writes one
 * property on the request or response base class, so generic framework code can inspect and edit
 * messages field by field. TargetPort is the only ID field and the only request field; the
 * response adds four policing values.
 */
namespace Ixnedex.Host.Messages.Tip {
    using System.Collections.Generic;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Tip.Structures;
    using Utilities;

    internal class GetTelbezoPolicingDescriptor : Ixnedex.Host.MessageFramework.MessageDescriptor {
        /// <summary>
        /// The ID 270 given here must match the MessageID that both the request and the response
        /// classes report, or the pair would not line up with this descriptor.
        /// </summary>
        public GetTelbezoPolicingDescriptor() : 
                base(typeof(GetTelbezoPolicingRequest), typeof(GetTelbezoPolicingResponse), 270, "GetTelbezoPolicing", "TELBEZO Get Policing", "Manage the policing policy of an ONU ethernet port", Categories.Telbezo) {
        }
        
        /// <summary>
        /// Iterator property: each enumeration yields a fresh converter. A get request maps to the
        /// set response (ID 271) that carries only its TargetPort.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> RequestConverters {
            get {
                yield return new Ixnedex.Host.MessageFramework.MessageConverter<GetTelbezoPolicingRequest, SetTelbezoPolicingResponse>("TELBEZO Set Policing Response", 271, new Ixnedex.Host.MessageFramework.MessagePartConverter<GetTelbezoPolicingRequest, SetTelbezoPolicingResponse>(ToSetResponse));
            }
        }
        
        /// <summary>
        /// A get response maps to a set request holding all five values, so settings read from a
        /// device can be sent back as a set.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> ResponseConverters {
            get {
                yield return new Ixnedex.Host.MessageFramework.MessageConverter<GetTelbezoPolicingResponse, SetTelbezoPolicingRequest>("TELBEZO Set Policing Request", 271, new Ixnedex.Host.MessageFramework.MessagePartConverter<GetTelbezoPolicingResponse, SetTelbezoPolicingRequest>(ToSetRequest));
            }
        }
        
        /// <summary>
        /// Static wrappers give the converters a delegate that takes the source message as its
        /// parameter and calls the instance method on it.
        /// </summary>
        private static SetTelbezoPolicingResponse ToSetResponse(GetTelbezoPolicingRequest source) {
            return source.ToSetResponse();
        }
        
        private static SetTelbezoPolicingRequest ToSetRequest(GetTelbezoPolicingResponse source) {
            return source.ToSetRequest();
        }
        
        /// <summary>
        /// TargetPort is listed once although it belongs to both request and response; the other
        /// four fields exist only on the response.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetAllFields() {
            yield return new GetTelbezoPolicing_IDField_TargetPortFieldDescriptor();
            yield return new GetTelbezoPolicing_Response_PolicingEnabledFieldDescriptor();
            yield return new GetTelbezoPolicing_Response_CirFieldDescriptor();
            yield return new GetTelbezoPolicing_Response_PoliceBucketFieldDescriptor();
            yield return new GetTelbezoPolicing_Response_ExtraBucketFieldDescriptor();
        }
        
        /// <summary>
        /// TargetPort is the only ID field, matching the single field that
        /// GetTelbezoPolicingRequest.SendResult compares between request and reply.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetIDFields() {
            yield return new GetTelbezoPolicing_IDField_TargetPortFieldDescriptor();
        }
        
        /// <summary>
        /// A get request carries only the port it asks about; the policing values come back in the
        /// reply.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetRequestFields() {
            yield return new GetTelbezoPolicing_IDField_TargetPortFieldDescriptor();
        }
        
        /// <summary>
        /// Same order in which GetTelbezoPolicingResponseBase packs and unpacks these fields.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetResponseFields() {
            yield return new GetTelbezoPolicing_IDField_TargetPortFieldDescriptor();
            yield return new GetTelbezoPolicing_Response_PolicingEnabledFieldDescriptor();
            yield return new GetTelbezoPolicing_Response_CirFieldDescriptor();
            yield return new GetTelbezoPolicing_Response_PoliceBucketFieldDescriptor();
            yield return new GetTelbezoPolicing_Response_ExtraBucketFieldDescriptor();
        }
    }

    /// <summary>
    /// Typed for both message bases, with a GetValue and SetValue overload for each, because the
    /// port appears on both sides of the exchange.
    /// </summary>
    internal class GetTelbezoPolicing_IDField_TargetPortFieldDescriptor : FieldDescriptor<TelbezoOnuPortLabelBase, GetTelbezoPolicingRequestBase, GetTelbezoPolicingResponseBase> {
        public GetTelbezoPolicing_IDField_TargetPortFieldDescriptor() : 
                base("TargetPort", "Target Port", "Target ONU port") {
        }
        
        public override TelbezoOnuPortLabelBase GetValue(GetTelbezoPolicingRequestBase parent) {
            return parent.TargetPort;
        }
        
        public override void SetValue(GetTelbezoPolicingRequestBase parent, TelbezoOnuPortLabelBase value) {
            parent.TargetPort = value;
        }
        
        public override TelbezoOnuPortLabelBase GetValue(GetTelbezoPolicingResponseBase parent) {
            return parent.TargetPort;
        }
        
        /// <summary>
        /// Writes through the response property setter, so a null value throws
        /// ArgumentNullException and a real change raises PropertyChanged.
        /// </summary>
        public override void SetValue(GetTelbezoPolicingResponseBase parent, TelbezoOnuPortLabelBase value) {
            parent.TargetPort = value;
        }
    }

    /// <summary>
    /// Response-only field, so this descriptor is typed for GetTelbezoPolicingResponseBase alone.
    /// </summary>
    internal class GetTelbezoPolicing_Response_PolicingEnabledFieldDescriptor : FieldDescriptor<bool, GetTelbezoPolicingResponseBase> {
        public GetTelbezoPolicing_Response_PolicingEnabledFieldDescriptor() : 
                base("PolicingEnabled", "Policing Enabled", "Port policing enabled") {
        }
        
        public override bool GetValue(GetTelbezoPolicingResponseBase parent) {
            return parent.PolicingEnabled;
        }
        
        public override void SetValue(GetTelbezoPolicingResponseBase parent, bool value) {
            parent.PolicingEnabled = value;
        }
    }

    /// <summary>
    /// Cir is a UInt24, counted as three bytes in the response byte length.
    /// </summary>
    internal class GetTelbezoPolicing_Response_CirFieldDescriptor : FieldDescriptor<UInt24, GetTelbezoPolicingResponseBase> {
        public GetTelbezoPolicing_Response_CirFieldDescriptor() : 
                base("Cir", "Cir", "Committed information rate in Kbps") {
        }
        
        public override UInt24 GetValue(GetTelbezoPolicingResponseBase parent) {
            return parent.Cir;
        }
        
        public override void SetValue(GetTelbezoPolicingResponseBase parent, UInt24 value) {
            parent.Cir = value;
        }
    }

    /// <summary>
    /// Another three-byte UInt24 read and written directly on the response base.
    /// </summary>
    internal class GetTelbezoPolicing_Response_PoliceBucketFieldDescriptor : FieldDescriptor<UInt24, GetTelbezoPolicingResponseBase> {
        public GetTelbezoPolicing_Response_PoliceBucketFieldDescriptor() : 
                base("PoliceBucket", "Police Bucket", "Depth of this token bucket") {
        }
        
        public override UInt24 GetValue(GetTelbezoPolicingResponseBase parent) {
            return parent.PoliceBucket;
        }
        
        public override void SetValue(GetTelbezoPolicingResponseBase parent, UInt24 value) {
            parent.PoliceBucket = value;
        }
    }

    /// <summary>
    /// Last field in packing order, also a three-byte UInt24.
    /// </summary>
    internal class GetTelbezoPolicing_Response_ExtraBucketFieldDescriptor : FieldDescriptor<UInt24, GetTelbezoPolicingResponseBase> {
        public GetTelbezoPolicing_Response_ExtraBucketFieldDescriptor() : 
                base("ExtraBucket", "Extra Bucket", "Extra burst size") {
        }
        
        public override UInt24 GetValue(GetTelbezoPolicingResponseBase parent) {
            return parent.ExtraBucket;
        }
        
        public override void SetValue(GetTelbezoPolicingResponseBase parent, UInt24 value) {
            parent.ExtraBucket = value;
        }
    }
}
