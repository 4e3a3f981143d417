/*
 * Field descriptor for Groups on the request base only. Unlike TargetPort it has no response
 * overloads, so the message descriptor lists it only among the request fields and all fields.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    internal class AddTelbezoOnuPortMulticastGroups_Request_GroupsFieldDescriptor : FieldDescriptor<TelbezoMulticastGroupListBase, AddTelbezoOnuPortMulticastGroupsRequestBase>
    {
        public AddTelbezoOnuPortMulticastGroups_Request_GroupsFieldDescriptor()
            : base("Groups", "Groups", "List of multicast groups")
        {

        }

        public override TelbezoMulticastGroupListBase GetValue(AddTelbezoOnuPortMulticastGroupsRequestBase parent)
        {
            return parent.Groups;
        }

        /// <summary>
        /// Stores the given list as is, without cloning or a null check.
        /// </summary>
        public override void SetValue(AddTelbezoOnuPortMulticastGroupsRequestBase parent, TelbezoMulticastGroupListBase value)
        {
            parent.Groups = value;
        }
    }
}
