/*
 * Lets the framework read and write DomainId on both the request and the response of the domain
 * proxy provisioning delete through one descriptor, named "DomainId" with title "Domain ID". Each
 * accessor forwards to the object's DomainId property, so setting a value through it raises
 * PropertyChanged only when the value changes.
 */
using System;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// User-specified domain ID
    /// </summary>
    internal class DeleteOltIPMulticastDomainProxyProvisioning_IDField_DomainIdFieldDescriptor : FieldDescriptor<UInt16, DeleteOltIPMulticastDomainProxyProvisioningRequest, DeleteOltIPMulticastDomainProxyProvisioningResponse>
    {
	    public DeleteOltIPMulticastDomainProxyProvisioning_IDField_DomainIdFieldDescriptor() :
            base("DomainId", "Domain ID", "User-specified domain ID")
        {
        }

        public override UInt16 GetValue(DeleteOltIPMulticastDomainProxyProvisioningRequest parent)
        {
            return parent.DomainId;
        }

        public override void SetValue(DeleteOltIPMulticastDomainProxyProvisioningRequest parent, UInt16 value)
        {
            parent.DomainId = value;
        }

        public override UInt16 GetValue(DeleteOltIPMulticastDomainProxyProvisioningResponse parent)
        {
            return parent.DomainId;
        }

        public override void SetValue(DeleteOltIPMulticastDomainProxyProvisioningResponse parent, UInt16 value)
        {
            parent.DomainId = value;
        }
    }
}
