/*
 * Registers the ONU GPIO data set message with the message framework: request and response types,
 * ID 0x5E, names, description and the ONU low-level category. Converters map a set request to a
 * get response and a set response to a get request, both under ID 0x5D, by delegating to methods
 * on the set classes. The field lists give Onu and RequestPorts as the ID fields and add
 * ReqPortsStatus only for the full and request lists.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    class SetOnuGpioDataDescriptor : MessageDescriptor
    {

        public SetOnuGpioDataDescriptor()
            : base(typeof(SetOnuGpioDataRequest), typeof(SetOnuGpioDataResponse), 0x5E, "SetOnuGpioData", "Set ONU GPIO Data", "ONU GPIO data", Categories.OnuLowLevel)
        {
        }

        /// <summary>
        /// Builds a new converter array on every read of this property.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[] { new MessageConverter<SetOnuGpioDataRequest, GetOnuGpioDataResponse>("Get ONU GPIO Data Response", 0x5D, ToGetResponse), }; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] { new MessageConverter<SetOnuGpioDataResponse, GetOnuGpioDataRequest>("Get ONU GPIO Data Request", 0x5D, ToGetRequest), }; }
        }

        /// <summary>
        /// Passed to the request converter above; the conversion itself is done by
        /// SetOnuGpioDataRequest.ToGetResponse.
        /// </summary>
        static GetOnuGpioDataResponse ToGetResponse(SetOnuGpioDataRequest source)
        {
            return source.ToGetResponse();
        }

        /// <summary>
        /// Passed to the response converter; it delegates to SetOnuGpioDataResponse.ToGetRequest.
        /// </summary>
        static GetOnuGpioDataRequest ToGetRequest(SetOnuGpioDataResponse source)
        {
            return source.ToGetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { new GetOnuGpioData_IDField_OnuFieldDescriptor(), new GetOnuGpioData_IDField_RequestPortsFieldDescriptor(), new GetOnuGpioData_Response_ReqPortsStatusFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { new GetOnuGpioData_IDField_OnuFieldDescriptor(), new GetOnuGpioData_IDField_RequestPortsFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { new GetOnuGpioData_IDField_OnuFieldDescriptor(), new GetOnuGpioData_IDField_RequestPortsFieldDescriptor(), new GetOnuGpioData_Response_ReqPortsStatusFieldDescriptor() };
        }

        /// <summary>
        /// Omits ReqPortsStatus, so the response side lists only the two ID fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { new GetOnuGpioData_IDField_OnuFieldDescriptor(), new GetOnuGpioData_IDField_RequestPortsFieldDescriptor() };
        }
    }
}
