/*
 * Registers the metadata for message 0x24, which controls an OLT link's bridging mode, under the
 * Classification category. Its converters turn a set request into a get-bridging-mode response and
 * a set response into a get request, through static helpers that call the source's conversion
 * methods. The field lists reuse the get message's descriptors: the link is the ID field, and the
 * bridging type and MAC table entry limit are the values the request carries.
 */
using System.Collections.Generic;
using Ixnedex.Host.Messages.Version1.GetOltBridgingMode;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Version1
{
    class SetOltBridgingModeDescriptor : MessageDescriptor
    {
        public SetOltBridgingModeDescriptor()
            : base(typeof(SetOltBridgingModeRequest), typeof(SetOltBridgingModeResponse), 0x24, "SetOltBridgingMode", "Set OLT Bridging Mode", "Control the bridging mode of an OLT link", Categories.Classification)
        {
        }
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Each converter names the target message and its ID; a new array is built on
                // every read.
                return new IMessageConverter[]
                       {
                           new MessageConverter<SetOltBridgingModeRequest, GetOltBridgingModeResponse>("Get OLT Bridging Mode Response", GetOltBridgingModeResponse.ID, ToGetResponse),
                       };
            }
        }
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                       {
                           new MessageConverter<SetOltBridgingModeResponse, GetOltBridgingModeRequest>("Get OLT Bridging Mode Request", GetOltBridgingModeRequest.ID, ToGetRequest),
                       };
            }
        }
        /// <summary>
        /// Static wrappers let the converters take method groups; the conversion itself is done by
        /// the source object.
        /// </summary>
        private static GetOltBridgingModeResponse ToGetResponse(SetOltBridgingModeRequest source)
        {
            return source.ToGetResponse();
        }
        private static GetOltBridgingModeRequest ToGetRequest(SetOltBridgingModeResponse source)
        {
            return source.ToGetRequest();
        }
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                   {
                       new GetOltBridgingMode_IDField_LinkFieldDescriptor(),
                       new GetOltBridgingMode_Response_BridgingTypeFieldDescriptor(),
                       new GetOltBridgingMode_Response_MacTableEntryLimitFieldDescriptor(),
                   };
        }
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
                   {
                       new GetOltBridgingMode_IDField_LinkFieldDescriptor(),
                   };
        }
        /// <summary>
        /// The request lists the ID field followed by both settable values, the same three as
        /// GetAllFields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                   {
                       new GetOltBridgingMode_IDField_LinkFieldDescriptor(),
                       new GetOltBridgingMode_Response_BridgingTypeFieldDescriptor(),
                       new GetOltBridgingMode_Response_MacTableEntryLimitFieldDescriptor(),
                   };
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response lists only the link ID field, carrying neither the bridging type nor
            // the entry limit.
            return new IFieldDescriptor[]
                   {
                       new GetOltBridgingMode_IDField_LinkFieldDescriptor(),
                   };
        }
    }
}
