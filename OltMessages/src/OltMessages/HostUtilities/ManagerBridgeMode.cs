/*
 * Keeps the host-side record of which links, keyed by MAC, are bridged and over which paths. It
 * counts uses of those paths and deletes a path once its last user goes away. Each SetupLinks
 * overload accepts only modes that ManagementBridge.IsLegacyMode reports as legacy. For each link
 * it strips vlan tags, works out the upstream, downstream and flooding endpoints, commits a
 * UtilityBridgeMode, then updates the usage counts and any vlan utility. ClearProvisioning and
 * RemoveLinks undo this by decrementing the same three endpoints. All records live in static
 * tables shared by every caller, and Init only empties them.
 */
using System;
using System.Linq;
using System.Collections;
using System.Text;
using Utilities;

namespace OltMessages.HostUtilities
{
    public class ManagerBridgeMode
    {
        /// <summary>
        /// Every MAC passed to a SetupLinks overload, each held once; ClearProvisioning walks this
        /// list.
        /// </summary>
        static private ArrayList links = new ArrayList();
        /// <summary>
        /// Maps a vid to an ArrayList of the flooding path ids kept for that vid; CheckFlPaths
        /// creates each list on first use.
        /// </summary>
        static private Hashtable vidToPathId = new Hashtable();
        /// <summary>
        /// Reverse of vidToPathId for flooding paths, read by DecrementUsage to drop a deleted path
        /// from its vid list.
        /// </summary>
        static private Hashtable idToVid = new Hashtable();
        /// <summary>
        /// Maps a link to the BridgeModePathSet last committed for it. UpdateUsage compares against
        /// it, and ConjureUnicastPath reuses it.
        /// </summary>
        static private Hashtable linkToPaths = new Hashtable();
        /// <summary>
        /// Use count per path, keyed by the even id of an id pair. A path whose count would fall to
        /// zero is deleted instead.
        /// </summary>
        static private Hashtable idToUsage = new Hashtable();
        /// <summary>
        /// Holds a UtilityBridgeVlans or a UtilityBridgePriVlan per link, depending on which
        /// overload ran last; untagged setup removes the entry.
        /// </summary>
        static private Hashtable linkToVlanUtil = new Hashtable();
        /// <summary>
        /// The UtilityBridgeMode last committed for each link, returned by GetBridgeMode.
        /// </summary>
        static private Hashtable linkToBridge = new Hashtable();

        /// <summary>
        /// Queue size for each direction of a new unicast path and for the single queue of a new
        /// flooding path.
        /// </summary>
        static private ushort DefaultSize = ProvPath.DefaultQueueSize;
        static private ushort[] DefaultFloodingQueues = new ushort[] { DefaultSize };

        static void Status(string s)
        {
            ProvDebug.Status("ManagerBridgeMode: " + s);
        }

        /// <summary>
        /// After this, paths that were already allocated are no longer counted or deleted by this
        /// class.
        /// </summary>
        public static void Init()
        {
            Status("Initializing");
            links.Clear();
            vidToPathId.Clear();
            linkToPaths.Clear();
            idToUsage.Clear();
            idToVid.Clear();
            linkToVlanUtil.Clear();
            linkToBridge.Clear();
        }


        private ManagerBridgeMode()
        {
        }

        static private ushort[] DefaultQueues { get { return ProvPath.DefaultQueues; } }

        #region Usage handling
        /// <summary>
        /// Updates usage counts - i.e. deletes the previous path because we no longer need it, 
        /// increments the new paths.  WARNING: assumes valid input
        /// </summary>
        static private void UpdateUsage(MacAddress link, BridgeModePathSet pathSet)
        {
            // For a link already recorded, each of the three endpoints is compared by id, and only
            // a changed one moves its count. If the old flood is 40 and the new one 42, 40 is
            // decremented (possibly deleted) and then 42 is incremented. An unchanged id is left
            // alone, so its path is not deleted.
            if (linkToPaths.ContainsKey(link))
            {
                BridgeModePathSet prev = linkToPaths[link] as BridgeModePathSet;
                if (prev.DownstreamEndPoint.id != pathSet.DownstreamEndPoint.id)
                {
                    DecrementUsage(prev.DownstreamEndPoint.id);
                    IncrementUsage(pathSet.DownstreamEndPoint.id);
                }

                if (prev.UpstreamEndPoint.id != pathSet.UpstreamEndPoint.id)
                {
                    DecrementUsage(prev.UpstreamEndPoint.id);
                    IncrementUsage(pathSet.UpstreamEndPoint.id);
                }

                if (prev.FloodingEndPoint.id != pathSet.FloodingEndPoint.id)
                {
                    DecrementUsage(prev.FloodingEndPoint.id);
                    IncrementUsage(pathSet.FloodingEndPoint.id);
                }
            }
            else
            {
                // A new link adds one use to each endpoint, so endpoints sharing a path, such as a
                // flooding clone of downstream, add one use each.
                IncrementUsage(pathSet.UpstreamEndPoint.id);
                IncrementUsage(pathSet.DownstreamEndPoint.id);
                IncrementUsage(pathSet.FloodingEndPoint.id);
            }

            linkToPaths[link] = pathSet;
        }

        static private void IncrementUsage(ushort id)
        {
            // Odd ids fold onto the even id below, so both ids of a pair share one counter: 21 and
            // 20 both count under 20.
            if (id % 2 == 1)
            {
                id--;
            }

            //Never increment usage on something out of bounds.
            if (id < ProvPath.LowerHostIdBound || id > ProvPath.UpperHostIdBound)
            {
                return;
            }

            // The first use of a path starts its count at 1.
            if (idToUsage.ContainsKey(id))
            {
                idToUsage[id] = ((int)idToUsage[id]) + 1;
            }
            else
            {
                idToUsage[id] = 1;
            }

            Status("Increment: Path " + id + " usage " + (int)idToUsage[id]);
        }

        static private void DecrementUsage(ushort id)
        {
            if (id % 2 == 1)
            {
                id--;
            }

            //Never decrement usage on something out of bounds.
            if (id < ProvPath.LowerHostIdBound || id > ProvPath.UpperHostIdBound)
            {
                return;
            }

            // The id must already have a count, because unboxing the missing entry of an uncounted
            // id throws. At a count of 1 the entry is removed and the path is deleted through
            // ManagerPath. A flooding path also leaves its vid list and idToVid.
            if ((int)idToUsage[id] == 1)
            {
                Status("Path " + id + " usage 0.  Deleting path.");
                idToUsage.Remove(id);
                ManagerPath.Delete(id);

                if (idToVid.ContainsKey(id))
                {
                    RemoveFlPath(id);
                    idToVid.Remove(id);
                }
            }
            else
            {
                idToUsage[id] = ((int)idToUsage[id]) - 1;
                Status("Decrement: Path " + id + " usage " + (int)idToUsage[id]);
            }
        }
        #endregion

        /// <summary>
        /// Sets up bridging for no vlan based modes.  Prefer this one if possible.
        /// 
        /// Throws on mode error and register error
        /// </summary>
        public static void SetupLinks(BridgeModes bm, ushort entries, PortLabel upstreamPathPort, PortLabel downstreamPathPort, params MacAddress[] llids)
        {
            if (ManagementBridge.IsLegacyMode(bm))
            {
                SetupLinksLeg(bm, entries, upstreamPathPort, downstreamPathPort, llids);
            }
            else
            {
                throw new ManagerException("Domain based bridging not implemented");
            }
        }

        /// <summary>
        /// Throws on mode error and register error
        /// </summary>
        private static void SetupLinksLeg(BridgeModes bm, ushort entries, PortLabel upstreamPathPort, PortLabel downstreamPathPort, params MacAddress[] llids)
        {
            // Tags are stripped from all the given links before any of them is configured.
            ManagementBridge.RemoveVlanTags(llids);

            foreach (MacAddress link in llids)
            {
                if (!links.Contains(link))
                {
                    links.Add(link);
                }
                BridgeModePathSet pathSet = CollectBridgeModePathSet(link, upstreamPathPort, downstreamPathPort, bm);

                // The commit runs before UpdateUsage. If it throws, the recorded path set and
                // counts for this link stay as they were, and the remaining links are not
                // configured.
                SetupBridgePriv(link, bm, entries, pathSet.UpstreamEndPoint, pathSet.DownstreamEndPoint, pathSet.FloodingEndPoint);

                UpdateUsage(link, pathSet);
                // Untagged setup has no vlan utility, so one left over from an earlier tagged
                // setup of this link is dropped.
                linkToVlanUtil.Remove(link);
                Status("Configured " + link + " " + bm + " Entries:" + entries + pathSet.ToString());
            }
        }

        /// <summary>
        /// Setups bridging for vlan based modes with 1 or 2 tags.  Throws on mode error and register error.
        /// </summary>
        /// <param name="bm">Mode to bridge in</param>
        /// <param name="entries">Entries</param>
        /// <param name="upstreamPathPort">Upstream path port for provisioning</param>
        /// <param name="downstreamPathPort">Downstream path port for provisioning</param>
        /// <param name="vlans">Vlan tag array containing a max of 2 tags.  Useless if only 1 tag</param>
        /// <param name="llids">Set of macs to provision</param>
        public static void SetupLinks(BridgeModes bm, ushort entries, PortLabel upstreamPathPort, PortLabel downstreamPathPort, VLANTag[] vlans, params MacAddress[] llids)
        {
            if (ManagementBridge.IsLegacyMode(bm))
            {
                SetupLinksLeg(bm, entries, upstreamPathPort, downstreamPathPort, vlans, llids);
            }
            else
            {
                throw new ManagerException("Domain based bridging not implemented");
            }
        }

        /// <summary>
        /// Throws on mode error and register error
        /// </summary>
        /// <param name="bm">Bridge mode to provision in</param>
        /// <param name="entries">Number of entries</param>
        /// <param name="upstreamPathPort">Upstream path port to allocate</param>
        /// <param name="downstreamPathPort">Downstream path port to allocate</param>
        /// <param name="vlans">Vlan tags for vlan aware bridge modes</param>
        /// <param name="llids">Mac addresses to provision</param>
        private static void SetupLinksLeg(BridgeModes bm, ushort entries, PortLabel upstreamPathPort, PortLabel downstreamPathPort, VLANTag[] vlans, params MacAddress[] llids)
        {
            ManagementBridge.RemoveVlanTags(llids);

            foreach (MacAddress link in llids)
            {
                if (!links.Contains(link))
                {
                    links.Add(link);
                }

                // Only a single tag picks the vid used to share flooding paths; with no tags or
                // two tags the vid is 0. For example, one tag of ID 100 shares flooding paths
                // keyed by 100.
                BridgeModePathSet pathSet = CollectBridgeModePathSet(link, upstreamPathPort, downstreamPathPort, bm, vlans.Length == 1 ? vlans[0].idTag.ID : (ushort)0);

                SetupBridgePriv(link, bm, entries, pathSet.UpstreamEndPoint, pathSet.DownstreamEndPoint, pathSet.FloodingEndPoint);

                UpdateUsage(link, pathSet);

                UtilityBridgeVlans utilVlan = new UtilityBridgeVlans();
                utilVlan.Link = link;
                utilVlan.Vlans = vlans;
                // The vlan utility is committed after the bridge mode and the usage update. It is
                // recorded only once its Commit returns.
                utilVlan.Commit();
                linkToVlanUtil[link] = utilVlan;

                string tag = "";

                Status("Configured " + link + " " + bm + " Entries:" + entries + pathSet.ToString()
                    + " and tags " + tag);
            }
        }

        /// <summary>
        /// Provision utility bridge mode, new style tags.  
        /// </summary>
        public static void SetupLinks(BridgeModes bm, ushort entries, PortLabel upstreamPathPort, PortLabel downstreamPathPort, ushort vid, byte upstreamCos, byte minPri, byte maxPri, byte switchOnTosOrCos, byte transmitNonTos, params MacAddress[] llids)
        {
            if (ManagementBridge.IsLegacyMode(bm))
            {
                SetupLinksLeg(bm, entries, upstreamPathPort, downstreamPathPort, vid, upstreamCos, minPri, maxPri, switchOnTosOrCos, transmitNonTos, llids);
            }
            else
            {
                throw new ManagerException("Domain based bridging not implemented");
            }
        }

        /// <summary>
        /// throws on mode error and register error
        /// </summary>
        private static void SetupLinksLeg(BridgeModes bm, ushort entries, PortLabel upstreamPathPort, PortLabel downstreamPathPort, ushort vid, byte upstreamCos, byte minPri, byte maxPri, byte switchOnTosOrCos, byte transmitNonTos, params MacAddress[] llids)
        {
            ManagementBridge.RemoveVlanTags(llids);

            foreach (MacAddress link in llids)
            {
                if (!links.Contains(link))
                {
                    links.Add(link);
                }
                // Only the low 12 bits of vid key the flooding path, so 0x2064 becomes 0x064
                // (100). The full value is still stored in the utility below.
                BridgeModePathSet pathSet = CollectBridgeModePathSet(link, upstreamPathPort, downstreamPathPort, bm, (ushort)(vid & 0xFFF));
                SetupBridgePriv(link, bm, entries, pathSet.UpstreamEndPoint, pathSet.DownstreamEndPoint, pathSet.FloodingEndPoint);

                UpdateUsage(link, pathSet);

                UtilityBridgePriVlan utilPriVlan = new UtilityBridgePriVlan();
                utilPriVlan.Link = link;
                utilPriVlan.Vid = vid;
                utilPriVlan.UpCos = upstreamCos;
                utilPriVlan.MinPri = minPri;
                utilPriVlan.MaxPri = maxPri;
                utilPriVlan.SwitchOnTos = switchOnTosOrCos;
                utilPriVlan.TxNonTos = transmitNonTos;
                utilPriVlan.Commit();
                linkToVlanUtil[link] = utilPriVlan;

                Status("Configured " + link + " " + bm + " Entries:" + entries + pathSet.ToString()
                     + " VID:" + vid + " upCos:" + upstreamCos + " minPri:" + minPri + " maxPri:" + maxPri
                     + " tosOrCos:" + switchOnTosOrCos + " txNonTos:" + transmitNonTos);
            }
        }

        /// <summary>
        /// Throws if there is a problem
        /// </summary>
        private static void SetupBridgePriv(MacAddress link, BridgeModes bm, ushort entries, LabelOltQueue up, LabelOltQueue dn, LabelOltQueue fl)
        {
            // The bridge mode is recorded for GetBridgeMode only after Commit returns, so a failed
            // commit keeps the previous record.
            UtilityBridgeMode bridgeMode = new UtilityBridgeMode();
            bridgeMode.Link = link;
            bridgeMode.Entries = entries;
            bridgeMode.UpstreamEndPoint = up;
            bridgeMode.DownstreamEndPoint = dn;
            bridgeMode.FloodingEndPoint = fl;
            bridgeMode.BridgeMode = bm;
            bridgeMode.Commit();
            linkToBridge[link] = bridgeMode;
        }

        /// <summary>
        /// Returns null if this is not a private vlan or if link is not provisioned
        /// </summary>
        public static UtilityBridgePriVlan GetPriVlanUtil(MacAddress link)
        {
            return linkToVlanUtil[link] as UtilityBridgePriVlan;
        }

        /// <summary>
        /// Returns null if this is not a vlan only mode or if the link is not provisioned
        /// </summary>
        public static UtilityBridgeVlans GetVlansUtil(MacAddress link)
        {
            return linkToVlanUtil[link] as UtilityBridgeVlans;
        }

        /// <summary>
        /// The vid matters only in shared modes, where it chooses which group of flooding paths the
        /// link joins.
        /// </summary>
        private static BridgeModePathSet CollectBridgeModePathSet(MacAddress link, PortLabel upstreamPathPort, PortLabel downstreamPathPort, BridgeModes bm, ushort vid)
        {
            return CollectBridgeModePathSetPriv(link, upstreamPathPort, downstreamPathPort, bm, vid);
        }

        private static BridgeModePathSet CollectBridgeModePathSet(MacAddress link, PortLabel upstreamPathPort, PortLabel downstreamPathPort, BridgeModes bm, params VLANStruct[] vlans)
        {
            return CollectBridgeModePathSetPriv(link, upstreamPathPort, downstreamPathPort, bm, 0);
        }

        private static BridgeModePathSet CollectBridgeModePathSet(MacAddress link, PortLabel upstreamPathPort, PortLabel downstreamPathPort, BridgeModes bm)
        {
            return CollectBridgeModePathSetPriv(link, upstreamPathPort, downstreamPathPort, bm, 0);
        }

        /// <summary>
        /// Asks ManagerPath.GetPath whether path id joins the two ports in either order. PortA is
        /// expected to hold the port with the lower ProvPath.LabelToNum value, so the pair is
        /// ordered before comparing. With source at 5 and dest at 2, it needs PortA == dest and
        /// PortB == source; equal values use the source-first order.
        /// </summary>
        public static bool PathPortsEqual(ushort id, PortLabel source, PortLabel dest)
        {
            UtilityPath upp = ManagerPath.GetPath(id);

            if (ProvPath.LabelToNum(source) > ProvPath.LabelToNum(dest))
            {
                if (upp.PortA == dest
                    && upp.PortB == source)
                {
                    return true;
                }
            }
            else
            {
                if (upp.PortA == source
                    && upp.PortB == dest)
                {
                    return true;
                }
            }
            return false;
        }

        private static BridgeModePathSet CollectBridgeModePathSetPriv(MacAddress link, PortLabel upstreamPathPort, PortLabel downstreamPathPort, BridgeModes bm, ushort vid)
        {
            UpDnPathSet pathSet = ConjureUnicastPath(link, upstreamPathPort, downstreamPathPort);
            LabelOltQueue upstream = pathSet.UpstreamEndPoint;
            LabelOltQueue downstream = pathSet.DownstreamEndPoint;

            LabelOltQueue flooding;

            // Three broadcast modes flood on the automatic broadcast path between the two ports.
            // Shared modes flood on a path shared per vid and port pair. Every other mode floods
            // on a clone of the downstream endpoint, whose id then counts one more use.
            if (bm == BridgeModes.SimpleBridged
                || bm == BridgeModes.TransparentVlanWithBroadcast
                || bm == BridgeModes.PrioritySimpleBridged)
            {
                flooding = new LabelOltQueue(ManagementPath.GetAutoBroadcastPathId(upstreamPathPort, downstreamPathPort), 0);
            }
            else if (ManagementBridge.IsSharedMode(bm))
            {
                flooding = ConjureFloodingPath(bm, upstreamPathPort, downstreamPathPort, vid);
            }
            else
            {
                flooding = (LabelOltQueue)downstream.Clone();
            }

            return new BridgeModePathSet(upstream, downstream, flooding);
        }

        static BridgeModePathSet GetPaths(MacAddress link)
        {
            return linkToPaths[link] as BridgeModePathSet;
        }

        /// <summary>
        /// Reuses the link's recorded upstream and downstream endpoints while its downstream path
        /// still joins the requested ports. Otherwise it allocates a new bidirectional path with
        /// one DefaultSize queue each way. The old path is not released here; UpdateUsage later
        /// sees the changed ids and decrements it.
        /// </summary>
        static UpDnPathSet ConjureUnicastPath(MacAddress link, PortLabel upstreamPathPort, PortLabel downstreamPathPort)
        {
            if (linkToPaths.ContainsKey(link))
            {
                BridgeModePathSet paths = GetPaths(link);
                if (PathPortsEqual(paths.DownstreamEndPoint.id, upstreamPathPort, downstreamPathPort))
                {
                    return new UpDnPathSet(paths.UpstreamEndPoint, paths.DownstreamEndPoint);
                }
            }

            return ManagerPath.AllocateBiDirectional(downstreamPathPort, new ushort[] { DefaultSize }, upstreamPathPort, new ushort[] { DefaultSize });
        }

        /// <summary>
        /// Never returns null, since CheckFlPaths first creates an empty list for a vid not yet
        /// seen.
        /// </summary>
        static ArrayList GetFlPaths(ushort vid)
        {
            CheckFlPaths(vid);
            return vidToPathId[vid] as ArrayList;
        }

        /// <summary>
        /// Throws ManagerException when no path of the vid matches, so ConjureFloodingPath calls
        /// HasFlPath first.
        /// </summary>
        static ushort GetFlPath(ushort vid, PortLabel source, PortLabel dest)
        {
            foreach (ushort path in GetFlPaths(vid))
            {
                if (PathPortsEqual(path, source, dest))
                {
                    return path;
                }
            }

            throw new ManagerException("Could not find expected path");
        }

        static bool HasFlPath(ushort vid, PortLabel source, PortLabel dest)
        {
            foreach (ushort path in GetFlPaths(vid))
            {
                if (PathPortsEqual(path, source, dest))
                {
                    return true;
                }
            }

            return false;
        }

        static void AddFlPath(ushort vid, ushort id)
        {
            CheckFlPaths(vid);
            GetFlPaths(vid).Add(id);
        }

        /// <summary>
        /// The id must be in idToVid, which DecrementUsage checks before calling.
        /// </summary>
        static void RemoveFlPath(ushort id)
        {
            ushort vid = (ushort)idToVid[id];
            GetFlPaths(vid).Remove(id);
        }

        static void CheckFlPaths(ushort vid)
        {
            if (vidToPathId[vid] == null)
            {
                vidToPathId[vid] = new ArrayList();
            }
        }

        /// <summary>
        /// One flooding path is kept per vid and port pair, and every link that asks for that pair
        /// reuses it. A new one is allocated unidirectional with a single DefaultSize queue and is
        /// recorded in both vid tables.
        /// </summary>
        static LabelOltQueue ConjureFloodingPath(BridgeModes b, PortLabel floodingSourcePort, PortLabel downstreamPathPort, ushort vid)
        {
            if (HasFlPath(vid, floodingSourcePort, downstreamPathPort))
            {
                return new LabelOltQueue(GetFlPath(vid, floodingSourcePort, downstreamPathPort), 0);
            }

            ushort path = ManagerPath.AllocateUniDirectional(floodingSourcePort, downstreamPathPort, DefaultFloodingQueues);
            AddFlPath(vid, path);
            idToVid[path] = vid;

            return new LabelOltQueue(path, 0);
        }
        #region De/Provisioning
        /// <summary>
        /// Clears provisioning on all configured links and decrements usage on their paths,
        /// deleting paths that are no longer used
        /// </summary>
        static public void ClearProvisioning()
        {
            // Device provisioning is cleared link by link first. ToArray then gives RemoveLinks a
            // separate array, so its removals from links do not disturb its loop.
            foreach(MacAddress link in links)
            {
                Status("Clearing provisioning for " + link);
                ProvLink.ClearProvisioning(link);
            }
            RemoveLinks((MacAddress[])links.ToArray(typeof(MacAddress)));
        }
        
        /// <summary>
        /// Clears the device state even for a link this class never configured; RemoveLinks then
        /// does nothing for it.
        /// </summary>
        static public void ClearProvisioning(MacAddress link)
        {
            Status("Clearing provisioning for " + link);
            ProvLink.ClearProvisioning(link);
            RemoveLinks(link);
        }

        /// <summary>
        /// Only links with a recorded path set are touched. Each of their three endpoint ids loses
        /// one use, which may delete its path, and the link leaves every per-link table.
        /// </summary>
        static void RemoveLinks(params MacAddress[] llids)
        {
            foreach (MacAddress link in llids)
            {
                if (linkToPaths.ContainsKey(link))
                {
                    BridgeModePathSet fp = linkToPaths[link] as BridgeModePathSet;

                    DecrementUsage(fp.FloodingEndPoint.id);
                    DecrementUsage(fp.UpstreamEndPoint.id);
                    DecrementUsage(fp.DownstreamEndPoint.id);

                    linkToPaths.Remove(link);
                    links.Remove(link);
                    linkToBridge.Remove(link);
                    linkToVlanUtil.Remove(link);
                }
            }
        }

        #endregion

        /// <summary>
        /// Takes a copy of the MACs before ClearProvisioning empties links. It then polls, with 30
        /// as the limit, until each of them appears in ProvOlt.GetLinksRegistered(), and throws
        /// InvalidOperationException if they do not. With no links recorded, the count check is 0
        /// == 0.
        /// </summary>
        public static void Cleanup()
        {
            Status("Performing cleanup of links");
            MacAddress[] rereg = (MacAddress[])links.ToArray(typeof(MacAddress));
            ClearProvisioning();

            if (!PollClass.PollForPosEvent(() => ProvOlt.GetLinksRegistered().Count(a => rereg.Contains(a)) == rereg.Length, 30))
            {
                throw new System.InvalidOperationException("Links did not register");
            }
        }

        /// <summary>
        /// Each MAC in links must have a recorded path set; otherwise fp is null and the ToString
        /// call throws.
        /// </summary>
        public static string Description()
        {
            StringBuilder sb = new StringBuilder();
            foreach (MacAddress link in links)
            {
                BridgeModePathSet fp = linkToPaths[link] as BridgeModePathSet;
                sb.Append("l: " + link + " " + fp.ToString() + "\n");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns the object committed by the last setup of the link, not a new reading from the
        /// device.
        /// </summary>
        public static UtilityBridgeMode GetBridgeMode(MacAddress link)
        {
            if (!linkToBridge.ContainsKey(link))
            {
                throw new ManagerException("We cannot collect information on links that we have not configured");
            }
            return (UtilityBridgeMode)linkToBridge[link];
        }
    }
}
