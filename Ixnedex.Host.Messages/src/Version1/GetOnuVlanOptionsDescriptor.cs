/*
 * Registers the GetOnuVlanOptions message with the message framework. It ties the request and
 * response types to message ID 163 and lists which field descriptors belong to the ID, request and
 * response sides. It also offers converters that turn a get into the matching set message. The
 * converters delegate to ToSetResponse on the request and ToSetRequest on the response, so a
 * fetched VLAN configuration can be replayed as a set request.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    internal class GetOnuVlanOptionsDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The 163 here must stay equal to the MessageID that both GetOnuVlanOptionsRequest and
        /// GetOnuVlanOptionsResponse report, since all three describe the same exchange.
        /// </summary>
        public GetOnuVlanOptionsDescriptor()
            : base(typeof(GetOnuVlanOptionsRequest),
            typeof(GetOnuVlanOptionsResponse),
            163,
            "GetOnuVlanOptions",
            "Get ONU VLAN Options",
            "Allows host to define VLAN type other than 0x8100 for ONU",
            Categories.NetworkParams)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A get request converts to a set response with ID 164 that carries only the Onu,
                // cloned from the request.
                return new IMessageConverter[] {
                    new MessageConverter<GetOnuVlanOptionsRequest,SetOnuVlanOptionsResponse>(
                        "Set ONU VLAN Options Response",
                        164,
                        ToSetResponse)
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // A get response converts to a set request carrying a clone of Onu plus
                // AltEthType, UseUp and UseDown, so the values read back can be written again
                // unchanged.
                return new IMessageConverter[] {
                    new MessageConverter<GetOnuVlanOptionsResponse,SetOnuVlanOptionsRequest>(
                        "Set ONU VLAN Options Request",
                        164,
                        ToSetRequest)
                };
            }
        }

        private static SetOnuVlanOptionsResponse ToSetResponse (GetOnuVlanOptionsRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetOnuVlanOptionsRequest ToSetRequest (GetOnuVlanOptionsResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Every call builds new descriptor instances. Onu is the only ID field, and it appears on
        /// both the request and response sides.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new GetOnuVlanOptions_IDField_OnuFieldDescriptor(),
                new GetOnuVlanOptions_Response_AltEthTypeFieldDescriptor(),
                new GetOnuVlanOptions_Response_UseUpFieldDescriptor(),
                new GetOnuVlanOptions_Response_UseDownFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                new GetOnuVlanOptions_IDField_OnuFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new GetOnuVlanOptions_IDField_OnuFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new GetOnuVlanOptions_IDField_OnuFieldDescriptor(),
                new GetOnuVlanOptions_Response_AltEthTypeFieldDescriptor(),
                new GetOnuVlanOptions_Response_UseUpFieldDescriptor(),
                new GetOnuVlanOptions_Response_UseDownFieldDescriptor()
            };
        }
    }
}
