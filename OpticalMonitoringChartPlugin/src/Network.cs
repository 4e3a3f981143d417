/*
 * Holds the current network tree and runs tree-wide operations on it. Repopulate swaps in a
 * freshly discovered OltEntry, optionally carrying over ONUs that no longer show up in discovery,
 * then sets up stat rules on every link. The clear and refresh passes walk ports, then their ONUs,
 * then their links.
 */
using System;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.HostLibs.HostExtensions;
using Utilities;

namespace OpticalMonitoringChartPlugin
{
    public class Network
    {
        public OltEntry Olt { get; private set; }

        public Network()
        {
            Olt = new OltEntry();
        }

        /// <summary>
        /// Empties only the port list; OltInfo on the same OltEntry is left as it was.
        /// </summary>
        public void Clear()
        {
            Olt.EponPorts.Clear();
        }

        public void Repopulate(OltCommunication olt, bool wipeDeadOnus)
        {
            OltEntry newOlt = new OltEntry();

            newOlt.RepopulateShell(olt);

            // Carry-over matches by port number and ONU MAC: an old ONU is kept only if its port
            // exists in the new tree and no new ONU has its MAC. If RepopulateShell stopped early
            // the new tree has no ports, so every old ONU is dropped even here.
            if (!wipeDeadOnus)
            {
                // Handle persistence for any found objects
                foreach (EponPortEntry oldEponEntry in Olt.EponPorts)
                {
                    EponPortEntry newEponEntry = newOlt.EponPorts.Find(
                        e => e.PortNumber == oldEponEntry.PortNumber);

                    if(newEponEntry != null)
                    {
                        foreach (OnuEntry oldOnuEntry in oldEponEntry.Onus)
                        {
                            if (!newEponEntry.Onus.Exists(o => o.Mac == oldOnuEntry.Mac))
                            {
                                newEponEntry.Onus.Add(oldOnuEntry);
                            }
                        }
                        // Re-sorting puts the appended old ONUs back into MAC order.
                        newEponEntry.Onus.Sort((o1, o2) => o1.Mac.CompareTo(o2.Mac));
                    }
                }
            }

            // The tree is replaced before rule setup, so an InvalidOperationException from
            // SetupStatRules leaves Repopulate with the new tree in place and the remaining links
            // not set up.
            Olt = newOlt;
            Olt.EponPorts.ForEach(
                e => e.Onus.ForEach(
                    o => o.Links.ForEach(
                        delegate(LinkEntry l)
                        {
                            l.SetupStatRules(olt);
                        }
                    )
                )
            );
        }

        public void ClearAllStats(OltCommunication olt)
        {
            Olt.ClearAllOltStats(olt);
            Olt.EponPorts.ForEach(
                e => e.Onus.ForEach(
                    o => o.ClearAllOnuStats(olt)));
        }

        public void ClearStats(OltCommunication olt, ClearableStats toClear)
        {
            foreach (EponPortEntry epon in Olt.EponPorts)
            {
                epon.ClearStats(olt, toClear);

                foreach (OnuEntry onu in epon.Onus)
                {
                    onu.ClearStats(olt, toClear);

                    foreach (LinkEntry link in onu.Links)
                    {
                        link.ClearStats(olt, toClear);
                    }
                }
            }
        }

        /// <summary>
        /// Ports refresh without the updateInitial flag; only ONUs and links receive it.
        /// </summary>
        public void RefreshStats(OltCommunication olt, bool updateInitial)
        {
            foreach (EponPortEntry epon in Olt.EponPorts)
            {
                epon.RefreshStats(olt);

                foreach (OnuEntry onu in epon.Onus)
                {
                    onu.RefreshStats(olt, updateInitial);

                    foreach (LinkEntry link in onu.Links)
                    {
                        link.RefreshStats(olt, updateInitial);
                    }
                }
            }
        }

        /// <summary>
        /// True if the link's current power is within BadOnuDiffDbm of the idle power of its own
        /// port; a null dBm value on either side never counts.
        /// </summary>
        public bool IsLinkABadGuy(LinkEntry link)
        {
            // The link is found with Contains on each port's ONU link lists; a link not in the
            // tree gives false.
            foreach (EponPortEntry epon in Olt.EponPorts)
            {
                if (!epon.Onus.Exists(o => o.Links.Contains(link)))
                {
                    continue;
                }

                decimal? change = Global.GetDbmDifference(
                    link.OltRxPowerCurrentDbm, epon.IdlePowerDbm);
                
                if(change != null && change < Global.BadOnuDiffDbm)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
