namespace Ixnedex.Host.Messages.Version1
{
    using System.Collections.Generic;
    using System.Linq;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Version1.Structures;
    using Utilities;
    
    
    /// <summary>
    /// Automatically generated fields from xml.
    /// </summary>
    internal class ClearAllDynamicEntriesForLink_IDField_LinkFieldDescriptor : 
        FieldDescriptor<LogLink, ClearAllDynamicEntriesForLinkRequest, ClearAllDynamicEntriesForLinkResponse>
    {
        /// <summary>
        /// Initializes a new instance of the <see
        /// cref="ClearAllDynamicEntriesForLink_IDField_LinkFieldDescriptor"/>
        /// class.
        /// </summary>
        public ClearAllDynamicEntriesForLink_IDField_LinkFieldDescriptor() : 
                base("Link", "Link", "Link to clear entries for")
        {
        }
        
        /// <summary>
        /// Access the value in the instance given
        /// </summary>
        /// <param name="parent"> The message part instance to use </param>
        /// <returns> The target value in the message part </returns>
        public override LogLink GetValue(ClearAllDynamicEntriesForLinkRequest parent)
        {
            // Link is both the request's only field and the ID used to match the response.
            return parent.Link;
        }
        
        /// <summary>
        /// Change the value in the instance given
        /// </summary>
        /// <param name="parent"> The message part instance to modify </param>
        /// <param name="value"> The new value </param>
        public override void SetValue(ClearAllDynamicEntriesForLinkRequest parent, LogLink value)
        {
            parent.Link = value;
        }
        
        /// <summary>
        /// Response overload; its value must equal the request's for a successful send.
        /// </summary>
        public override LogLink GetValue(ClearAllDynamicEntriesForLinkResponse parent)
        {
            return parent.Link;
        }
        
        /// <summary>
        /// Writes the response's Link, which SendResult compares against the request.
        /// </summary>
        public override void SetValue(ClearAllDynamicEntriesForLinkResponse parent, LogLink value)
        {
            parent.Link = value;
        }
    }
    
    /// <summary>
    /// Automatically generated message descriptor class from xml.
    /// </summary>
    internal class ClearAllDynamicEntriesForLinkDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Initializes a new instance of the <see
        /// cref="ClearAllDynamicEntriesForLinkDescriptor"/> class.
        /// </summary>
        public ClearAllDynamicEntriesForLinkDescriptor() : 
                base(typeof(ClearAllDynamicEntriesForLinkRequest), typeof(ClearAllDynamicEntriesForLinkResponse), 319, "ClearAllDynamicEntriesForLink", "Clear All Dynamic Entries for Link", "Clear all dynamic entries for link", Categories.Classification)
        {
        }
        
        /// <summary>
        /// An empty array means no conversion is applied to requests.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[0];
            }
        }
        
        /// <summary>
        /// An empty array means no conversion is applied to responses.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[0];
            }
        }
        
        /// <summary>
        /// Link is the only field, so every field list below holds this single descriptor.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                    new ClearAllDynamicEntriesForLink_IDField_LinkFieldDescriptor()};
        }
        
        /// <summary>
        /// Link is the ID field that SendResult checks between request and response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                    new ClearAllDynamicEntriesForLink_IDField_LinkFieldDescriptor()};
        }
        
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                    new ClearAllDynamicEntriesForLink_IDField_LinkFieldDescriptor()};
        }
        
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                    new ClearAllDynamicEntriesForLink_IDField_LinkFieldDescriptor()};
        }
    }
}
