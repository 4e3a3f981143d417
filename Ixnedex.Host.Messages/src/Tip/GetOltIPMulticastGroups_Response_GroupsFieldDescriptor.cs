/*
 * Exposes the Groups list of a GetOltIPMulticastGroupsResponse as a BoundedList of
 * IgmpOneGroupAddGet. The parent is the concrete response class rather than a base class.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetOltIPMulticastGroups_Response_GroupsFieldDescriptor : FieldDescriptor<BoundedList<IgmpOneGroupAddGet>, GetOltIPMulticastGroupsResponse>
    {
        public GetOltIPMulticastGroups_Response_GroupsFieldDescriptor()
            : base("Groups",
               "Groups",
               @"The IGMP groups in question") {}

        /// <summary>
        /// Returns list metadata typed to the element type IgmpOneGroupAddGet, so this field is
        /// described as a list of groups rather than a single value.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<IgmpOneGroupAddGet>();
        }

        public override BoundedList<IgmpOneGroupAddGet> GetValue(GetOltIPMulticastGroupsResponse parent)
        {
            return parent.Groups;
        }

        public override void SetValue(GetOltIPMulticastGroupsResponse parent, BoundedList<IgmpOneGroupAddGet> value)
        {
            parent.Groups = value;
        }
    }

}
