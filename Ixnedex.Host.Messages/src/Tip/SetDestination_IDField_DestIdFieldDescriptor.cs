/*
 * Describes DestId for both the request and the response, reading and writing the same property on
 * whichever base object it is given; the descriptor lists it as the message's only ID field.
 */
using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class SetDestination_IDField_DestIdFieldDescriptor : FieldDescriptor<UInt16, SetDestinationRequestBase, SetDestinationResponseBase>
    {
        public SetDestination_IDField_DestIdFieldDescriptor() :
            base("DestId", "Dest ID", "Destination ID (user-defined)")
        {
        }

        public override UInt16 GetValue(SetDestinationRequestBase parent)
        {
            return parent.DestId;
        }

        public override void SetValue(SetDestinationRequestBase parent, UInt16 value)
        {
            parent.DestId = value;
        }
        public override UInt16 GetValue(SetDestinationResponseBase parent)
        {
            return parent.DestId;
        }
        public override void SetValue(SetDestinationResponseBase parent, UInt16 value)
        {
            parent.DestId = value;
        }
    }
}
