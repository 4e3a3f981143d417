/*
 * Describes the set-UNI-port-loopback-detection messages and lets each side be shown as the
 * matching get message. The request converter turns a set request into a get response, and the
 * response converter turns a set response into a get request. Both converters pass 598 and
 * delegate to the messages' own ToGetResponse and ToGetRequest methods. The field lists reuse the
 * get message's descriptors, with TargetPort as the ID field on both sides and Value on the
 * request only.
 */
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;

namespace Ixnedex.Host.Messages.Tip
{
    internal class SetTelbezo21UniPortLoopbackDetectionDescriptor : MessageDescriptor
    {
        #region Constructors

        /// <summary>
        /// Binds the set request and response types to message ID 599, listed under the TELBEZO
        /// category.
        /// </summary>
        public SetTelbezo21UniPortLoopbackDetectionDescriptor() : 
        		base(typeof(SetTelbezo21UniPortLoopbackDetectionRequest), typeof(SetTelbezo21UniPortLoopbackDetectionResponse), 599, "SetTelbezo21UniPortLoopbackDetection", "Set TELBEZO 2.1 UNI Port Loopback Detection", "Set TELBEZO 2.1 UNI Port Loopback Detection", Categories.Telbezo)
        {
        }

        #endregion

        #region Properties

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Each read builds a new one-element array. The converter gets a display name,
                // 598, and the static ToGetResponse below as its mapping method.
                return new IMessageConverter[] {new MessageConverter<SetTelbezo21UniPortLoopbackDetectionRequest, GetTelbezo21UniPortLoopbackDetectionResponse>("Get TELBEZO 2.1 UNI Port Loopback Detection Response", 598, ToGetResponse)};
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Mirrors RequestConverters in the other direction: a set response becomes a get
                // request through ToGetRequest.
                return new IMessageConverter[]
                           {
                               new MessageConverter
                                   <SetTelbezo21UniPortLoopbackDetectionResponse, GetTelbezo21UniPortLoopbackDetectionRequest>(
                                   "Get TELBEZO 2.1 UNI Port Loopback Detection Request", 598, ToGetRequest)
                           };
            }
        }

        /// <summary>
        /// Static method-group target for the converter; it only forwards to the request's own
        /// ToGetResponse.
        /// </summary>
        private static GetTelbezo21UniPortLoopbackDetectionResponse ToGetResponse(
        		SetTelbezo21UniPortLoopbackDetectionRequest source)
        {
            return source.ToGetResponse();
        }

        /// <summary>
        /// Forwards to the response's own ToGetRequest.
        /// </summary>
        private static GetTelbezo21UniPortLoopbackDetectionRequest ToGetRequest(
        		SetTelbezo21UniPortLoopbackDetectionResponse source)
        {
            return source.ToGetRequest();
        }

        #endregion

        #region Methods

        #region GetAllFields, GetIDFields, GetRequestFields, and GetResponseFields

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // New descriptor instances are built on each call. This list is the same as
            // GetRequestFields below.
            return new IFieldDescriptor[]
                       {
                           new GetTelbezo21UniPortLoopbackDetection_IDField_TargetPortFieldDescriptor(),
                           new GetTelbezo21UniPortLoopbackDetection_Response_ValueFieldDescriptor()
                       };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // TargetPort is the only identifying field.
            return new IFieldDescriptor[] {new GetTelbezo21UniPortLoopbackDetection_IDField_TargetPortFieldDescriptor()};
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                       {
                           new GetTelbezo21UniPortLoopbackDetection_IDField_TargetPortFieldDescriptor(),
                           new GetTelbezo21UniPortLoopbackDetection_Response_ValueFieldDescriptor()
                       };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response lists only TargetPort, so Value is not offered as a response field.
            return new IFieldDescriptor[]
                       {
                           new GetTelbezo21UniPortLoopbackDetection_IDField_TargetPortFieldDescriptor()
                       };
        }

        #endregion

        #endregion
    }
}
