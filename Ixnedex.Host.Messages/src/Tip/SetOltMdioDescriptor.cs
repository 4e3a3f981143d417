/*
 * Registers the MDIO set message with the message framework: request type, response type, ID 0x4C,
 * names, description and the OLT low-level category. It declares converters that turn a set
 * request into a get response and a set response into a get request, both under ID 0x4B. It also
 * lists the field descriptors for the whole message, the request, the response and the identifying
 * fields.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    class SetOltMdioDescriptor : MessageDescriptor
    {

        public SetOltMdioDescriptor()
            : base(typeof(SetOltMdioRequest), typeof(SetOltMdioResponse), 0x4C, "SetOltMdio", "Set OLT MDIO", "OLT MDIO register read/write", Categories.OltLowLevel)
        {
        }

        /// <summary>
        /// Builds a new converter array on every read. The conversion itself is
        /// SetOltMdioRequest.ToGetResponse, reached through the static helper below.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[] { new MessageConverter<SetOltMdioRequest, GetOltMdioResponse>("Get OLT MDIO Response", 0x4B, ToGetResponse), }; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] { new MessageConverter<SetOltMdioResponse, GetOltMdioRequest>("Get OLT MDIO Request", 0x4B, ToGetRequest), }; }
        }

        static GetOltMdioResponse ToGetResponse(SetOltMdioRequest source)
        {
            return source.ToGetResponse();
        }

        static GetOltMdioRequest ToGetRequest(SetOltMdioResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// Port and Reg are the ID fields, also returned by GetIDFields, and Val is added for the
        /// full and request lists. The response list has only Port and Reg, matching
        /// SetOltMdioResponse, which carries no Val.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { new GetOltMdio_IDField_PortFieldDescriptor(), new GetOltMdio_IDField_RegFieldDescriptor(), new GetOltMdio_Response_ValFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { new GetOltMdio_IDField_PortFieldDescriptor(), new GetOltMdio_IDField_RegFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { new GetOltMdio_IDField_PortFieldDescriptor(), new GetOltMdio_IDField_RegFieldDescriptor(), new GetOltMdio_Response_ValFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { new GetOltMdio_IDField_PortFieldDescriptor(), new GetOltMdio_IDField_RegFieldDescriptor() };
        }
    }
}
