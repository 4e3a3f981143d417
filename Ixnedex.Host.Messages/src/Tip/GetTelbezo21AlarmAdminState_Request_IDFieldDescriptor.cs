namespace Ixnedex.Host.Messages.Tip
{
    // This classs is used to represent a strongly-typed field in a message and provide
    //  ToString(). Here is an example in XML, where a block of messages contains a field
    //  or several of this type.
    //  <DescribedField comment="The alert logging state for teh specified OLT generated alert." title="Logging">
    //      <Boolean docValue="false"/>
    //  </DescribedField>
    // You need one of these for each field that is to appear in a ToString.
    internal class GetTelbezo21AlarmAdminState_Request_IDFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<Structures.TelbezoOnuAlarmID, Ixnedex.Host.Messages.Tip.GetTelbezo21AlarmAdminStateRequest>
    {
        /// <summary>
        /// Request-side descriptor for the alarm ID. The response has its own descriptor with the
        /// same name "ID" and title, so both messages show the field alike.
        /// </summary>
        public GetTelbezo21AlarmAdminState_Request_IDFieldDescriptor()
            :
            base("ID", "Alarm ID", "Alarm ID")
        {
        }

        public override Structures.TelbezoOnuAlarmID GetValue(Ixnedex.Host.Messages.Tip.GetTelbezo21AlarmAdminStateRequest parent)
        {
            return parent.ID;
        }

        /// <summary>
        /// Writes through the request property with no check of its own.
        /// </summary>
        public override void SetValue(Ixnedex.Host.Messages.Tip.GetTelbezo21AlarmAdminStateRequest parent, Structures.TelbezoOnuAlarmID value)
        {
            parent.ID = value;
        }
    }
}
