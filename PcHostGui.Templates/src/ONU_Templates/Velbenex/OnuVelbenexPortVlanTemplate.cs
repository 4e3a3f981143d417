/*
 * Holds one user port's VLAN setup on a Velbenex ONU: a port default VLAN id plus a list of
 * per-VLAN entries. Applying builds a single set request from Pvid and each entry converted to the
 * message structure. Reverting reads the port back and rebuilds Pvid and Entries from the reply.
 * Entry converts in both directions, so Vid and Tagged round-trip between the editor and the
 * device.
 */
using System.Collections.Generic;

using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;

using PcHostGui.Templates.Common_Templates;


namespace PcHostGui.Templates.ONU_Templates.Velbenex
{
    [OnuPortSettings("Velbenex Port VLAN", OltProductIDs.All, OnuProductIDs.All, DevicePortTypes.AllUser, VendorOamTypes.Velbenex)]
    public class OnuVelbenexPortVlanTemplate : PortSettingsTemplate
    {
        public ushort Pvid { get; set; }
        public List<Entry> Entries { get; set; }

        public OnuVelbenexPortVlanTemplate()
        {
            Pvid = 1;
            Entries = new List<Entry>() { };
        }

        public class Entry : Utilities.ExtensibleObject.ExtensibleObject
        {
            public ushort Vid { get; set; }
            public bool Tagged { get; set; }

            public Entry()
            {
                Vid = 1;
                Tagged = true;
            }

            internal OnuPortVlanSingle ToMsgStructure()
            {
                // Tagged is encoded in the translated VLAN: tagged keeps the same id (Vid 100
                // gives 100), untagged writes 0; ingress and egress modifications stay at their
                // defaults, so any such values on the device are overwritten on apply.
                return new OnuPortVlanSingle()
                    {
                        IngressVlan    = new Utilities.VlanTag(Vid),
                        TranslatedVlan = new Utilities.VlanTag(Tagged ? Vid : (ushort)0),
                        IngressMod     = default(OnuPortVlanMod),
                        EgressMod      = default(OnuPortVlanMod),
                        Reserved       = 0
                    };
            }

            internal static Entry FromMsgStructure(OnuPortVlanSingle msgStruct)
            {
                // Any non-zero translated VLAN counts as tagged, so a translated id that differs
                // from the ingress id still reads as Tagged and is later applied back as Vid.
                return new Entry()
                    {
                        Vid = msgStruct.IngressVlan.ToU16(),
                        Tagged = msgStruct.TranslatedVlan.ToU16() != 0
                    };
            }
        }

        #region private members

        protected override bool ApplySingleInner()
        {
            var request = new SetOnuPortVlanRequest()
            {
                OnuPort = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context),
                PortDefaultVlan = new Utilities.VlanTag(Pvid)
            };
            // An empty Entries list sends only the port default VLAN, with no VLAN entries.
            request.Vlans.AddRange(Entries.ConvertAll((entry) => { return entry.ToMsgStructure(); }));
            return request.TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            var res = new GetOnuPortVlanRequest() { OnuPort = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context) }.TrySend(Comm.Comm);
            // On failure Pvid and Entries keep their current values; on success Entries is
            // replaced by a new list.
            if (!res.IsSuccess)
            {
                return false;
            }

            Pvid    = res.Response.PortDefaultVlan.ToU16();
            Entries = res.Response.Vlans.ConvertAll((vlan) => { return Entry.FromMsgStructure(vlan); });

            return true;
        }

        #endregion private members
    }
}
