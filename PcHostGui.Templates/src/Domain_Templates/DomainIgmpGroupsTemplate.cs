/*
 * Keeps a domain's IGMP multicast group list in step with the OLT. Revert reads all of the
 * domain's groups into CurrentState. Apply compares CurrentState with the copy kept from the last
 * revert and sends deletes, then adds, for the differences; after that it sends the queued
 * PendingAdds and PendingLeaves and empties both queues. Groups are matched through
 * GroupStateAdd.Equals, which ignores VID fields in the multicast label. AddToLeave turns an
 * add-style group into the leave entry used for deletes.
 */
using System.Collections.Generic;

using System.Linq;
using System.Windows.Forms;
using OltCommunicationLib;
using Utilities.ExtensibleObject;
using Ixnedex.Utils.Internal;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

namespace PcHostGui.Templates.Domain_Templates
{
    [DomainSettings("IGMP Groups", OltProductIDs.OneGig | OltProductIDs.TenGig | OltProductIDs.All)]
    public class DomainIgmpGroupsTemplate : DomainSettingsTemplate
    {
        /// <summary>
        /// Group list as last read from the device or as edited since. ApplyExistingGroups treats
        /// it as the wanted set of groups.
        /// </summary>
        public List<GroupStateAdd> CurrentState { get; set; }
        [ExtensibleField(ExtensibleFieldBehaviors.PreserveObject)]
        public List<GroupStateAdd> PendingAdds { get; set; }
        [ExtensibleField(ExtensibleFieldBehaviors.PreserveObject)]
        public List<GroupStateLeave> PendingLeaves { get; set; }

        public DomainIgmpGroupsTemplate()
        {
            this.CurrentState = new List<GroupStateAdd>();
            this.PendingAdds = new List<GroupStateAdd>();
            this.PendingLeaves = new List<GroupStateLeave>();
        }

        /// <summary>
        /// The domain IGMP template is a batch prerequisite because apply and revert both read its
        /// Enabled value.
        /// </summary>
        public override IEnumerable<DeviceTemplate> GetBatchPrereqTemplates()
        {
            return new DeviceTemplate[] { Domain.Igmp };
        }

        protected override bool ApplySingleInner()
        {
            // A dirty IGMP template is reverted before Enabled is read. If that revert fails,
            // nothing is sent and apply fails.
            if (Domain.Igmp.Dirty)
            {
                if (!Domain.Igmp.Revert())
                {
                    return false;
                }
            }
            // With IGMP disabled, no group messages are sent and apply still reports success.
            if (!Domain.Igmp.Enabled)
            {
                return true;
            }
            // Differences in existing groups are sent before the pending queue, so pending adds
            // and leaves act on top of the synced list.
            if (!this.ApplyExistingGroups())
            {
                return false;
            }
            if (!this.ApplyPendingActions())
            {
                return false;
            }
            return true;
        }

        private bool ApplyExistingGroups()
        {
            if (!this.HasRevertedAtLeastOnce)
            {
                // If this template has not been reverted at least
                // once, then our CurrentState object is probably
                // blank, and the applying any group changes would
                // potentially cause us to loose information that
                // existed on the host before we made any changes.
                // We need to revert first to guarantee that our
                // CurrentState is up-to-date.
                if (!this.RevertSingleLastCopy())
                {
                    return false;
                }
            }

            // The copy held in OnLastRevert is the baseline. Groups found only in CurrentState are
            // added, and groups found only in the baseline are deleted. Contains uses
            // GroupStateAdd.Equals, so a change only in VID counts as no change. Example:
            // CurrentState {A, B} against baseline {B, C} gives add {A} and delete {C}.
            DomainIgmpGroupsTemplate lastRevert = (DomainIgmpGroupsTemplate)(object)this.OnLastRevert;

            List<GroupStateAdd> groupsToAdd = new List<GroupStateAdd>();
            List<GroupStateAdd> groupsToDelete = new List<GroupStateAdd>();
            foreach (GroupStateAdd currentGroup in this.CurrentState)
            {
                if (!lastRevert.CurrentState.Contains(currentGroup))
                {
                    groupsToAdd.Add(currentGroup);
                }
            }
            foreach (GroupStateAdd lastRevertGroup in lastRevert.CurrentState)
            {
                if (!this.CurrentState.Contains(lastRevertGroup))
                {
                    groupsToDelete.Add(lastRevertGroup);
                }
            }
            // Deletes are sent first, and a failed delete returns false before any add is sent.
            if (groupsToDelete.Count > 0)
            {
                DeleteOltIPMulticastGroupsRequest leaveMsg = new DeleteOltIPMulticastGroupsRequest();
                // Each deleted group is converted with AddToLeave, so the leave message carries
                // leave flags and collapsed queue labels rather than the add-form values.
                leaveMsg.Groups.AddRange(groupsToDelete.Select(g => AddToLeave(g).Value));
                if (!leaveMsg.TrySend(this.Comm.Comm).IsSuccess)
                {
                    return false;
                }
            }

            if (groupsToAdd.Count > 0)
            {
                AddOltIPMulticastGroupsRequest addMsg = new AddOltIPMulticastGroupsRequest();
                addMsg.Groups.AddRange(groupsToAdd.Select(g => g.Value));
                if (!addMsg.TrySend(this.Comm.Comm).IsSuccess)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Pending adds are sent before pending leaves. Both queues are emptied after sending, so
        /// the same operations are not sent again on the next apply.
        /// </summary>
        private bool ApplyPendingActions()
        {
            // Add / Edit pending groups
            if (this.PendingAdds.Count > 0)
            {
                AddOltIPMulticastGroupsRequest addMsg = new AddOltIPMulticastGroupsRequest();
                addMsg.Groups.AddRange(this.PendingAdds.Select(g => g.Value));
                addMsg.TrySend(this.Comm.Comm);
            }
            // Leave pending groups
            if (this.PendingLeaves.Count > 0)
            {
                DeleteOltIPMulticastGroupsRequest leaveMsg = new DeleteOltIPMulticastGroupsRequest();
                leaveMsg.Groups.AddRange(this.PendingLeaves.Select(g => g.Value));
                leaveMsg.TrySend(this.Comm.Comm);
            }

            this.PendingAdds.Clear();
            this.PendingLeaves.Clear();
            return true;
        }

        protected override bool RevertSingleInner()
        {
            // IGMP is handled the same way as in apply. When IGMP is disabled, CurrentState is
            // emptied so the template holds no groups instead of stale ones.
            if (Domain.Igmp.Dirty)
            {
                if (!Domain.Igmp.Revert())
                {
                    return false;
                }
            }
            if (!Domain.Igmp.Enabled)
            {
                CurrentState.Clear();
                return true;
            }

            // The full group list for Domain.DomainID replaces CurrentState only after a
            // successful read, so a failed request leaves the old list untouched.
            GetOltIPMulticastDomainAllGroupsRequest getRequest = new GetOltIPMulticastDomainAllGroupsRequest(Domain.DomainID);
            GetOltIPMulticastDomainAllGroupsRequest.SendResult getResult = getRequest.TrySend(Comm.Comm);
            if (!getResult.IsSuccess)
            {
                return false;
            }

            CurrentState.Clear();
            CurrentState.AddRange(getResult.Response.Groups.Select(g => new GroupStateAdd(g)));

            return true;
        }

        /// <summary>
        /// Builds the leave form of a joined group. It starts with no leave flags and adds
        /// RemoteGenerate when the group has any remote join state. Queue labels are collapsed to
        /// queue index 0 for each path endpoint: a nonzero label is removed if its endpoint already
        /// has an index 0 label, and otherwise it is rewritten to index 0. Example:
        /// {(E1,0),(E1,3),(E2,5),(E2,7)} drops (E1,3), turns (E2,5) into (E2,0), then drops (E2,7)
        /// because (E2,0) now exists.
        /// </summary>
        public static GroupStateLeave AddToLeave(GroupStateAdd group)
        {
            MulticastGroupLeaveState state = 0;
            if (group.RemoteState != MulticastGroupJoinState.None)
            {
                state |= MulticastGroupLeaveState.RemoteGenerate;
            }

            IgmpOneGroupLeave leave = new IgmpOneGroupLeave(group.Value.McastLabel, state, group.Value.Queues);
            // The loop walks a ToList snapshot, so removing labels from leave.Queues inside it
            // does not disturb the enumeration.
            foreach (Ixnedex.Host.Messages.Tip.Structures.OltQueueLabel lbl in leave.Queues.ToList())
            {
                if (lbl.QueueIndex != 0)
                {
                    if (leave.Queues.Any(q => q.PathEndpoint == lbl.PathEndpoint && q.QueueIndex == 0))
                    {
                        leave.Queues.Remove(lbl);
                    }
                    else
                    {
                        lbl.QueueIndex = 0;
                    }
                }
            }
            return new GroupStateLeave(leave);
        }

        /// <summary>
        /// Wraps one group entry in its add/get form. Equality and hashing ignore
        /// MulticastGroupFieldVid fields, so list Contains and the apply diff match groups that
        /// differ only in VID.
        /// </summary>
        public class GroupStateAdd : ExtensibleObjectAdapter<IgmpOneGroupAddGet>
        {
            /// <summary>
            /// Local and remote parts share the single JoinState value through TemplateCommon.
            /// Setting either part rebuilds JoinState from its current value.
            /// </summary>
            public MulticastGroupJoinState LocalState
            {
                get { return TemplateCommon.GetLocalState(Value.JoinState); }
                set { Value.JoinState = TemplateCommon.SetLocalState(Value.JoinState, value); }
            }

            public MulticastGroupJoinState RemoteState
            {
                get { return TemplateCommon.GetRemoteState(Value.JoinState); }
                set { Value.JoinState = TemplateCommon.SetRemoteState(Value.JoinState, value); }
            }

            public GroupStateAdd()
            {
            }

            public GroupStateAdd(IgmpOneGroupAddGet value)
                : base(value)
            {
            }

            public override bool Equals(object obj)
            {
                if (!(obj is GroupStateAdd))
                {
                    return false;
                }
                // VID fields are stripped from clones before comparing. GetHashCode strips the
                // same fields, so groups that compare equal also hash alike.
                IgmpOneGroupAddGet value = this.Value.Clone();
                IgmpOneGroupAddGet other = ((GroupStateAdd)obj).Value.Clone();
                value.McastLabel.Fields.RemoveAll(f => f is MulticastGroupFieldVid);
                other.McastLabel.Fields.RemoveAll(f => f is MulticastGroupFieldVid);
                return value.Equals(other);
            }

            public override int GetHashCode()
            {
                IgmpOneGroupAddGet value = this.Value.Clone();
                value.McastLabel.Fields.RemoveAll(f => f is MulticastGroupFieldVid);
                return value.GetHashCode();
            }
        }

        /// <summary>
        /// Leave-side counterpart of GroupStateAdd, with the same VID-insensitive equality, built
        /// on LeaveState.
        /// </summary>
        public class GroupStateLeave : ExtensibleObjectAdapter<IgmpOneGroupLeave>
        {
            public MulticastGroupLeaveState LocalState
            {
                get { return TemplateCommon.GetLocalState(Value.LeaveState); }
                set { Value.LeaveState = TemplateCommon.SetLocalState(Value.LeaveState, value); }
            }

            public MulticastGroupLeaveState RemoteState
            {
                get { return TemplateCommon.GetRemoteState(Value.LeaveState); }
                set { Value.LeaveState = TemplateCommon.SetRemoteState(Value.LeaveState, value); }
            }

            public GroupStateLeave()
            {
            }

            public GroupStateLeave(IgmpOneGroupLeave value)
                : base(value)
            {
            }

            public override bool Equals(object obj)
            {
                if (!(obj is GroupStateLeave))
                {
                    return false;
                }
                IgmpOneGroupLeave value = this.Value.Clone();
                IgmpOneGroupLeave other = ((GroupStateLeave)obj).Value.Clone();
                value.McastLabel.Fields.RemoveAll(f => f is MulticastGroupFieldVid);
                other.McastLabel.Fields.RemoveAll(f => f is MulticastGroupFieldVid);
                return value.Equals(other);
            }

            public override int GetHashCode()
            {
                IgmpOneGroupLeave value = this.Value.Clone();
                value.McastLabel.Fields.RemoveAll(f => f is MulticastGroupFieldVid);
                return value.GetHashCode();
            }
        }
    }
}
