/*
 * Holds an ONU's IPN cross-connect table: for each user-side EPON port, an ordered priority list
 * of network EPON ports, plus a separate priority list for the management connection. Apply first
 * re-reads the device state, then sends a vendor OAM set only for user ports whose list differs
 * and for the management list if it changed, stopping at the first failed send. Revert queries
 * every user port and the management context, and replaces the local lists only after all queries
 * succeed. Requests and responses are vendor extended OAM PDUs addressed to the ONU's MAC and
 * carrying the network PON map attribute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.Messages.Oam;
using Ixnedex.Host.Messages.Oam.Structures;
using Utilities.ExtensibleObject;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;
using TransmitVendorOamPduRequest = Ixnedex.Host.Messages.Tip.TransmitVendorOamPduRequest;
using TransmitVendorOamPduResponse = Ixnedex.Host.Messages.Tip.TransmitVendorOamPduResponse;

namespace PcHostGui.Templates.ONU_Templates.IPN
{
    [OnuSettings("IPN Cross Connect", OltProductIDs.All, OnuProductIDs.All, VendorOamTypes.Ixnedex)]
    public class OnuIpnCrossConnectTemplate : OnuSettingsTemplate
    {
        /// <summary>
        /// One user-side EPON port and its network ports in priority order, with index 0 as the
        /// preferred connection.
        /// </summary>
        public class PerUserEpon : ExtensibleObject
        {
            public byte UserEponPort { get; set; }
            public List<byte> NetworkEponPortPri { get; set; }
            public PerUserEpon()
            {
                NetworkEponPortPri = new List<byte>();
            }
        }
        public List<PerUserEpon> UserEpons { get; set; }
        public List<byte> ManagementNetworkPortPri { get; set; }

        public OnuIpnCrossConnectTemplate()
        {
            UserEpons = new List<PerUserEpon>();
            ManagementNetworkPortPri = new List<byte>();
        }

        /// <summary>
        /// The Single helpers treat only the first priority entry as the connection; the setters
        /// replace the whole list, so null leaves it empty.
        /// </summary>
        public byte? GetSingleManagementConnection()
        {
            if (ManagementNetworkPortPri.Count == 0)
                return null;
            return ManagementNetworkPortPri[0];
        }

        public void SetSingleManagementConnection(byte? networkPort)
        {
            ManagementNetworkPortPri.Clear();
            if (networkPort != null)
                ManagementNetworkPortPri.Add(networkPort.Value);
        }

        public byte? GetSingleUserConnection(byte userPort)
        {
            PerUserEpon epon = UserEpons.FirstOrDefault((u) => (u.UserEponPort == userPort));
            if (epon == null || epon.NetworkEponPortPri.Count == 0)
                return null;

            return epon.NetworkEponPortPri[0];
        }
        public void SetSingleUserConnection(byte userPort, byte? networkPort)
        {
            // Creates the entry on first use so that the First lookup below always finds one.
            // Example: with UserEpons empty, SetSingleUserConnection(2, 5) adds port 2 with [5].
            // Calling it again with null leaves port 2 with an empty list rather than removing the
            // entry.
            if (!UserEpons.Any((u) => (u.UserEponPort == userPort)))
                UserEpons.Add(new PerUserEpon() { UserEponPort = userPort });

            PerUserEpon epon = UserEpons.First((u) => (u.UserEponPort == userPort));
            epon.NetworkEponPortPri.Clear();

            if (networkPort != null)
                epon.NetworkEponPortPri.Add(networkPort.Value);
        }

        public void ClearNetworkConnection(byte networkPort)
        {
            // Clears the whole list of each matching user port, not just the given port: user port
            // 2 with [1, 3] and networkPort 3 ends with [].
            foreach (PerUserEpon epon in UserEpons.Where((u) => (u.NetworkEponPortPri.Contains(networkPort))))
            {
                epon.NetworkEponPortPri.Clear();
            }
        }

        protected override bool ApplySingleInner()
        {
            // Apply aborts if the preceding device read fails; the differences below are taken
            // against OnLastRevert.
            if (!RevertSingleLastCopy())
                return false;

            OnuIpnCrossConnectTemplate last = (OnuIpnCrossConnectTemplate)OnLastRevert;

            foreach (PerUserEpon curEpon in UserEpons)
            {
                PerUserEpon origEpon = last.UserEpons.FirstOrDefault((e) => (e.UserEponPort == curEpon.UserEponPort));
                // A user port with no counterpart in the last read, or with a different list, is
                // sent, while unchanged ports cost no request. Ports read from the device but
                // missing from UserEpons get no request.
                if (origEpon == null || !TemplateCommon.AreListsEqual(origEpon.NetworkEponPortPri, curEpon.NetworkEponPortPri))
                {
                    var request = GetSetRequest(new BeltaraObjectContextUserSidePon(curEpon.UserEponPort), curEpon.NetworkEponPortPri);
                    // Returning here leaves the earlier sends already in effect on the device.
                    if (!request.TrySend(Comm.Comm).IsSuccess)
                        return false;
                }
            }
            
            if (!TemplateCommon.AreListsEqual(last.ManagementNetworkPortPri, ManagementNetworkPortPri))
            {
                // The management connection is addressed through port context 0 rather than a
                // user-side PON context.
                var request = GetSetRequest(new TekObjectContextPort((byte)0), ManagementNetworkPortPri);
                if (!request.TrySend(Comm.Comm).IsSuccess)
                    return false;
            }

            return true;
        }

        protected override bool RevertSingleInner()
        {
            List<PerUserEpon> tempUserEpons = new List<PerUserEpon>();
            // Ports are numbered 0 to IpnUserEponPortCount - 1; a count of zero goes straight to
            // the management query.
            for (byte userEponPort = 0; userEponPort < Onu.Info.IpnUserEponPortCount; ++userEponPort)
            {
                var userSideRequest = GetGetRequest(new BeltaraObjectContextUserSidePon(userEponPort));
                var userSideResult = userSideRequest.TrySend(Comm.Comm);

                if (!userSideResult.IsSuccess)
                    return false;

                List<byte> userNetworkPorts = ExtractEponPriFromGetResponse(userSideResult.Response);
                if (userNetworkPorts == null)
                    return false;

                // Results are collected in a temporary list so that a failure part way through
                // leaves both local lists as they were.
                tempUserEpons.Add(new PerUserEpon() { UserEponPort = userEponPort, NetworkEponPortPri = userNetworkPorts });
            }

            var portRequest = GetGetRequest(new TekObjectContextPort((byte)0));
            var portResult = portRequest.TrySend(Comm.Comm);

            if (!portResult.IsSuccess)
                return false;

            List<byte> managementNetworkPorts = ExtractEponPriFromGetResponse(portResult.Response);
            if (managementNetworkPorts == null)
                return false;

            ManagementNetworkPortPri.Clear();
            ManagementNetworkPortPri.AddRange(managementNetworkPorts);

            UserEpons.Clear();
            UserEpons.AddRange(tempUserEpons);

            return true;
        }

        /// <summary>
        /// Builds a set PDU made of a name binding for the target object, the new network PON map
        /// and an end marker, packed into vendor OAM bytes for the ONU MAC.
        /// </summary>
        private TransmitVendorOamPduRequest GetSetRequest(BeltaraObjectContextBase target, IEnumerable<byte> pons)
        {
            var vendorExt = new BeltaraVendorExtendedSetRequest();
            vendorExt.Vars.Add(new BeltaraVarContainerNameBinding(target));
            vendorExt.Vars.Add(new TekVarContainerAttribute(new TekAttributeValueNetworkPonMap(pons)));
            vendorExt.Vars.Add(new TekVarContainerEnd());

            VendorExtendedOamBeltara oam = new VendorExtendedOamBeltara(vendorExt);
            return new TransmitVendorOamPduRequest(Onu.Mac, oam.Pack());
        }

        /// <summary>
        /// Same layout as the set request, except that the attribute descriptor names NetworkPonMap
        /// to be read instead of carrying a value.
        /// </summary>
        private TransmitVendorOamPduRequest GetGetRequest(BeltaraObjectContextBase target)
        {
            var vendorExt = new TekVendorExtendedGetRequest();
            vendorExt.Vars.Add(new TekVarDescriptorNameBinding(target));
            vendorExt.Vars.Add(new TekVarDescriptorAttribute(TekLeafAttribute.NetworkPonMap));
            vendorExt.Vars.Add(new TekVarDescriptorEnd());

            VendorExtendedOamBeltara oam = new VendorExtendedOamBeltara(vendorExt);
            return new TransmitVendorOamPduRequest(Onu.Mac, oam.Pack());
        }

        /// <summary>
        /// Unpacks the bytes returned in the response and returns the network ports of the first
        /// attribute container. It returns null when there is no such container or it holds a
        /// different attribute. The direct cast throws InvalidCastException if the payload is not a
        /// get response.
        /// </summary>
        private static List<byte> ExtractEponPriFromGetResponse(TransmitVendorOamPduResponse response)
        {
            VendorExtendedOamBeltara vendorOam = new VendorExtendedOamBeltara();
            vendorOam.Unpack(response.ToSend.ToArray());

            TekVendorExtendedGetResponse vendorExt = (TekVendorExtendedGetResponse)vendorOam.Value;
            TekVarContainerAttribute tekVarAttribute = vendorExt.Vars.OfType<TekVarContainerAttribute>().FirstOrDefault();

            if (tekVarAttribute == null)
                return null;

            TekAttributeValueNetworkPonMap eponMap = tekVarAttribute.Attribute as TekAttributeValueNetworkPonMap;
            if (eponMap == null)
                return null;

            return eponMap.NetworkEponPorts.ToList<byte>();
        }
    }
}
