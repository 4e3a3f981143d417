/*
 * Models an ONU port's VLAN settings: a forwarding policy, a default VLAN, and a list of entries,
 * each with a VID and an egress tag action. The write builds one set request in which the same
 * policy serves ingress and egress and every VLAN maps to itself. The read refills the properties
 * from the get reply. The helper methods edit the list locally and leave device traffic to the
 * write.
 */
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.Messages.Tip;
using Utilities.ExtensibleObject;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using PcHostGui.Templates.Common_Templates;

namespace PcHostGui.Templates.ONU_Templates
{
    [OnuPortSettings("Port VLAN", OltProductIDs.All, OnuProductIDs.All, DevicePortTypes.All)]
    public class OnuPortVlanTemplate : PortSettingsTemplate
    {
        #region Properties

        public OnuPortVlanForwardingPolicies ForwardingPolicy { get; set; }

        public ushort DefaultVlan { get; set; }

        public List<Vlan> Vlans { get; set; }

        #endregion

        public class Vlan : ExtensibleObject, System.IComparable
        {
            #region Properties

            public ushort Vid { get; set; }

            public OnuPortVlanTagModification TagModification { get; set; }

            #endregion

            #region Constructors

            public Vlan()
            {
                Vid = 0;

                TagModification = OnuPortVlanTagModification.PassUnmodified;
            }

            #endregion

            /// <summary>
            /// Orders by VID, so List.Sort in AddVlan keeps entries in ascending order; any object
            /// that is not a Vlan compares as equal.
            /// </summary>
            public int CompareTo(object pOther)
            {
                if (pOther is Vlan)
                {
                    return this.Vid.CompareTo(((Vlan)pOther).Vid);
                }
                else
                {
                    return 0;
                }
            }
        }

        #region Constructors

        public OnuPortVlanTemplate()
        {
            ForwardingPolicy = OnuPortVlanForwardingPolicies.IgnoreVid;

            DefaultVlan = 0;

            Vlans = new List<Vlan>();
        }

        #endregion

        protected override bool ApplySingleInner()
        {
            SetOnuPortVlanRequest raw = new SetOnuPortVlanRequest();
            raw.OnuPort = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context);
            raw.Opts = OnuPortVlanOptions.None;
            // Policy and tag-modification values cross between the local enums and the message
            // enums by numeric value, so each pair has to keep matching numbers.
            raw.IngressPolicy = (Ixnedex.Host.Messages.Tip.Structures.OnuPortVlanPolicy)ForwardingPolicy;
            raw.EgressPolicy = raw.IngressPolicy;
            raw.PortDefaultVlan = new VlanTag(DefaultVlan);

            foreach (Vlan cVlan in Vlans)
            {
                OnuPortVlanSingle cOnuPortVlan = new OnuPortVlanSingle();
                cOnuPortVlan.IngressVlan = new VlanTag(cVlan.Vid);
                // Each entry translates to its own VID with ingress left unmodified; only the
                // egress action comes from the entry.
                cOnuPortVlan.TranslatedVlan = cOnuPortVlan.IngressVlan;
                cOnuPortVlan.IngressMod = OnuPortVlanMod.PassUnmodified;
                cOnuPortVlan.EgressMod = (Ixnedex.Host.Messages.Tip.Structures.OnuPortVlanMod)cVlan.TagModification;

                raw.Vlans.Add(cOnuPortVlan);
            }

            return raw.TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            GetOnuPortVlanRequest raw = new GetOnuPortVlanRequest();
            raw.OnuPort = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context);

            GetOnuPortVlanRequest.SendResult result = raw.TrySend(Comm.Comm);

            if (result.IsSuccess == false)
            {
                return false;
            }

            // Only the ingress policy and each entry's ingress VID and egress action are read
            // back; the reply's egress policy, translated VLAN and ingress action are not stored.
            this.ForwardingPolicy = (PcHostGui.Templates.ONU_Templates.OnuPortVlanForwardingPolicies)result.Response.IngressPolicy;
            this.DefaultVlan = result.Response.PortDefaultVlan.ToU16();

            // The list is cleared first so that VLANs removed on the device do not linger here.
            Vlans.Clear();
            foreach (OnuPortVlanSingle cOnuPortVlan in result.Response.Vlans)
            {
                Vlan vlan = new Vlan();
                vlan.Vid = cOnuPortVlan.IngressVlan.ToU16();
                vlan.TagModification = (PcHostGui.Templates.ONU_Templates.OnuPortVlanTagModification)cOnuPortVlan.EgressMod;

                Vlans.Add(vlan);
            }

            return true;
        }

        /// <summary>
        /// Does not check for an existing entry, so calling it twice with the same VID leaves two
        /// entries; AddOrRemoveVlan checks first.
        /// </summary>
        public void AddVlan(ushort vid)
        {
            Vlan vlan = new Vlan();
            vlan.Vid = vid;

            Vlans.Add(vlan);
            Vlans.Sort();
        }

        /// <summary>
        /// Removes every entry with this VID, duplicates included.
        /// </summary>
        public void RemoveVlan(ushort vid)
        {
            Vlans.RemoveAll(
                delegate(Vlan v)
                {
                    return v.Vid == vid;
                }
            );
        }

        /// <summary>
        /// Toggles membership: with Vlans {10, 30}, passing 20 gives {10, 20, 30}, and passing 20
        /// again gives {10, 30} back.
        /// </summary>
        public void AddOrRemoveVlan(ushort vid)
        {
            if (ContainsVlan(vid))
            {
                RemoveVlan(vid);
            }
            else
            {
                AddVlan(vid);
            }
        }

        public bool ContainsVlan(ushort vid)
        {
            return IndexOfVlan(vid) >= 0;
        }

        /// <summary>
        /// Scans in order and returns the first matching position, or -1 when the VID is absent.
        /// </summary>
        public int IndexOfVlan(ushort vid)
        {
            for (int i = 0; i < Vlans.Count; i++)
            {
                if (Vlans[i].Vid == vid)
                {
                    return i;
                }
            }

            return -1;
        }
    }
}
