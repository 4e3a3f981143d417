namespace Ixnedex.Host.Messages.Tip
{
    // This classs is used to represent a strongly-typed field in a message and provide
    //  ToString(). Here is an example in XML, where a block of messages contains a field
    //  or several of this type.
    //  <DescribedField comment="The alert logging state for teh specified OLT generated alert." title="Logging">
    //      <Boolean docValue="false"/>
    //  </DescribedField>
    // You need one of these for each field that is to appear in a ToString.
    internal class GetTelbezo21AlarmAdminState_Response_ConfigFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.Telbezo21AlarmConfigState, Ixnedex.Host.Messages.Tip.GetTelbezo21AlarmAdminStateResponse>
    {
        /// <summary>
        /// Only the response carries Config. That is why this descriptor takes a single message
        /// type, unlike TargetPort, which covers both messages.
        /// </summary>
        public GetTelbezo21AlarmAdminState_Response_ConfigFieldDescriptor()
            :
            base("Config", "Config", "Alarm configuration state")
        {
        }

        public override Ixnedex.Host.Messages.Tip.Structures.Telbezo21AlarmConfigState GetValue(Ixnedex.Host.Messages.Tip.GetTelbezo21AlarmAdminStateResponse parent)
        {
            return parent.Config;
        }

        /// <summary>
        /// Any numeric value can be set here, including ones with no named member in
        /// Telbezo21AlarmConfigState.
        /// </summary>
        public override void SetValue(Ixnedex.Host.Messages.Tip.GetTelbezo21AlarmAdminStateResponse parent, Structures.Telbezo21AlarmConfigState value)
        {
            parent.Config = value;
        }
    }
}
