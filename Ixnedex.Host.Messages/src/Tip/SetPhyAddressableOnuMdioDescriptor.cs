/*
 * Registers message 144, Set PHY Addressable ONU MDIO, in the OnuLowLevel category, tying
 * SetPhyAddressableOnuMdioRequest to SetPhyAddressableOnuMdioResponse. Converters map a set
 * request onto the Get response of message 143, and a set reply onto the Get request of 143. Each
 * converter calls the matching instance method on the source object. The field lists reuse the Get
 * message's descriptors: Onu, PhyAddr and Reg identify a register, while Mask and Val appear only
 * on the request side.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class SetPhyAddressableOnuMdioDescriptor : MessageDescriptor
    {
        public SetPhyAddressableOnuMdioDescriptor()
            : base(typeof(SetPhyAddressableOnuMdioRequest),
            typeof(SetPhyAddressableOnuMdioResponse),
            144,
            "SetPhyAddressableOnuMdio",
            "Set PHY Addressable ONU MDIO",
            "ONU MDIO PHY addressable register read/write",
            Categories.OnuLowLevel)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // ToGetResponse copies all five fields into the Get response, cloning Onu.
                return new IMessageConverter[]
                {
                    new MessageConverter<SetPhyAddressableOnuMdioRequest, GetPhyAddressableOnuMdioResponse>(
                        "Get PHY Addressable ONU MDIO Response",
                        143,
                        ToGetResponse)
                };
            }
        }
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetPhyAddressableOnuMdioResponse, GetPhyAddressableOnuMdioRequest>(
                        "Get PHY Addressable ONU MDIO Request",
                        143,
                        ToGetRequest)
                };
            }
        }

        /// <summary>
        /// Static wrapper so the converter can take a method group; the copying itself is done by
        /// SetPhyAddressableOnuMdioRequest.ToGetResponse.
        /// </summary>
        private static GetPhyAddressableOnuMdioResponse ToGetResponse(SetPhyAddressableOnuMdioRequest source)
        {
            return source.ToGetResponse();
        }
        /// <summary>
        /// Delegates to the reply's ToGetRequest, which copies only Onu, PhyAddr and Reg.
        /// </summary>
        private static GetPhyAddressableOnuMdioRequest ToGetRequest(SetPhyAddressableOnuMdioResponse source)
        {
            return source.ToGetRequest();
        }


        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
        {
        new GetPhyAddressableOnuMdio_IDField_OnuFieldDescriptor(),
        new GetPhyAddressableOnuMdio_IDField_PhyAddrFieldDescriptor(),
        new GetPhyAddressableOnuMdio_IDField_RegFieldDescriptor(),
        new GetPhyAddressableOnuMdio_Response_MaskFieldDescriptor(),
        new GetPhyAddressableOnuMdio_Response_ValFieldDescriptor(),
        };
        }

        /// <summary>
        /// These three must come back unchanged. On a successful reply, the request's SendResult
        /// checks Onu, then PhyAddr, then Reg, and throws IDFieldMismatchException at the first one
        /// that differs.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
        {
        new GetPhyAddressableOnuMdio_IDField_OnuFieldDescriptor(),
        new GetPhyAddressableOnuMdio_IDField_PhyAddrFieldDescriptor(),
        new GetPhyAddressableOnuMdio_IDField_RegFieldDescriptor(),
        };
        }
        /// <summary>
        /// Mask and Val appear only here and in GetAllFields, never in the response fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
        {
        new GetPhyAddressableOnuMdio_IDField_OnuFieldDescriptor(),
        new GetPhyAddressableOnuMdio_IDField_PhyAddrFieldDescriptor(),
        new GetPhyAddressableOnuMdio_IDField_RegFieldDescriptor(),
        new GetPhyAddressableOnuMdio_Response_MaskFieldDescriptor(),
        new GetPhyAddressableOnuMdio_Response_ValFieldDescriptor(),
        };
        }
        /// <summary>
        /// Matches the reply's 9-byte body: Onu takes 6 bytes, PhyAddr 1 and Reg 2.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
        {
        new GetPhyAddressableOnuMdio_IDField_OnuFieldDescriptor(),
        new GetPhyAddressableOnuMdio_IDField_PhyAddrFieldDescriptor(),
        new GetPhyAddressableOnuMdio_IDField_RegFieldDescriptor(),
        };
        }
    }
}
