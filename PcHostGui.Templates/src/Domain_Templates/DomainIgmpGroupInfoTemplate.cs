/*
 * Mirrors a domain's IGMP multicast table, made of single groups and group ranges, and syncs it
 * with the OLT by sending only the differences. Revert reads both lists from the device, or
 * empties them when the domain's IGMP is disabled. Apply compares the edited lists with the
 * snapshot from the last revert, then sends deletions and after them additions. Both paths depend
 * on the domain's Igmp template, which is reverted first if dirty. That template is also declared
 * as a batch prerequisite so it is applied before this one. Membership checks use the Equals that
 * the nested entry classes inherit.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using Utilities;
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates.Domain_Templates
{
    #pragma warning disable 0659
    [DomainSettings("IGMP Group Info", OltProductIDs.All)]
    public class DomainIgmpGroupInfoTemplate : DomainSettingsTemplate
    {
        /// <summary>
        /// One multicast group with its bandwidth and NNI port bitmap. It converts to and from the
        /// OltIgmpPerGroupEntry message structure field for field.
        /// </summary>
        public class GroupInfo : ExtensibleObject
        {
            public MulticastLabel Label { get; set; }
            public UInt32 Bandwidth { get; set; }
            /// <summary>
            /// Passed through unchanged as the message's NniPortBitmap.
            /// </summary>
            public UInt32 NniPortBmp { get; set; }
            public GroupInfo()
            {
                Label = new MulticastLabel(IpAddress.DefaultUserMulticast);
                Bandwidth = 0;
                NniPortBmp = 0;
            }

            internal OltIgmpPerGroupEntry ToMsgStructure()
            {
                return new OltIgmpPerGroupEntry
                           {
                               Group = Label.ToMsgLabelOlt(),
                               Bandwidth = Bandwidth,
                               NniPortBitmap = NniPortBmp
                           };
            }

            internal static GroupInfo FromMsgStructure(OltIgmpPerGroupEntry msgStruct)
            {
                return new GroupInfo
                           {
                               Label = MulticastLabel.FromMsgLabel(msgStruct.Group),
                               Bandwidth = msgStruct.Bandwidth,
                               NniPortBmp = msgStruct.NniPortBitmap
                           };
            }
        }

        /// <summary>
        /// A multicast group range from Start to End with shared bandwidth and NNI port bitmap.
        /// Both ends default to IpAddress.Default rather than a multicast address.
        /// </summary>
        public class GroupRangeInfo : ExtensibleObject
        {
            public MulticastLabel Start { get; set; }
            public MulticastLabel End { get; set; }
            public UInt32 Bandwidth { get; set; }
            public UInt32 NniPortBmp { get; set; }
            public GroupRangeInfo()
            {
                Start = new MulticastLabel(IpAddress.Default);
                End = new MulticastLabel(IpAddress.Default);
                Bandwidth = 0;
                NniPortBmp = 0;
            }

            internal OltIgmpPerGroupRangeEntry ToMsgStructure()
            {
                return new OltIgmpPerGroupRangeEntry
                           {
                               StartRange = Start.ToMsgLabelOlt(),
                               EndRange = End.ToMsgLabelOlt(),
                               Bandwidth = Bandwidth,
                               NniPortBitmap = NniPortBmp
                           };
            }
            internal static GroupRangeInfo FromMsgStructure(OltIgmpPerGroupRangeEntry msgStruct)
            {
                return new GroupRangeInfo
                {
                    Start = MulticastLabel.FromMsgLabel(msgStruct.StartRange),
                    End = MulticastLabel.FromMsgLabel(msgStruct.EndRange),
                    Bandwidth = msgStruct.Bandwidth,
                    NniPortBmp = msgStruct.NniPortBitmap
                };
            }
        }

        public List<GroupInfo> Groups { get; set; }
        public List<GroupRangeInfo> Ranges { get; set; }
        public DomainIgmpGroupInfoTemplate()
        {
            Groups = new List<GroupInfo>();
            Ranges = new List<GroupRangeInfo>();
        }

        /// <summary>
        /// Makes a batch apply process Domain.Igmp before this template, so the enabled state read
        /// below matches what is being applied.
        /// </summary>
        public override IEnumerable<DeviceTemplate> GetBatchPrereqTemplates()
        {
            return new DeviceTemplate[] { Domain.Igmp };
        }

        protected override bool ApplySingleInner()
        {
            // A dirty Igmp template is reverted to learn the device's actual enabled state. If
            // that revert fails, nothing is sent.
            if (Domain.Igmp.Dirty && !Domain.Igmp.Revert())
                return false;
            // With IGMP disabled nothing is sent and the result is success, even though the edited
            // lists are not on the device.
            if (!Domain.Igmp.Enabled)
                return true;
            // The diff needs a snapshot of the device. If this template has never been reverted,
            // one is taken now.
            if (!HasRevertedAtLeastOnce && !RevertSingleLastCopy())
                return false;
            // Example: Groups {A, B} against a snapshot of {B, C} gives add A and remove C, and B
            // is left alone. An entry with changed bandwidth counts as a removal of the old value
            // plus an addition of the new one.
            var targetState = (DomainIgmpGroupInfoTemplate)OnLastRevert;
            var groupsToRemove = new List<GroupInfo>();
            var groupsToAdd = new List<GroupInfo>();
            var groupRangesToRemove = new List<GroupRangeInfo>();
            var groupRangesToAdd = new List<GroupRangeInfo>();

            // get all groups or ranges to add and the ones to remove
            foreach (var group in Groups)
            {
                // Contains is a linear scan, so each diff costs the product of the two list sizes.
                if (!targetState.Groups.Contains(group))
                    groupsToAdd.Add(group);
            }
            foreach (var group in targetState.Groups)
            {
                if (!Groups.Contains(group))
                    groupsToRemove.Add(group);
            }
            foreach (var groupRange in Ranges)
            {
                if (!targetState.Ranges.Contains(groupRange))
                    groupRangesToAdd.Add(groupRange);
            }
            foreach (var groupRange in targetState.Ranges)
            {
                if (!Ranges.Contains(groupRange))
                    groupRangesToRemove.Add(groupRange);
            }

            // remove all the ones that should be removed
            if (groupsToRemove.Count > 0)
            {
                // Deletions are sent before additions, so a changed entry has its old form removed
                // before its new form is added.
                var removeGroupsRequest = new DeleteOltIPMulticastPerGroupInfoRequest 
                { 
                    DomainId = Domain.DomainID
                };
                removeGroupsRequest.Entries.AddRange(
                    groupsToRemove.ConvertAll(g => { return g.ToMsgStructure(); })
                    );
                // Each failed request returns false at once. Requests already sent stay in effect,
                // and later ones are not sent.
                if (!removeGroupsRequest.TrySend(Comm.Comm).IsSuccess)
                    return false;
            }
            if (groupRangesToRemove.Count > 0)
            {
                var removeGroupRangesRequest = new DeleteOltIPMulticastGroupRangeRequest
                { 
                    DomainId = Domain.DomainID
                };
                removeGroupRangesRequest.Entries.AddRange(
                    groupRangesToRemove.ConvertAll(r => { return r.ToMsgStructure(); })
                    );
                if (!removeGroupRangesRequest.TrySend(Comm.Comm).IsSuccess)
                    return false;
            }

            // add all the ones that should be added
            if (groupsToAdd.Count > 0)
            {
                var addGroupsRequest = new AddOltIPMulticastPerGroupInfoRequest() 
                { 
                    DomainId = Domain.DomainID
                };
                addGroupsRequest.Entries.AddRange(
                    groupsToAdd.ConvertAll(g => { return g.ToMsgStructure(); })
                    );
                if (!addGroupsRequest.TrySend(Comm.Comm).IsSuccess)
                    return false;
            }
            if (groupRangesToAdd.Count > 0)
            {
                var addGroupRangesRequest = new AddOltIPMulticastGroupRangeRequest
                { 
                    DomainId = Domain.DomainID
                };
                addGroupRangesRequest.Entries.AddRange(
                    groupRangesToAdd.ConvertAll(r => { return r.ToMsgStructure(); })
                    );
                // The result is true only when every non-empty request succeeded. Empty difference
                // lists send nothing.
                if (!addGroupRangesRequest.TrySend(Comm.Comm).IsSuccess)
                    return false;
            }
            return true;
        }

        protected override bool RevertSingleInner()
        {
            if (Domain.Igmp.Dirty && !Domain.Igmp.Revert())
                return false;
            // When disabled, the lists are emptied without asking the device.
            if (!Domain.Igmp.Enabled)
            {
                Groups.Clear();
                Ranges.Clear();
                return true;
            }
            var getGroupsRequest = new GetOltIPMulticastPerGroupInfoRequest(Domain.DomainID);
            var getGroupsResult = getGroupsRequest.TrySend(Comm.Comm);
            if (!getGroupsResult.IsSuccess)
                return false;
            var getGroupRangesRequest = new GetOltIPMulticastGroupRangeRequest(Domain.DomainID);
            var getGroupRangesResult = getGroupRangesRequest.TrySend(Comm.Comm);
            if (!getGroupRangesResult.IsSuccess)
                return false;
            // The lists are replaced only after both reads succeed, so a failure of either read
            // leaves the previous contents in place.
            Groups = getGroupsResult.Response.Entries.ConvertAll(e => { return GroupInfo.FromMsgStructure(e); });
            Ranges = getGroupRangesResult.Response.Entries.ConvertAll(e => { return GroupRangeInfo.FromMsgStructure(e); });
            return true;
        }
    }
}
