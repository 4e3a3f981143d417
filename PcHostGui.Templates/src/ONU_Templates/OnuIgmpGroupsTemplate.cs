using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using Utilities;
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates.ONU_Templates
{
    /// <summary>
    /// The ONU's static IGMP groups (group address, VID and user port bitmap). Apply reads the
    /// groups on the ONU, deletes those no longer listed and adds the new ones.
    /// </summary>
    [OnuSettings("IGMP Groups", OltProductIDs.All, OnuProductIDs.All)]
    public class OnuIgmpGroupsTemplate : OnuSettingsTemplate
    {
        public List<Group> Groups { get; set; }

        public OnuIgmpGroupsTemplate()
        {
            Groups = new List<Group>();
        }

        public class Group : ExtensibleObject
        {
            public IpAddress IpAddress { get; set; }
            /// <summary>
            /// Bit n set: user port n is a member.
            /// </summary>
            public byte PortBmp { get; set; }
            public ushort Vid { get; set; }

            public Group()
            {
                IpAddress = IpAddress.Default;
            }

            internal OnuIgmpGroup ToMsg()
            {
                return new OnuIgmpGroup(IpAddress, (OnuIgmpPortBitmap)PortBmp, Vid);
            }

            internal static Group FromMsg(OnuIgmpGroup group)
            {
                return new Group { IpAddress = group.Ip, PortBmp = (byte)group.Ports, Vid = group.Vid };
            }
        }

        private List<Group> ReadGroups()
        {
            GetOnuIgmpGroupWithVidRequest.SendResult result = new GetOnuIgmpGroupWithVidRequest { Onu = Onu.Mac }.TrySend(Comm.Comm);
            if (!result.IsSuccess)
                return null;
            return result.Response.Groups.Select(g => Group.FromMsg(g)).ToList();
        }

        protected override bool ApplySingleInner()
        {
            List<Group> current = ReadGroups();
            if (current == null)
                return false;

            List<Group> deleteGroups = current.Where(g => !Groups.Contains(g)).ToList();
            List<Group> addGroups = Groups.Where(g => !current.Contains(g)).ToList();

            if (deleteGroups.Count > 0 &&
                !new DeleteOnuIgmpGroupWithVidRequest(Onu.Mac, deleteGroups.Select(g => g.ToMsg())).TrySend(Comm.Comm).IsSuccess)
                return false;

            if (addGroups.Count > 0)
            {
                AddOnuIgmpGroupsWithVidRequest add = new AddOnuIgmpGroupsWithVidRequest { Onu = Onu.Mac };
                add.Groups.AddRange(addGroups.Select(g => g.ToMsg()));
                if (!add.TrySend(Comm.Comm).IsSuccess)
                    return false;
            }
            return true;
        }

        protected override bool RevertSingleInner()
        {
            List<Group> groups = ReadGroups();
            if (groups == null)
                return false;
            Groups = groups;
            return true;
        }
    }
}
