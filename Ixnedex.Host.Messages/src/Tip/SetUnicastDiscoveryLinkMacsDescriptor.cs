/*
 * Describes message 534, in the Developer category, to the message framework: its request and
 * response classes, converters to the matching message 533 objects, and the field lists for each
 * side. The Set request reuses the Get response's fields (the OLT EPON port, a link MAC count and
 * the link MACs), while the Set response carries only the port, which packs to 8 bytes.
 */
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Descriptor for the SetUnicastDiscoveryLinkMacs message.
    /// </summary>
    class SetUnicastDiscoveryLinkMacsDescriptor : MessageDescriptor
    {
        #region Constructors
        /// <summary>
        /// Create a new instance of the SetUnicastDiscoveryLinkMacsDescriptor object.
        /// </summary>
        public SetUnicastDiscoveryLinkMacsDescriptor()
            : base(typeof(SetUnicastDiscoveryLinkMacsRequest), typeof(SetUnicastDiscoveryLinkMacsResponse), 534, "SetUnicastDiscoveryLinkMacs", "Set Unicast Discovery Link Macs", "Manage Unicast Discovery", Categories.Developer)
        {
        }
        #endregion //Constructors

        public override MessageOptions Options
        {
            // Reports no message options for message 534.
            get { return MessageOptions.None; }
        }

        #region Converters
        /// <summary>
        /// Gets all request converters.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Each read builds a new array; this maps a Set request to a message 533 response
                // through the request's own ToGetResponse.
                return new IMessageConverter[] {
                    new MessageConverter<SetUnicastDiscoveryLinkMacsRequest, GetUnicastDiscoveryLinkMacsResponse>("Get Unicast Discovery Link Macs Response", 533, ToGetResponse)
                    };
            }
        }

        /// <summary>
        /// Gets all response converters.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // The Set response holds only the port, so the resulting 533 request carries just
                // a clone of OltEponPort, enough to read back the link MACs on that port.
                return new IMessageConverter[] {
                    new MessageConverter<SetUnicastDiscoveryLinkMacsResponse, GetUnicastDiscoveryLinkMacsRequest>("Get Unicast Discovery Link Macs Request", 533, ToGetRequest)
                    };
            }
        }
        #endregion

        #region Converters
        private static GetUnicastDiscoveryLinkMacsResponse ToGetResponse(SetUnicastDiscoveryLinkMacsRequest source)
        {
            // A static wrapper lets the converter take a method typed to the exact request class.
            return source.ToGetResponse();
        }
        private static GetUnicastDiscoveryLinkMacsRequest ToGetRequest(SetUnicastDiscoveryLinkMacsResponse source)
        {
            // The same wrapper for the response direction; the port is cloned, so the new request
            // stays independent of the source port object.
            return source.ToGetRequest();
        }
        #endregion

        #region Fields
        /// <summary>
        /// Gets all fields for the request and response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Port first, then the count, then the list, matching the Get response field order.
            return new IFieldDescriptor[]{
            new GetUnicastDiscoveryLinkMacs_IDField_OltEponPortFieldDescriptor(),
			new GetUnicastDiscoveryLinkMacs_Response_LinkMacsCountFieldDescriptor(),
			new GetUnicastDiscoveryLinkMacs_Response_LinkMacsFieldDescriptor()
            };
        }

        /// <summary>
        /// Gets all fields for the id portion of the messages.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // The port is the only ID field shared by request and response.
            return new IFieldDescriptor[]{
                new GetUnicastDiscoveryLinkMacs_IDField_OltEponPortFieldDescriptor(),
            };
        }

        /// <summary>
        /// Gets all fields for the request.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // The request lists every field, identical to GetAllFields.
            return new IFieldDescriptor[]{
                new GetUnicastDiscoveryLinkMacs_IDField_OltEponPortFieldDescriptor(),
                new GetUnicastDiscoveryLinkMacs_Response_LinkMacsCountFieldDescriptor(),
			    new GetUnicastDiscoveryLinkMacs_Response_LinkMacsFieldDescriptor()
            };
        }

        /// <summary>
        /// Gets all fields for the response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // Only the port, since SetUnicastDiscoveryLinkMacsResponse packs nothing else.
            return new IFieldDescriptor[]{
                new GetUnicastDiscoveryLinkMacs_IDField_OltEponPortFieldDescriptor(),
            };
        }

        #endregion //Fields
    }
}
