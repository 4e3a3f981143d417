/*
 * Registers message 99, whose request carries Port, Reg, Mask and Val and whose response echoes
 * only Port and Reg, and ties each side to the get MDIO message 98 through converters. The field
 * descriptors come from the get message because the set request shares GetOnuMdioResponseBase with
 * it, and the set response shares GetOnuMdioRequestBase.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    #region Descriptor

    class SetOnuMdioDescriptor : MessageDescriptor
    {
        public SetOnuMdioDescriptor()
            : base(typeof(SetOnuMdioRequest), typeof(SetOnuMdioResponse), 99, "SetOnuMdio", "Set ONU MDIO", "ONU MDIO register read/write", Categories.OnuLowLevel)
        {

        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // ToGetResponse clones Port and copies Reg, Mask and Val into a new get response,
                // so later edits to either message do not reach the other's Port.
                yield return new MessageConverter<SetOnuMdioRequest, GetOnuMdioResponse>("Get ONU MDIO Response", 98, ToGetResponse);
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                yield return new MessageConverter<SetOnuMdioResponse, GetOnuMdioRequest>("Get ONU MDIO Request", 98, ToGetRequest);
            }
        }

        private static GetOnuMdioResponse ToGetResponse(SetOnuMdioRequest source)
        {
            return source.ToGetResponse();
        }
        private static GetOnuMdioRequest ToGetRequest(SetOnuMdioResponse source)
        {
            return source.ToGetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            yield return new GetOnuMdio_IDField_PortFieldDescriptor();
            yield return new GetOnuMdio_IDField_RegFieldDescriptor();
            yield return new GetOnuMdio_Response_MaskFieldDescriptor();
            yield return new GetOnuMdio_Response_ValFieldDescriptor();
        }
        /// <summary>
        /// Port and Reg together identify the register. SendResult throws IDFieldMismatchException
        /// when either differs between a successful request and its reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            yield return new GetOnuMdio_IDField_PortFieldDescriptor();
            yield return new GetOnuMdio_IDField_RegFieldDescriptor();
        }
        /// <summary>
        /// Listed in the order Pack writes them: 8 bytes of Port, then three 2-byte values, 14
        /// bytes in all.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            yield return new GetOnuMdio_IDField_PortFieldDescriptor();
            yield return new GetOnuMdio_IDField_RegFieldDescriptor();
            yield return new GetOnuMdio_Response_MaskFieldDescriptor();
            yield return new GetOnuMdio_Response_ValFieldDescriptor();
        }
        /// <summary>
        /// Only the 10-byte Port and Reg part comes back, so Mask and Val are not described on the
        /// response side.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            yield return new GetOnuMdio_IDField_PortFieldDescriptor();
            yield return new GetOnuMdio_IDField_RegFieldDescriptor();
        }
    }

    #endregion
}
