/*
 * Describes DomainId, a request-only field, by reading and writing it directly on the request
 * base.
 */
using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class SetDestination_Request_DomainIdFieldDescriptor : FieldDescriptor<UInt16, SetDestinationRequestBase>
    {
        public SetDestination_Request_DomainIdFieldDescriptor() :
            base("DomainId", "Domain ID", "Domain ID (must correspond to an existing domain)")
        {
        }

        public override UInt16 GetValue(SetDestinationRequestBase parent)
        {
            return parent.DomainId;
        }

        public override void SetValue(SetDestinationRequestBase parent, UInt16 value)
        {
            parent.DomainId = value;
        }
    }
}
