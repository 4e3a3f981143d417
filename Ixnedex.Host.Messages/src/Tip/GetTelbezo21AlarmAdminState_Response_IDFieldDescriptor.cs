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
    internal class GetTelbezo21AlarmAdminState_Response_IDFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuAlarmID, Ixnedex.Host.Messages.Tip.GetTelbezo21AlarmAdminStateResponse>
    {
        /// <summary>
        /// Response-side twin of the request ID descriptor. The response echoes the ID, and the
        /// Util copies it back after a successful get.
        /// </summary>
        public GetTelbezo21AlarmAdminState_Response_IDFieldDescriptor()
            :
            base("ID", "Alarm ID", "Alarm ID")
        {
        }

        public override Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuAlarmID GetValue(Ixnedex.Host.Messages.Tip.GetTelbezo21AlarmAdminStateResponse parent)
        {
            return parent.ID;
        }

        /// <summary>
        /// Writes through the response property with no check of its own.
        /// </summary>
        public override void SetValue(Ixnedex.Host.Messages.Tip.GetTelbezo21AlarmAdminStateResponse parent, Structures.TelbezoOnuAlarmID value)
        {
            parent.ID = value;
        }
    }
}
