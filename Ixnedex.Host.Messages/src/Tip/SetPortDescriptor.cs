/*
 * Registers the port-settings message with the message framework. It pairs the request and
 * response types with ID 0x0016, its names and description, and the port-management category. It
 * also lists which field descriptors apply on each side. The request exposes the port and all ten
 * settings, while the port alone serves as the ID field and as the whole response. Neither
 * direction declares converters.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    class SetPortDescriptor : MessageDescriptor
    {
        public SetPortDescriptor()
            : base(
                typeof(SetPortRequest),
                typeof(SetPortResponse),
                0x0016,
                "SetPort",
                "Set Port",
                "Manage OLT/ONU port parameters",
                Categories.PortManagement)
        {
        }

        /// <summary>
        /// Returns an empty array, so no converters apply to requests; ResponseConverters below is
        /// empty in the same way.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] {
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {
                };
            }
        }

        /// <summary>
        /// The same eleven fields as GetRequestFields, in Pack order. HasExtraPacketFiltering has
        /// no descriptor, so it is not exposed as a field. Each call builds new descriptor
        /// instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new SetPort_IDField_PortFieldDescriptor(),
                new SetPort_Request_SpeedFieldDescriptor(),
                new SetPort_Request_DuplexFieldDescriptor(),
                new SetPort_Request_FlowControlFieldDescriptor(),
                new SetPort_Request_AutonegotiateFieldDescriptor(),
                new SetPort_Request_LengthErrorDiscardFieldDescriptor(),
                new SetPort_Request_MdiModeFieldDescriptor(),
                new SetPort_Request_FecUpFieldDescriptor(),
                new SetPort_Request_FecDownFieldDescriptor(),
                new SetPort_Request_RamanMitigationFieldDescriptor(),
                new SetPort_Request_ExtraPacketFilteringFieldDescriptor()
            };
        }

        /// <summary>
        /// The port is the only ID field, matching the check SendResult makes between request and
        /// reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                new SetPort_IDField_PortFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new SetPort_IDField_PortFieldDescriptor(),
                new SetPort_Request_SpeedFieldDescriptor(),
                new SetPort_Request_DuplexFieldDescriptor(),
                new SetPort_Request_FlowControlFieldDescriptor(),
                new SetPort_Request_AutonegotiateFieldDescriptor(),
                new SetPort_Request_LengthErrorDiscardFieldDescriptor(),
                new SetPort_Request_MdiModeFieldDescriptor(),
                new SetPort_Request_FecUpFieldDescriptor(),
                new SetPort_Request_FecDownFieldDescriptor(),
                new SetPort_Request_RamanMitigationFieldDescriptor(),
                new SetPort_Request_ExtraPacketFilteringFieldDescriptor()
            };
        }
        /// <summary>
        /// The response carries only the port, so its field list is just the ID field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new SetPort_IDField_PortFieldDescriptor()
            };
        }
    }
}
