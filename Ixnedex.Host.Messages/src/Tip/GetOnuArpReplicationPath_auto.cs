using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Descriptor for the GetOnuArpReplicationPath message.
    /// </summary>
    class GetOnuArpReplicationPathDescriptor : MessageDescriptor
    {
        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public GetOnuArpReplicationPathDescriptor()
            : base(typeof(GetOnuArpReplicationPathRequest), typeof(GetOnuArpReplicationPathResponse), 
            238, "GetOnuArpReplicationPath", "Get ONU ARP Replication Path", "ONU port ARP replication destination", Categories.Orphan) { }
        #endregion

        #region Converters (2)

        /// <summary>
        /// Gets collection of IMessageConverter to convert from request to a next step message.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Set message ID 239 is paired with this Get ID, 238; a request converts to the
                // Set response for the same port.
                return new IMessageConverter[] { 
                    new MessageConverter<GetOnuArpReplicationPathRequest, SetOnuArpReplicationPathResponse>
                        ("Set ONU ARP Replication Path Response", 
                        239, new MessagePartConverter<GetOnuArpReplicationPathRequest, SetOnuArpReplicationPathResponse>
                            (ToSetResponse)) };
            }
        }

        /// <summary>
        /// Gets collection of IMessageConverter to convert from response to a next step message.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // A Get response converts to a Set request that carries the current path, ready to
                // be edited and sent.
                return new IMessageConverter[] { 
                    new MessageConverter<GetOnuArpReplicationPathResponse, SetOnuArpReplicationPathRequest>
                        ("Set ONU ARP Replication Path Request", 
                        239, new MessagePartConverter<GetOnuArpReplicationPathResponse, SetOnuArpReplicationPathRequest>
                            (ToSetRequest)) };
            }
        }

        /// <summary>
        /// Converts a Get request to a Set response
        /// </summary>
        /// <returns>A new Set response</returns>
        private static SetOnuArpReplicationPathResponse ToSetResponse(GetOnuArpReplicationPathRequest source)
        {
            return source.ToSetResponse();
        }

        /// <summary>
        /// Converts a Get response to a Set request
        /// </summary>
        /// <returns>A new Set request</returns>
        private static SetOnuArpReplicationPathRequest ToSetRequest(GetOnuArpReplicationPathResponse source)
        {
            return source.ToSetRequest();
        }
        #endregion

		#region FieldDescriptors (5)

        /// <summary>
        /// Gets collection of all IFieldDescriptor associated with the message.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // The port appears both as an ID field and in the response, because the reply echoes
            // it for matching.
            return new IFieldDescriptor[] { 
                new GetOnuArpReplicationPath_IDField_OnuPortFieldDescriptor(), 
                new GetOnuArpReplicationPath_Response_DestBmpFieldDescriptor() };
        }

        /// <summary>
        /// Gets collection of all IFieldDescriptor associated with the message that are identifier fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Only OnuPort is an identifier; SendResult compares it between request and reply.
            return new IFieldDescriptor[] { 
                new GetOnuArpReplicationPath_IDField_OnuPortFieldDescriptor() };
        }

        /// <summary>
        /// Gets collection of all IFieldDescriptor associated with the message that are in the request fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // A Get request carries only the port; DestBmp exists only in the response.
            return new IFieldDescriptor[] { 
                new GetOnuArpReplicationPath_IDField_OnuPortFieldDescriptor() };
        }

        /// <summary>
        /// Gets collection of all IFieldDescriptor associated with the message that are in the response fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { 
                new GetOnuArpReplicationPath_IDField_OnuPortFieldDescriptor(), 
                new GetOnuArpReplicationPath_Response_DestBmpFieldDescriptor() };
        }
        #endregion
    }    

    #region Field Descriptors

    /// <summary>
    /// Descriptor for the Request.OnuPort ID field.
    /// </summary>
    class GetOnuArpReplicationPath_IDField_OnuPortFieldDescriptor : FieldDescriptor<PortLabel, GetOnuArpReplicationPathRequestBase, GetOnuArpReplicationPathResponseBase>
    {
        #region Constructors
        
        /// <summary>
        /// Constructor.
        /// </summary>
        public GetOnuArpReplicationPath_IDField_OnuPortFieldDescriptor() 
            : base("OnuPort", "ONU Port", "Target ONU port") { }
        #endregion
        
        #region Methods

        /// <summary>
        /// Gets a value from an object of GetOnuArpReplicationPathRequestBase that is not a rolled up list element.
        /// </summary>
        public override PortLabel GetValue(GetOnuArpReplicationPathRequestBase parent)
        {
            // Returns the instance itself, not a copy, so changes to it affect the message.
            return parent.OnuPort;
        }

        /// <summary>
        /// Sets a value for an object of GetOnuArpReplicationPathRequestBase that is not a rolled up list element.
        /// </summary>
        public override void SetValue(GetOnuArpReplicationPathRequestBase parent, PortLabel value)
        {
            parent.OnuPort = value;
        }

        /// <summary>
        /// Gets a value from an object of GetOnuArpReplicationPathResponseBase that is not a rolled up list element.
        /// </summary>
        public override PortLabel GetValue(GetOnuArpReplicationPathResponseBase parent)
        {
            return parent.OnuPort;
        }

        /// <summary>
        /// Sets a value for an object of GetOnuArpReplicationPathResponseBase that is not a rolled up list element.
        /// </summary>
        public override void SetValue(GetOnuArpReplicationPathResponseBase parent, PortLabel value)
        {
            parent.OnuPort = value;
        }
        #endregion
    }

    /// <summary>
    /// Descriptor for the Response.DestBmp scalar type (size 2) field.
    /// </summary>
    class GetOnuArpReplicationPath_Response_DestBmpFieldDescriptor : FieldDescriptor<UInt16, GetOnuArpReplicationPathResponseBase>
    {
        #region Constructors
        
        /// <summary>
        /// Constructor.
        /// </summary>
        public GetOnuArpReplicationPath_Response_DestBmpFieldDescriptor() 
            : base("DestBmp", "Dest Bmp", "Destination bitmap (user ports on port 0, links on port 1-N") { }
        #endregion
        
        #region Methods

        /// <summary>
        /// Gets a value from an object of GetOnuArpReplicationPathResponseBase that is not a rolled up list element.
        /// </summary>
        public override UInt16 GetValue(GetOnuArpReplicationPathResponseBase parent)
        {
            return parent.DestBmp;
        }

        /// <summary>
        /// Sets a value for an object of GetOnuArpReplicationPathResponseBase that is not a rolled up list element.
        /// </summary>
        public override void SetValue(GetOnuArpReplicationPathResponseBase parent, UInt16 value)
        {
            parent.DestBmp = value;
        }
        #endregion
    }    
    #endregion   
}
