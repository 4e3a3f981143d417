/*
 * Describes message 0xa4, which sets an ONU's alternate VLAN ethertype and its upstream and
 * downstream use flags, and pairs its request and response types with display text under the
 * NetworkParams category. Converters link it to message 0xa3. The Set request maps to the Get
 * response because both carry the same four values. The Set response maps to the Get request
 * because both carry only the ONU. The field lists reuse the Get message's field descriptors, so
 * the request lists all four fields and the response lists only the ONU identifier.
 */
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class SetOnuAdditionalVlanEthertypeDescriptor : MessageDescriptor
    {
        public SetOnuAdditionalVlanEthertypeDescriptor()
            : base(typeof(SetOnuAdditionalVlanEthertypeRequest),
                   typeof(SetOnuAdditionalVlanEthertypeResponse), 0xa4,
                   "SetOnuAdditionalVlanEthertype",
                   "Set ONU Additional VLAN Ethertype",
                   "Allows host to define VLAN type other than 0x8100 for ONU",
                   Categories.NetworkParams)
        { }





        /// <summary>
        /// Each read builds a fresh array holding one converter to the Get response, and the static
        /// ToGetResponse below does the copying.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetOnuAdditionalVlanEthertypeRequest, GetOnuAdditionalVlanEthertypeResponse>(
                        "Get ONU Additional VLAN Ethertype Response",
                        0xa3, ToGetResponse)
                };
            }
        }

        /// <summary>
        /// This mirrors RequestConverters: a Set response, which holds only the ONU, is turned into
        /// a Get request for the same ONU.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetOnuAdditionalVlanEthertypeResponse, GetOnuAdditionalVlanEthertypeRequest>(
                        "Get ONU Additional VLAN Ethertype Request",
                        0xa3, ToGetRequest)
                };
            }
        }

        /// <summary>
        /// These are thin static wrappers so the converters can take method groups. Each one
        /// delegates to the instance method on the message class, which builds the target through
        /// Onu.Clone.
        /// </summary>
        private static GetOnuAdditionalVlanEthertypeResponse ToGetResponse(
            SetOnuAdditionalVlanEthertypeRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetOnuAdditionalVlanEthertypeRequest ToGetRequest(
            SetOnuAdditionalVlanEthertypeResponse source)
        {
            return source.ToGetRequest();
        }
        /// <summary>
        /// Every field of the message is listed once, and the ONU identifier comes first, as in
        /// GetIDFields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOnuAdditionalVlanEthertype_IDField_OnuFieldDescriptor(),
                new GetOnuAdditionalVlanEthertype_Response_AltEthTypeFieldDescriptor(),
                new GetOnuAdditionalVlanEthertype_Response_UseUpFieldDescriptor(),
                new GetOnuAdditionalVlanEthertype_Response_UseDownFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOnuAdditionalVlanEthertype_IDField_OnuFieldDescriptor()
            };
        }

        /// <summary>
        /// The request carries the ONU plus the three values to set, the same set as GetAllFields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOnuAdditionalVlanEthertype_IDField_OnuFieldDescriptor(),
                new GetOnuAdditionalVlanEthertype_Response_AltEthTypeFieldDescriptor(),
                new GetOnuAdditionalVlanEthertype_Response_UseUpFieldDescriptor(),
                new GetOnuAdditionalVlanEthertype_Response_UseDownFieldDescriptor()
            };
        }

        /// <summary>
        /// The response echoes only the ONU identifier, which SendResult in the request class
        /// compares against the request's ONU.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOnuAdditionalVlanEthertype_IDField_OnuFieldDescriptor()
            };
        }
    }
}
