/*
 * Describes the domain proxy provisioning delete message to the message framework. It ties the
 * request and response types to message ID 338 and gives the message its name, display title,
 * description and Igmp category. It also reports which fields the message has: DomainId is the one
 * field, listed as an ID field and as a request and response field. This matches the request's
 * SendResult, which checks that a successful response carries the same DomainId.
 */
using System.Collections.Generic;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class DeleteOltIPMulticastDomainProxyProvisioningDescriptor : MessageDescriptor
    {
        public DeleteOltIPMulticastDomainProxyProvisioningDescriptor()
            : base(
            typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest),
            typeof(DeleteOltIPMulticastDomainProxyProvisioningResponse),
            338, 
            "DeleteOltIPMulticastDomainProxyProvisioning", 
            "Delete OLT IP Multicast Domain Proxy Provisioning", 
            "Delete OLT IGMP proxy provisioning for a domain",
            Categories.Igmp)
        {
        }

        /// <summary>
        /// Both converter lists are empty, so no converter is offered for requests or responses of
        /// this message.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                };
            }
        }
        
        /// <summary>
        /// Each of the four field queries builds a new descriptor instance on every call, so
        /// callers receive fresh objects each time.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new DeleteOltIPMulticastDomainProxyProvisioning_IDField_DomainIdFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new DeleteOltIPMulticastDomainProxyProvisioning_IDField_DomainIdFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new DeleteOltIPMulticastDomainProxyProvisioning_IDField_DomainIdFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new DeleteOltIPMulticastDomainProxyProvisioning_IDField_DomainIdFieldDescriptor(),
            };
        }
    }
}
