using System;

namespace Ixnedex.Host.Messages.Tip
{
    // This classs is used to represent a strongly-typed field in a message and provide
    //  ToString(). Here is an example in XML, where a block of messages contains a field
    //  or several of this type.
    //  <DescribedField comment="The alert logging state for teh specified OLT generated alert." title="Logging">
    //      <Boolean docValue="false"/>
    //  </DescribedField>
    // You need one of these for each field that is to appear in a ToString.
    internal class GetTelbezo21AlarmAdminState_IDField_TargetPortFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase, Ixnedex.Host.Messages.Tip.GetTelbezo21AlarmAdminStateRequest, Ixnedex.Host.Messages.Tip.GetTelbezo21AlarmAdminStateResponse>
    {
        /// <summary>
        /// Registered as "TargetPort" with the title "Target Port". This one descriptor serves both
        /// the request and the response, since both messages carry the same port label.
        /// </summary>
        public GetTelbezo21AlarmAdminState_IDField_TargetPortFieldDescriptor()
            :
            base("TargetPort", "Target Port", "Target TELBEZO 2.1 ONU port label")
        {
        }

        public override Structures.TelbezoOnuPortLabelBase GetValue(Ixnedex.Host.Messages.Tip.GetTelbezo21AlarmAdminStateRequest parent)
        {
            return parent.TargetPort;
        }

        /// <summary>
        /// Writes straight to the message property. No null or type check is made here, so only
        /// whatever the message's setter enforces applies.
        /// </summary>
        public override void SetValue(Ixnedex.Host.Messages.Tip.GetTelbezo21AlarmAdminStateRequest parent, Structures.TelbezoOnuPortLabelBase value)
        {
            parent.TargetPort = value;
        }

        public override Structures.TelbezoOnuPortLabelBase GetValue(Ixnedex.Host.Messages.Tip.GetTelbezo21AlarmAdminStateResponse parent)
        {
            return parent.TargetPort;
        }

        public override void SetValue(Ixnedex.Host.Messages.Tip.GetTelbezo21AlarmAdminStateResponse parent, Structures.TelbezoOnuPortLabelBase value)
        {
            parent.TargetPort = value;
        }
    }
}
