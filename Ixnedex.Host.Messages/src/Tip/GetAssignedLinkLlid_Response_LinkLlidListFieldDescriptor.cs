/*
 * Lets the message framework read and replace the Link LLID List that a GetAssignedLinkLlid
 * response carries, typed as a BoundedList of LinkLlid entries.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Implementation of Link LLID List field.
    /// </summary>
    /// <seealso cref="GetAssignedLinkLlidResponseBase.LinkLlidList"/>
    internal class GetAssignedLinkLlid_Response_LinkLlidListFieldDescriptor :
        FieldDescriptor<BoundedList<LinkLlid>, GetAssignedLinkLlidResponseBase>
    {
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        public GetAssignedLinkLlid_Response_LinkLlidListFieldDescriptor()
            : base("LinkLlidList", "Link LLID List", "")
        {
        }

        /// <summary>
        /// Supplies list metadata typed for LinkLlid items, with every setting left null.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return
                new ListFieldInfo<LinkLlid>(null, null, null, null);
        }

        public override BoundedList<LinkLlid> GetValue(
            GetAssignedLinkLlidResponseBase parent)
        {
            return parent.LinkLlidList;
        }

        /// <summary>
        /// Replaces the list reference on the parent rather than copying entries into the existing
        /// list.
        /// </summary>
        public override void SetValue(
            GetAssignedLinkLlidResponseBase parent,
            BoundedList<LinkLlid> value)
        {
            parent.LinkLlidList = value;
        }
    }
}
