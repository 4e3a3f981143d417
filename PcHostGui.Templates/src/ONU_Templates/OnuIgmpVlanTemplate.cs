/*
 * Holds an ONU's IGMP VLAN settings: an action for unknown groups, plus a list of entries that
 * each pair an EPON VID and a network VID with a group limit. Apply copies these into a
 * set-provisioning request addressed by the ONU's MAC and reports whether the send succeeded.
 * Revert reads the ONU's current provisioning and overwrites both properties, so the template then
 * mirrors the device. The two methods map the same fields in opposite directions.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates.ONU_Templates
{
    [OnuSettings("IGMP VLAN", OltProductIDs.All, OnuProductIDs.All)]
    public class OnuIgmpVlanTemplate : OnuSettingsTemplate
    {
        #region Nested class

        public class IgmpVlan : ExtensibleObject
        {
            #region Constructor

            public IgmpVlan()
            {
                EponVid = 0;
                NetworkVid = 0;
                MaxAllowedGroups = 0;
            }

            #endregion Constructor

            public ushort EponVid { get; set; } 
            public ushort NetworkVid { get; set; }
            public byte MaxAllowedGroups { get; set; }
        }

        #endregion Nested class

        #region Constructor

        public OnuIgmpVlanTemplate()
        {
            ActionForUnkownGroups = OnuIgmpActionsForUnkownGroups.Discard;
            // Starts empty, so Apply sends no VLAN entries until some are added, and Revert can
            // clear it without a null check.
            Vlans = new List<IgmpVlan>();
        }

        #endregion Constructor

        #region Template properties

        public OnuIgmpActionsForUnkownGroups ActionForUnkownGroups { get; set; }

        public List<IgmpVlan> Vlans { get; set; }
        #endregion Template properties


        #region Apply / Revert implementation

        #region Apply Single

        protected override bool ApplySingleInner()
        {
            var request = new SetOnuIgmpVlanProvisioningRequest();
            request.Onu = Onu.Mac;
            // The cast goes by numeric value between two separate enum types, so their members
            // must keep matching numbers.
            request.ActionForUnmanaged = (Ixnedex.Host.Messages.Tip.Structures.OnuIgmpVlanGroupAction)ActionForUnkownGroups;

            // Entries are sent in list order; an empty list still sends a request, just with no
            // VLANs.
            foreach (IgmpVlan admitedVlan in Vlans)
            {
                var newStruct = new OnuOneIgmpVlan();
                newStruct.EponVid = admitedVlan.EponVid;
                newStruct.NetVid = admitedVlan.NetworkVid;
                newStruct.MaxGroups = admitedVlan.MaxAllowedGroups;
                request.Vlans.Add(newStruct);
            }

            return request.TrySend(Comm.Comm).IsSuccess;
        }

        #endregion Apply Single

        #region Revert Single

        protected override  bool RevertSingleInner()
        {
            var request = new GetOnuIgmpVlanProvisioningRequest(Onu.Mac);
            GetOnuIgmpVlanProvisioningRequest.SendResult result = request.TrySend(Comm.Comm);
            // On failure, return before touching any property, so the previous settings stay as
            // they were.
            if (!result.IsSuccess)
            {
                return false;
            }
            ActionForUnkownGroups = (PcHostGui.Templates.ONU_Templates.OnuIgmpActionsForUnkownGroups)result.Response.ActionForUnmanaged;
            // Clearing first stops entries made locally from mixing with the list read back from
            // the device.
            Vlans.Clear();
            foreach (OnuOneIgmpVlan onuVlan in result.Response.Vlans)
            {
                var newVlan = new IgmpVlan();
                newVlan.EponVid = onuVlan.EponVid;
                newVlan.NetworkVid = onuVlan.NetVid;
                newVlan.MaxAllowedGroups = onuVlan.MaxGroups;
                Vlans.Add(newVlan);
            }
            return true;
        }

        #endregion Revert Single

        #endregion Apply / Revert implementation
    }
}
