/*
 * Describes LinksCount as read-only: CanSetValue is false and only GetValue is overridden, so the
 * count follows from the Links list.
 */
using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class SetDestination_Request_LinksCountFieldDescriptor : FieldDescriptor<Byte, SetDestinationRequestBase>
    {
        public SetDestination_Request_LinksCountFieldDescriptor() :
            base("LinksCount", "Links Count", "Number of elements in Links")
        {
        }
        public override Boolean CanSetValue { get { return false; } }

        public override Byte GetValue(SetDestinationRequestBase parent)
        {
            return parent.LinksCount;
        }
    }
}
