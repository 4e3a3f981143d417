/*
 * Describes message 0x7D to the framework: its request and response types, its names and its
 * Classification category, how each side converts into the matching 0x7E Set message, and which
 * field descriptors belong to which side. Link is the only ID field and the only request field,
 * and the response adds six value fields after it. Every property and method builds new arrays of
 * new descriptor instances on each call, so callers never receive a shared list.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// ID: 0x7D - Message Descriptor
    /// </summary>
    internal class GetPriorityVlanDescriptor : MessageDescriptor
    {
        #region Constructors

        /// <summary>
        /// 0x7D here is the same ID that GetPriorityVlanRequest and GetPriorityVlanResponse report
        /// through IMessagePart.MessageID.
        /// </summary>
        public GetPriorityVlanDescriptor()
                : base( typeof( GetPriorityVlanRequest ), typeof( GetPriorityVlanResponse ), 0x7D, "GetPriorityVlan", "Get Priority VLAN", "Link Priority VLAN", Categories.Classification )
        {
        }

        #endregion //Constructors

        #region Properties

        /// <summary>
        /// A Get request converts to the 0x7E Set response through the static ToSetResponse below,
        /// and that response carries only Link.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetPriorityVlanRequest, SetPriorityVlanResponse>( "Set Priority VLAN Response", 0x7E, ToSetResponse ),
                };
            }
        }

        /// <summary>
        /// A Get response converts to the 0x7E Set request carrying every field, so a configuration
        /// that was read can be written back unchanged.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {                    
                    new MessageConverter<GetPriorityVlanResponse, SetPriorityVlanRequest>( "Set Priority VLAN Request", 0x7E, ToSetRequest ),
                };
            }
        }

        /// <summary>
        /// Static adapters let the converters take plain method groups, and each one forwards to
        /// the message's own conversion method.
        /// </summary>
        private static SetPriorityVlanResponse ToSetResponse( GetPriorityVlanRequest source )
        {
            return source.ToSetResponse();
        }

        private static SetPriorityVlanRequest ToSetRequest( GetPriorityVlanResponse source )
        {
            return source.ToSetRequest();
        }

        #endregion

        #region Get Field Functions

        /// <summary>
        /// Lists the ID field first and then the response fields, in the same order as
        /// GetResponseFields; a new response field belongs in both lists.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                    new GetPriorityVlan_IDField_LinkFieldDescriptor(),
                    new GetPriorityVlan_Response_NetVidFieldDescriptor(),
                    new GetPriorityVlan_Response_UpCosFieldDescriptor(),
                    new GetPriorityVlan_Response_PriSelectFieldDescriptor(),
                    new GetPriorityVlan_Response_MinPriFieldDescriptor(),
                    new GetPriorityVlan_Response_MaxPriFieldDescriptor(),
                    new GetPriorityVlan_Response_TransmitNonTosFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                    new GetPriorityVlan_IDField_LinkFieldDescriptor(),
            };
        }

        /// <summary>
        /// Only Link travels in the request, matching the single MacAddress argument of the
        /// GetPriorityVlanRequest constructor.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                    new GetPriorityVlan_IDField_LinkFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                    new GetPriorityVlan_IDField_LinkFieldDescriptor(),
                    new GetPriorityVlan_Response_NetVidFieldDescriptor(),
                    new GetPriorityVlan_Response_UpCosFieldDescriptor(),
                    new GetPriorityVlan_Response_PriSelectFieldDescriptor(),
                    new GetPriorityVlan_Response_MinPriFieldDescriptor(),
                    new GetPriorityVlan_Response_MaxPriFieldDescriptor(),
                    new GetPriorityVlan_Response_TransmitNonTosFieldDescriptor(),
            };
        }

        #endregion
    }
}
