/*
 * Gives the framework get and set access to TargetPort on both the request and response bases.
 * That lets one descriptor type serve the ID, request, response and all-fields lists of message
 * 0x0118.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    internal class AddTelbezoOnuPortMulticastGroups_IDField_TargetPortFieldDescriptor : FieldDescriptor<TelbezoOnuPortLabel, AddTelbezoOnuPortMulticastGroupsRequestBase, AddTelbezoOnuPortMulticastGroupsResponseBase>
    {
        public AddTelbezoOnuPortMulticastGroups_IDField_TargetPortFieldDescriptor()
            : base("TargetPort", "Target Port", "Target ONU port")
        {

        }

        /// <summary>
        /// The request and response overloads read and write the same-named property on different
        /// parent types. The setters store the value exactly as given, with no null check or copy.
        /// </summary>
        public override TelbezoOnuPortLabel GetValue(AddTelbezoOnuPortMulticastGroupsRequestBase parent)
        {
            return parent.TargetPort;
        }

        public override void SetValue(AddTelbezoOnuPortMulticastGroupsRequestBase parent, TelbezoOnuPortLabel value)
        {
            parent.TargetPort = value;
        }

        public override TelbezoOnuPortLabel GetValue(AddTelbezoOnuPortMulticastGroupsResponseBase parent)
        {
            return parent.TargetPort;
        }

        public override void SetValue(AddTelbezoOnuPortMulticastGroupsResponseBase parent, TelbezoOnuPortLabel value)
        {
            parent.TargetPort = value;
        }
    }
}
