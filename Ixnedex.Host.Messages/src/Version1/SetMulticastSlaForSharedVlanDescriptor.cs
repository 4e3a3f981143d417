/*
 * Describes message 121 to the message framework: its request and response types, names, help text
 * and category, how it converts into the matching Get message 120, and which fields each side
 * carries. Every property and method builds new converter or descriptor objects on each call, so
 * no instance is shared between calls.
 */
using System.Collections.Generic;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>Manage multicast SLA parameters</summary>
    class SetMulticastSlaForSharedVlanDescriptor :
        MessageDescriptor
    {
        #region Constructors

        /// <summary>
        /// The ID 121 passed here matches the MessageID that both the request and response classes
        /// return.
        /// </summary>
        public SetMulticastSlaForSharedVlanDescriptor()
            : base(typeof(SetMulticastSlaForSharedVlanRequest), typeof(SetMulticastSlaForSharedVlanResponse), (ushort)121, "SetMulticastSlaForSharedVlan", "Set Multicast SLA (for Shared VLAN)", "Manage multicast SLA parameters", Categories.SlaControl)
        {
        }
        #endregion

        #region Converters
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Maps a Set request onto a Get response with the same SLA values, through
                // ToGetResponse on the request.
                return new IMessageConverter[] {
				new MessageConverter<SetMulticastSlaForSharedVlanRequest, GetMulticastSlaForSharedVlanResponse>(
					"Get Multicast SLA (for Shared VLAN) Response",
					(ushort)120,
					ToGetResponse
				),
			};
            }
        }

        static GetMulticastSlaForSharedVlanResponse ToGetResponse(SetMulticastSlaForSharedVlanRequest source)
        {
            return source.ToGetResponse();
        }
        /// <summary>
        /// Maps a Set response onto a Get request; only Target carries over, because the Set
        /// response holds nothing else.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {
				new MessageConverter<SetMulticastSlaForSharedVlanResponse, GetMulticastSlaForSharedVlanRequest>(
					"Get Multicast SLA (for Shared VLAN) Request",
					(ushort)120,
					ToGetRequest
				),
			};
            }
        }

        static GetMulticastSlaForSharedVlanRequest ToGetRequest(SetMulticastSlaForSharedVlanResponse source)
        {
            return source.ToGetRequest();
        }
        #endregion

        #region All Fields
        /// <summary>
        /// Lists Target and the seven values in the same order as the request constructor's
        /// parameters; GetRequestFields returns the same list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                    new SetMulticastSlaForSharedVlan_IDField_TargetFieldDescriptor(),
                    new SetMulticastSlaForSharedVlan_Request_MinBwFieldDescriptor(),
                    new SetMulticastSlaForSharedVlan_Request_MaxBwFieldDescriptor(),
                    new SetMulticastSlaForSharedVlan_Request_DelayFieldDescriptor(),
                    new SetMulticastSlaForSharedVlan_Request_MaxBurstFieldDescriptor(),
                    new SetMulticastSlaForSharedVlan_Request_TdmRateFieldDescriptor(),
                    new SetMulticastSlaForSharedVlan_Request_TdmGrantLenFieldDescriptor(),
                    new SetMulticastSlaForSharedVlan_Request_ReservedFieldDescriptor()
            };
        }

        /// <summary>
        /// Target is the only ID field; the request's SendResult checks that the reply echoes it
        /// unchanged.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                new SetMulticastSlaForSharedVlan_IDField_TargetFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                    new SetMulticastSlaForSharedVlan_IDField_TargetFieldDescriptor(),
                    new SetMulticastSlaForSharedVlan_Request_MinBwFieldDescriptor(),
                    new SetMulticastSlaForSharedVlan_Request_MaxBwFieldDescriptor(),
                    new SetMulticastSlaForSharedVlan_Request_DelayFieldDescriptor(),
                    new SetMulticastSlaForSharedVlan_Request_MaxBurstFieldDescriptor(),
                    new SetMulticastSlaForSharedVlan_Request_TdmRateFieldDescriptor(),
                    new SetMulticastSlaForSharedVlan_Request_TdmGrantLenFieldDescriptor(),
                    new SetMulticastSlaForSharedVlan_Request_ReservedFieldDescriptor()
            };
        }

        /// <summary>
        /// The reply carries only Target, so it is the only response field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new SetMulticastSlaForSharedVlan_IDField_TargetFieldDescriptor()
            };
        }
        #endregion
    }
}
