/*
 * Keeps the multicast VLAN list of one user port on a TELBEZO unit in step with the device. Revert
 * reads the port's VLAN tags into Vlans and sorts them. Apply compares Vlans with the copy
 * captured at the last revert (OnLastRevert). It sends one delete request for tags found only on
 * the device, then one add request for tags found only locally, so unchanged VLANs are never
 * resent. Every request addresses the port by a label encoded for the unit's TELBEZO version.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using Ixnedex.Utils.Internal;
using PcHostGui.Templates.Common_Templates;

namespace PcHostGui.Templates.ONU_Templates.TELBEZO {
    [OnuPortSettings("TELBEZO Multicast VLANs", 
                     OltProductIDs.All,
                     OnuProductIDs.All,
                     DevicePortTypes.AllUser, VendorOamTypes.Telbezo
    ) ]
    public class OnuTelbezoMulticastVlansTemplate : PortSettingsTemplate {
        /// <summary>
        /// Apply compares the lists by value with Contains, so the order of this list never changes
        /// which tags get added or removed.
        /// </summary>
        public List<ushort> Vlans { get; set; }

        public TelbezoVersion TelbezoVersion {
            get {
                // Port labels are encoded by TELBEZO version; a unit that reported no version gets a
                // fixed fallback.
                var telbezoVersion = ((OnuPortTemplate)(object)Port).Onu.Info.Info.TelbezoVersion;
                if (telbezoVersion == null) {
                    return (TelbezoVersion)33;
                }
                return telbezoVersion.Value;
            }
        }

        public OnuTelbezoMulticastVlansTemplate() {
            Vlans = new List<ushort>();
        }

        /// <summary>
        /// The outcome of the clear send is discarded, so callers get no success or failure result
        /// from it.
        /// </summary>
        public void SendClearMessage() {
            var request = new TelbezoClearMulticastVlansRequest {
               TargetPort = Port.Label.ToTelbezoOnuPortLabel(TelbezoVersion)
            };
            request.TrySend(Comm.Comm);
        }

        protected override bool ApplySingleInner() {
            // There is no device snapshot to compare against until a revert has run, so one is
            // fetched first. If that fetch fails, Apply stops and returns false.
            if (!HasRevertedAtLeastOnce) {
                var result = RevertSingleLastCopy();
                if (!result) {
                    return false;
                }
            }
            // Without a snapshot the difference cannot be computed, so Apply returns false without
            // sending anything.
            if (OnLastRevert == null) {
                return false;
            }

            OnuTelbezoMulticastVlansTemplate remote = (OnuTelbezoMulticastVlansTemplate)(object)OnLastRevert;

            List<ushort> addedVlans = new List<ushort>();
            List<ushort> deletedVlans = new List<ushort>();

            // Find Added Vlans
            foreach (ushort vlan in Vlans)
            {
                // For example, with local {10,20} and remote {20,30}, this loop adds 10 to
                // addedVlans and the next loop adds 30 to deletedVlans, while 20 is untouched.
                if (!remote.Vlans.Contains(vlan))
                {
                    addedVlans.Add(vlan);
                }
            }

            //Find deleted Vlans
            foreach (ushort vlan in remote.Vlans)
            {
                if (!Vlans.Contains(vlan))
                {
                    deletedVlans.Add(vlan);
                }
            }


            // Deletes go out before adds. If the delete fails, Apply returns false and sends no
            // add request.
            if (deletedVlans.Count > 0)
            {
                var deleteRequest = new DeleteTelbezoMulticastVlanRequest
                                        {
                                            TargetPort = Port.Label.ToTelbezoOnuPortLabel(TelbezoVersion),
                                        };
                deleteRequest.VlanTags.AddRange(deletedVlans.ConvertAll(u => new VlanTag(u)));
                if (!deleteRequest.TrySend(Comm.Comm).IsSuccess)
                {
                    return false;
                }
            }

            // When both lists are empty, no request is sent and Apply still returns true.
            if (addedVlans.Count > 0)
            {
                var addRequest = new AddTelbezoMulticastVlanRequest
                                     {
                                         TargetPort = Port.Label.ToTelbezoOnuPortLabel(TelbezoVersion),
                                     };
                addRequest.VlanTags.AddRange(addedVlans.ConvertAll(u => new VlanTag(u)));
                if (!addRequest.TrySend(Comm.Comm).IsSuccess)
                {
                    return false;
                }
            }

            return true;
        }

        protected override bool RevertSingleInner() {
            var request = new GetTelbezoMulticastVlanRequest {
                TargetPort = Port.Label.ToTelbezoOnuPortLabel(TelbezoVersion),
            };
            var result = request.TrySend(Comm.Comm);
            if (!result.IsSuccess) {
                return false;
            }
            // The list is cleared only after a successful read, so a failed request leaves the
            // earlier values in place.
            Vlans.Clear();
            foreach (var item in result.Response.VlanTags) {
                Vlans.Add(item.ToU16());
            }
            // Sorting gives a stable ascending order no matter what order the device reports the
            // tags in.
            Vlans.Sort();
            return true;
        }
    }
}
