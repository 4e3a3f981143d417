namespace Ixnedex.Host.Messages.Version1
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Version1.Structures;
    using Utilities;
    
    
    /// <summary>
    /// Automatically generated fields from xml.
    /// </summary>
    internal class TelbezoOnuAuthenticationRequest_IDField_LinkFieldDescriptor : 
        FieldDescriptor<MacAddress, TelbezoOnuAuthenticationRequestRequest, TelbezoOnuAuthenticationRequestResponse>
    {
        /// <summary>
        /// Initializes a new instance of the <see
        /// cref="TelbezoOnuAuthenticationRequest_IDField_LinkFieldDescriptor"/>
        /// class.
        /// </summary>
        public TelbezoOnuAuthenticationRequest_IDField_LinkFieldDescriptor() : 
                base("Link", "Link", "Target link MAC")
        {
        }
        
        /// <summary>
        /// Access the value in the instance given
        /// </summary>
        /// <param name="parent"> The message part instance to use </param>
        /// <returns> The target value in the message part </returns>
        public override MacAddress GetValue(TelbezoOnuAuthenticationRequestRequest parent)
        {
            // Link is an ID field shared by request and response, so this descriptor reads and
            // writes it on both message types.
            return parent.Link;
        }
        
        /// <summary>
        /// Change the value in the instance given
        /// </summary>
        /// <param name="parent"> The message part instance to modify </param>
        /// <param name="value"> The new value </param>
        public override void SetValue(TelbezoOnuAuthenticationRequestRequest parent, MacAddress value)
        {
            parent.Link = value;
        }
        
        /// <summary>
        /// Response overload of the shared ID field; it must read the same property the request
        /// overload reads so the two sides can be compared.
        /// </summary>
        public override MacAddress GetValue(TelbezoOnuAuthenticationRequestResponse parent)
        {
            return parent.Link;
        }
        
        /// <summary>
        /// Writes the response's Link, which the send result later checks against the request's
        /// Link.
        /// </summary>
        public override void SetValue(TelbezoOnuAuthenticationRequestResponse parent, MacAddress value)
        {
            parent.Link = value;
        }
    }

    /// <summary>
    /// Automatically generated fields from xml.
    /// </summary>
    internal class TelbezoOnuAuthenticationRequest_Request_TypeFieldDescriptor : 
        FieldDescriptor<Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuAuthenticationType, TelbezoOnuAuthenticationRequestRequest>
    {
        /// <summary>
        /// Initializes a new instance of the <see
        /// cref="TelbezoOnuAuthenticationRequest_Request_TypeFieldDescriptor"/>
        /// class.
        /// </summary>
        public TelbezoOnuAuthenticationRequest_Request_TypeFieldDescriptor() : 
                base("Type", "Type", "ONU TELBEZO authentication type")
        {
        }
        
        /// <summary>
        /// Access the value in the instance given
        /// </summary>
        /// <param name="parent"> The message part instance to use </param>
        /// <returns> The target value in the message part </returns>
        public override Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuAuthenticationType GetValue(TelbezoOnuAuthenticationRequestRequest parent)
        {
            // Type is carried only in the request, so this descriptor has no response overloads.
            return parent.Type;
        }
        
        /// <summary>
        /// Change the value in the instance given
        /// </summary>
        /// <param name="parent"> The message part instance to modify </param>
        /// <param name="value"> The new value </param>
        public override void SetValue(TelbezoOnuAuthenticationRequestRequest parent, Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuAuthenticationType value)
        {
            parent.Type = value;
        }
    }

    /// <summary>
    /// Automatically generated fields from xml.
    /// </summary>
    internal class TelbezoOnuAuthenticationRequest_Response_InfoFieldDescriptor : 
        FieldDescriptor<Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuAuthRequestInfo, TelbezoOnuAuthenticationRequestResponse>
    {
        /// <summary>
        /// Initializes a new instance of the <see
        /// cref="TelbezoOnuAuthenticationRequest_Response_InfoFieldDescriptor"/>
        /// class.
        /// </summary>
        public TelbezoOnuAuthenticationRequest_Response_InfoFieldDescriptor() : 
                base("Info", "Info", "Info about the result of the authentication request")
        {
        }
        
        /// <summary>
        /// Access the value in the instance given
        /// </summary>
        /// <param name="parent"> The message part instance to use </param>
        /// <returns> The target value in the message part </returns>
        public override Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuAuthRequestInfo GetValue(TelbezoOnuAuthenticationRequestResponse parent)
        {
            // Info exists only in the response; the request carries no equivalent field.
            return parent.Info;
        }
        
        /// <summary>
        /// Change the value in the instance given
        /// </summary>
        /// <param name="parent"> The message part instance to modify </param>
        /// <param name="value"> The new value </param>
        public override void SetValue(TelbezoOnuAuthenticationRequestResponse parent, Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuAuthRequestInfo value)
        {
            parent.Info = value;
        }
    }
    
    /// <summary>
    /// Automatically generated message descriptor class from xml.
    /// </summary>
    internal class TelbezoOnuAuthenticationRequestDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Initializes a new instance of the <see
        /// cref="TelbezoOnuAuthenticationRequestDescriptor"/> class.
        /// </summary>
        public TelbezoOnuAuthenticationRequestDescriptor() : 
                base(typeof(TelbezoOnuAuthenticationRequestRequest), typeof(TelbezoOnuAuthenticationRequestResponse), 569, "TelbezoOnuAuthenticationRequest", "TELBEZO ONU Authentication Request", "ONU TELBEZO authentication request", Categories.Telbezo)
        {
        }
        
        /// <summary>
        /// An empty array means requests of this family are never converted to another form.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[0];
            }
        }
        
        /// <summary>
        /// An empty array means responses need no conversion either.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[0];
            }
        }
        
        /// <summary>
        /// Lists every field once, with the shared Link descriptor appearing a single time although
        /// it lives in both request and response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                    new TelbezoOnuAuthenticationRequest_IDField_LinkFieldDescriptor(),
                    new TelbezoOnuAuthenticationRequest_Request_TypeFieldDescriptor(),
                    new TelbezoOnuAuthenticationRequest_Response_InfoFieldDescriptor()};
        }
        
        /// <summary>
        /// Link alone identifies a request-response pair; the other fields take no part in
        /// matching.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                    new TelbezoOnuAuthenticationRequest_IDField_LinkFieldDescriptor()};
        }
        
        /// <summary>
        /// Request fields in wire order: Link first, then Type, matching the order the util packs
        /// them.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                    new TelbezoOnuAuthenticationRequest_IDField_LinkFieldDescriptor(),
                    new TelbezoOnuAuthenticationRequest_Request_TypeFieldDescriptor()};
        }
        
        /// <summary>
        /// Response fields: the ID field Link followed by Info.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                    new TelbezoOnuAuthenticationRequest_IDField_LinkFieldDescriptor(),
                    new TelbezoOnuAuthenticationRequest_Response_InfoFieldDescriptor()};
        }
    }
}
