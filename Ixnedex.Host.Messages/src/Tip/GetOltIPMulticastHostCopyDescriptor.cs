namespace Ixnedex.Host.Messages.Tip {
    using System.Collections.Generic;
    using Ixnedex.Host.MessageFramework;

    /// <summary>
    /// Describes(n) Get OLT IP Multicast Host Copy.
    /// </summary>
    /// <remarks>
    /// IGMP frame copy -- See host interface document for detailed information
    /// </remarks>
    [MessageDescriptorAttribute((ushort)0x015C)]
    internal class GetOltIPMulticastHostCopyDescriptor : MessageDescriptor {

        /// <summary>
        /// Initializes a new instance of the GetOltIPMulticastHostCopyDescriptor class.
        /// </summary>
        public GetOltIPMulticastHostCopyDescriptor() :
                base(typeof(GetOltIPMulticastHostCopyRequest), typeof(GetOltIPMulticastHostCopyResponse), 0x015C, "GetOltIPMulticastHostCopy", "Get OLT IP Multicast Host Copy", "IGMP frame copy -- See host interface document for detailed information", Ixnedex.Host.Messages.Tip.Categories.Igmp) {
        }

        /// <summary>
        /// Gets an IEnumerable of IMessageConverters that convert request objects to other messages.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters {
            get {
                // A get request converts to the set response it would produce. Both share 0x015D
                // with the set request below.
                return new IMessageConverter[] { new MessageConverter<GetOltIPMulticastHostCopyRequest, SetOltIPMulticastHostCopyResponse>("Set OLT IP Multicast Host Copy Response", 0x015D, ToSetResponse) };
            }
        }

        /// <summary>
        /// Gets an IEnumerable of IMessageConverters that convert response objects to other messages.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters {
            get {
                // A read response becomes an editable set request for message 0x015D.
                return new IMessageConverter[] { new MessageConverter<GetOltIPMulticastHostCopyResponse, SetOltIPMulticastHostCopyRequest>("Set OLT IP Multicast Host Copy Request", 0x015D, ToSetRequest) };
            }
        }
        
        /// <summary>
        /// These static wrappers give the converters a method group matching their delegate shape.
        /// </summary>
        private static SetOltIPMulticastHostCopyResponse ToSetResponse(GetOltIPMulticastHostCopyRequest source) {
            return source.ToSetResponse();
        }

        private static SetOltIPMulticastHostCopyRequest ToSetRequest(GetOltIPMulticastHostCopyResponse source) {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Gets an enumerable of IFieldDescriptors that represent all the fields designated for the message.
        /// </summary>
        /// <returns>The IEnumerable of IFieldDescriptors.</returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            // Fields are listed in wire order: the ID first, then the seven per-direction
            // settings, then Reserved.
            return new IFieldDescriptor[] {new GetOltIPMulticastHostCopy_IDField_DomainIdFieldDescriptor(), new GetOltIPMulticastHostCopy_Response_GenReportFieldDescriptor(), new GetOltIPMulticastHostCopy_Response_GenLeaveFieldDescriptor(), new GetOltIPMulticastHostCopy_Response_GenQueryFieldDescriptor(), new GetOltIPMulticastHostCopy_Response_RecvReportFieldDescriptor(), new GetOltIPMulticastHostCopy_Response_RecvLeaveFieldDescriptor(), new GetOltIPMulticastHostCopy_Response_RecvQueryFieldDescriptor(), new GetOltIPMulticastHostCopy_Response_RecvOtherFieldDescriptor(), new GetOltIPMulticastHostCopy_Response_ReservedFieldDescriptor()};
        }

        /// <summary>
        /// Gets an enumerable of IFieldDescriptors that represent the fields that uniquely identify this message.
        /// </summary>
        /// <returns>The IEnumerable of IFieldDescriptors.</returns>
        public override IEnumerable<IFieldDescriptor> GetIDFields() {
            // DomainId alone identifies an instance. Sends compare it between request and
            // response.
            return new IFieldDescriptor[] {new GetOltIPMulticastHostCopy_IDField_DomainIdFieldDescriptor()};
        }

        /// <summary>
        /// Gets an enumerable of IFieldDescriptors that represent the fields in a request message.
        /// </summary>
        /// <returns>The IEnumerable of IFieldDescriptors.</returns>
        public override IEnumerable<IFieldDescriptor> GetRequestFields() {
            // The request carries only the domain ID. Every other field exists only in the
            // response.
            return new IFieldDescriptor[] {new GetOltIPMulticastHostCopy_IDField_DomainIdFieldDescriptor()};
        }

        /// <summary>
        /// Gets an enumerable of IFieldDescriptors that represent the fields in a response message.
        /// </summary>
        /// <returns>The IEnumerable of IFieldDescriptors.</returns>
        public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            return new IFieldDescriptor[] {new GetOltIPMulticastHostCopy_IDField_DomainIdFieldDescriptor(), new GetOltIPMulticastHostCopy_Response_GenReportFieldDescriptor(), new GetOltIPMulticastHostCopy_Response_GenLeaveFieldDescriptor(), new GetOltIPMulticastHostCopy_Response_GenQueryFieldDescriptor(), new GetOltIPMulticastHostCopy_Response_RecvReportFieldDescriptor(), new GetOltIPMulticastHostCopy_Response_RecvLeaveFieldDescriptor(), new GetOltIPMulticastHostCopy_Response_RecvQueryFieldDescriptor(), new GetOltIPMulticastHostCopy_Response_RecvOtherFieldDescriptor(), new GetOltIPMulticastHostCopy_Response_ReservedFieldDescriptor()};
        }
    }
}
