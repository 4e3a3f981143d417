/*
 * Describes message 119 for the message framework. It ties the request and response types to the
 * message id, names and category, and lists ToForget as the one field, which is also the ID field.
 * Each field query builds a new list with a fresh descriptor instance, and neither direction
 * registers any converter.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    internal class ClearAllLinkProvisioningDescriptor:MessageDescriptor
    {
        /// <summary>
        /// 119 must stay equal to the MessageID that ClearAllLinkProvisioningRequest and
        /// ClearAllLinkProvisioningResponse return, so change all three together.
        /// </summary>
        public ClearAllLinkProvisioningDescriptor()
:base(typeof(ClearAllLinkProvisioningRequest),typeof(ClearAllLinkProvisioningResponse),119, "ClearAllLinkProvisioning","Clear All Link Provisioning","Clear all OLT knowlege about a link", Ixnedex.Host.Messages.Categories.OnuManagement)
        {
        }
        
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            var result = new List<IFieldDescriptor>
            {
            
                //== Id fields ====================
                new ClearAllLinkProvisioning_IDField_ToForgetFieldDescriptor(),
            };
            return result;
        }
        
        /// <summary>
        /// ToForget is the ID field: after a successful send, the request's SendResult throws
        /// IDFieldMismatchException unless the response's ToForget equals the request's.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            var result = new List<IFieldDescriptor>
            {
            
                //== Id fields ====================
                new ClearAllLinkProvisioning_IDField_ToForgetFieldDescriptor(),
            };
            return result;
        }
        
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            var result = new List<IFieldDescriptor>
            {
            
                //== Id fields ====================
                new ClearAllLinkProvisioning_IDField_ToForgetFieldDescriptor(),
            };
            return result;
        }
        
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            var result = new List<IFieldDescriptor>
            {
            
                //== Id fields ====================
                new ClearAllLinkProvisioning_IDField_ToForgetFieldDescriptor(),
            };
            return result;
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // The list is empty, so this message has no request converters; a new list is
                // built on every get.
                var all = new List<IMessageConverter>
           {
               
           };
                return all;
            }
        }
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                var all = new List<IMessageConverter>
           {
               
           };
                return all;
            }
        }

    }
}
