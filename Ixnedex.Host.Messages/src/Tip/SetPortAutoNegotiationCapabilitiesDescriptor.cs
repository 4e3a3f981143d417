using System.Collections.Generic;
using System.Linq;

using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Registers the 0x81 request/response pair with its names and category. It also lists
    /// converters to the get message 0x80 and the field descriptors used to view or edit message
    /// fields.
    /// </summary>
    class SetPortAutoNegotiationCapabilitiesDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SetPortAutoNegotiationCapabilitiesDescriptor()
            : base(typeof(SetPortAutoNegotiationCapabilitiesRequest), typeof(SetPortAutoNegotiationCapabilitiesResponse),
                0x81,
                "SetPortAutoNegotiationCapabilities",
                "Set Port Auto Negotiation Capabilities",
                "Manage ONU port auto-negotiation capabilities",
                Categories.PortManagement)
        {

        }

        #region Converters
        /// <summary>
        /// Get a collection of message converters that this descriptor knows about for converting a request message
        /// into various other kinds of messages.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A set request maps to a get response carrying the same port and caps. The 0x80
                // here is the ID of the target get message.
                return new IMessageConverter[]{ 
                    new MessageConverter<SetPortAutoNegotiationCapabilitiesRequest, GetPortAutoNegotiationCapabilitiesResponse>("Get Port Auto Negotiation Capabilities Response", 
                        0x80, ToGetResponse),
                };
            }
        }
        /// <summary>
        /// Get a collection of message converters that this descriptor knows about for converting a response message
        /// into various other kinds of messages.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // A set response maps to a get request for the same port, which can be used to
                // read back the applied capabilities.
                return new IMessageConverter[]{ 
                    new MessageConverter<SetPortAutoNegotiationCapabilitiesResponse, GetPortAutoNegotiationCapabilitiesRequest>("Get Port Auto Negotiation Capabilities Request", 
                        0x80, ToGetRequest),
                };
            }
        }

        private static GetPortAutoNegotiationCapabilitiesResponse ToGetResponse(SetPortAutoNegotiationCapabilitiesRequest source) { return source.ToGetResponse(); }
        private static GetPortAutoNegotiationCapabilitiesRequest ToGetRequest(SetPortAutoNegotiationCapabilitiesResponse source) { return source.ToGetRequest(); }
        #endregion

        #region GetFieldDescriptors
        /// <summary>
        /// Gets the collection of all field descriptors from all available messages
        /// </summary>
        /// <returns>the collection of all field descriptors from all available messages</returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // OnuPort is the ID field shared by request and response. CurrentCaps exists only in
            // the request.
            return new IFieldDescriptor[]{
new SetPortAutoNegotiationCapabilities_IDField_OnuPortFieldDescriptor(),
new SetPortAutoNegotiationCapabilities_Request_CurrentCapsFieldDescriptor(),

            };
        }
        /// <summary>
        /// Gets just the ID fields for this message
        /// </summary>
        /// <returns>the collection of the id fields</returns>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // ID fields identify which port a message refers to. SendResult compares this one
            // between request and reply.
            return new IFieldDescriptor[]{
new SetPortAutoNegotiationCapabilities_IDField_OnuPortFieldDescriptor(),

            };
        }
        /// <summary>
        /// Gets just the request fields for this message
        /// </summary>
        /// <returns>the collection of the request fields</returns>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]{
new SetPortAutoNegotiationCapabilities_IDField_OnuPortFieldDescriptor(),
new SetPortAutoNegotiationCapabilities_Request_CurrentCapsFieldDescriptor(),

            };
        }
        /// <summary>
        /// Gets just the response fields for this message
        /// </summary>
        /// <returns>the collection of the response fields</returns>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response carries only the ID field.
            return new IFieldDescriptor[]{
new SetPortAutoNegotiationCapabilities_IDField_OnuPortFieldDescriptor(),

            };
        }
        #endregion
    }



    #region OnuPort
    /// <summary>
    /// A class that represents a field that is in both the request and response
    /// </summary>
    class SetPortAutoNegotiationCapabilities_IDField_OnuPortFieldDescriptor : FieldDescriptor<PortLabel, SetPortAutoNegotiationCapabilitiesRequestBase, SetPortAutoNegotiationCapabilitiesResponseBase>
    {
        /// <summary>
        /// One descriptor serves both request and response bases, because OnuPort exists on each.
        /// </summary>
        public SetPortAutoNegotiationCapabilities_IDField_OnuPortFieldDescriptor()
            : base("OnuPort", "ONU Port", "ONU port to manage")
        {

        }

        public override PortLabel GetValue(SetPortAutoNegotiationCapabilitiesRequestBase parent) { return parent.OnuPort; }
        public override void SetValue(SetPortAutoNegotiationCapabilitiesRequestBase parent, PortLabel value) { parent.OnuPort = value; }
        public override PortLabel GetValue(SetPortAutoNegotiationCapabilitiesResponseBase parent) { return parent.OnuPort; }
        public override void SetValue(SetPortAutoNegotiationCapabilitiesResponseBase parent, PortLabel value) { parent.OnuPort = value; }
    }
    #endregion
    #region CurrentCaps
    /// <summary>
    /// A class that represents a field that is just in the request
    /// </summary>
    class SetPortAutoNegotiationCapabilities_Request_CurrentCapsFieldDescriptor : FieldDescriptor<OnuAutoNegoCaps, SetPortAutoNegotiationCapabilitiesRequestBase>
    {
        /// <summary>
        /// Request-only field: there is no response-base accessor because the response does not
        /// carry caps.
        /// </summary>
        public SetPortAutoNegotiationCapabilities_Request_CurrentCapsFieldDescriptor()
            : base("CurrentCaps", "Current Caps", "Bitmap of current capabilities")
        {

        }

        public override OnuAutoNegoCaps GetValue(SetPortAutoNegotiationCapabilitiesRequestBase parent) { return parent.CurrentCaps; }
        public override void SetValue(SetPortAutoNegotiationCapabilitiesRequestBase parent, OnuAutoNegoCaps value) { parent.CurrentCaps = value; }
    }
    #endregion
}
