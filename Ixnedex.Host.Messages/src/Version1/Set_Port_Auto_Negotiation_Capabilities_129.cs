/*
 * Describes message 129 to the framework: its request and response types, names, help text and
 * category, together with field descriptors for generic access. OnuPort is the single ID field and
 * appears in requests and responses. CurrentCaps appears only in requests. The converters map a
 * Set request to a Get response and a Set response to a Get request, both tagged with message ID
 * 128, by calling the message classes' own conversion methods. Every getter builds a new array
 * with new descriptor instances on each call.
 */
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Descriptor for Set Port Auto Negotiation Capabilities
    /// </summary>
    internal class SetPortAutoNegotiationCapabilitiesDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Initialize Descriptor for Set Port Auto Negotiation Capabilities
        /// </summary>
        public SetPortAutoNegotiationCapabilitiesDescriptor() : base(
            typeof(SetPortAutoNegotiationCapabilitiesRequest),
            typeof(SetPortAutoNegotiationCapabilitiesResponse),
            (ushort)129,
            "SetPortAutoNegotiationCapabilities",
            "Set Port Auto Negotiation Capabilities",
            "Manage ONU port auto-negotiation capabilities",
            Categories.PortManagement)
        { }
        
        /// <summary>
        /// Converters between messages
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // One converter labelled for ID 128; it turns a Set request into the matching Get
                // response through ToGetResponse below.
                return new IMessageConverter[]
                    {
                        new MessageConverter<SetPortAutoNegotiationCapabilitiesRequest, GetPortAutoNegotiationCapabilitiesResponse>(
                            "Get Port Auto Negotiation Capabilities Response", 
                            128,
                            ToGetResponse)
                    };
            }
        }

        /// <summary>
        /// Converters between messages
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Mirror of the request converter: a Set response becomes a Get request for the
                // same port.
                return new IMessageConverter[]
                    {
                        new MessageConverter<SetPortAutoNegotiationCapabilitiesResponse, GetPortAutoNegotiationCapabilitiesRequest>(
                            "Get Port Auto Negotiation Capabilities Request", 
                            128,
                            ToGetRequest)
                    };
            }
        }
        /// <summary>
        /// Static wrappers that are passed as the conversion functions above; each simply calls the
        /// message's own method.
        /// </summary>
        private static GetPortAutoNegotiationCapabilitiesResponse ToGetResponse(SetPortAutoNegotiationCapabilitiesRequest source)
        {
            return source.ToGetResponse();
        }
        private static GetPortAutoNegotiationCapabilitiesRequest ToGetRequest(SetPortAutoNegotiationCapabilitiesResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// Lists the ID field first and the request-only field second, the same order that
        /// GetRequestFields uses.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]{ new SetPortAutoNegotiationCapabilities_IDField_OnuPortFieldDescriptor(),new SetPortAutoNegotiationCapabilities_Request_CurrentCapsFieldDescriptor() };
        }

        /// <summary>
        /// OnuPort is the only ID field; it is the same field that SendResult compares between
        /// request and reply.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]{ new SetPortAutoNegotiationCapabilities_IDField_OnuPortFieldDescriptor() };
        }    

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]{ new SetPortAutoNegotiationCapabilities_IDField_OnuPortFieldDescriptor(),new SetPortAutoNegotiationCapabilities_Request_CurrentCapsFieldDescriptor() };
        }

        /// <summary>
        /// Responses expose only the ID field, because the reply carries no capabilities.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]{ new SetPortAutoNegotiationCapabilities_IDField_OnuPortFieldDescriptor() };
        }
    }

    /// <summary>
    /// Typed against the request and response base classes, so one descriptor reads and writes
    /// OnuPort on either side of the exchange.
    /// </summary>
    internal class SetPortAutoNegotiationCapabilities_IDField_OnuPortFieldDescriptor : FieldDescriptor<PortLabel, SetPortAutoNegotiationCapabilitiesRequestBase, SetPortAutoNegotiationCapabilitiesResponseBase>
    {
        public SetPortAutoNegotiationCapabilities_IDField_OnuPortFieldDescriptor() : base("OnuPort", "ONU Port", "ONU port to manage") { }
        public override PortLabel GetValue(SetPortAutoNegotiationCapabilitiesRequestBase parent)
        {
            return parent.OnuPort;
        }
        public override void SetValue(SetPortAutoNegotiationCapabilitiesRequestBase parent, PortLabel value)
        {
            parent.OnuPort = value;
        }
        public override PortLabel GetValue(SetPortAutoNegotiationCapabilitiesResponseBase parent)
        {
            return parent.OnuPort;
        }
        public override void SetValue(SetPortAutoNegotiationCapabilitiesResponseBase parent, PortLabel value)
        {
            parent.OnuPort = value;
        }
    }

    /// <summary>
    /// Has only a request-side type parameter, because CurrentCaps has no counterpart in the
    /// response.
    /// </summary>
    internal class SetPortAutoNegotiationCapabilities_Request_CurrentCapsFieldDescriptor : FieldDescriptor<OnuAutoNegoCaps, SetPortAutoNegotiationCapabilitiesRequestBase>
    {
        public SetPortAutoNegotiationCapabilities_Request_CurrentCapsFieldDescriptor() : base("CurrentCaps", "Current Caps", "Bitmap of current capabilities") { }
        public override OnuAutoNegoCaps GetValue(SetPortAutoNegotiationCapabilitiesRequestBase parent)
        {
            return parent.CurrentCaps;
        }
        public override void SetValue(SetPortAutoNegotiationCapabilitiesRequestBase parent, OnuAutoNegoCaps value)
        {
            parent.CurrentCaps = value;
        }
    }
}
