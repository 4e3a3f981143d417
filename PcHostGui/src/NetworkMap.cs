/*
 * Builds a detached tree snapshot of the live network: one Olt per connected session, holding its
 * Onus (each with its Links), its unassociated Links and its Domains (each with its Dests).
 * LoadFromLiveNetwork empties the previous snapshot, then for each connected session holds the OLT
 * template's read lock while the overloaded FromLive methods copy values top-down. Each parent
 * sets its children's Parent back-references, and Alarmed is computed against the alarm entities
 * fetched once per session. Every snapshot node keeps the template it was copied from in
 * ActualTemplate, so callers can reach the live object behind it.
 */
namespace PcHostGui
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Management;

    public class NetworkMap
    {
        /// <summary>
        /// Common fields for every snapshot node; ActualTemplate holds the live template the node
        /// was copied from.
        /// </summary>
        public class Device : Utilities.ExtensibleObject.ExtensibleObject
        {
            public string Label { get; set; }
            public bool Alarmed { get; set; }
            public Templates.FirstClassDeviceTemplate ActualTemplate { get; set; }
        }

        public class Olt : Device
        {
            public Utilities.MacAddress Mac { get; set; }
            public List<Onu> Onus { get; set; }
            /// <summary>
            /// Links whose Parent is this OLT rather than an ONU; Link.Unassociated is true for
            /// exactly these nodes.
            /// </summary>
            public List<Link> UnassociatedLinks { get; set; }
            public List<Domain> Domains { get; set; }
            public Templates.OLT_Templates.OltTemplate.States State { get; set; }
            public Boolean Enabled { get; set; }
        }

        public class Onu : Device
        {
            public Utilities.MacAddress Mac { get; set; }
            [Utilities.ExtensibleObject.ExtensibleField]
            public Olt Parent { get; set; }
            public List<Link> Links { get; set; }
            public Templates.ONU_Templates.OnuTemplate.States State { get; set; }
            /// <summary>
            /// Left null when the OLT reports only one EPON port, so a port index is only carried
            /// when there is more than one port to tell apart.
            /// </summary>
            public int? PonIndex { get; set; }
            public Boolean IsStandby { get; set; }
            public Boolean IsGreenPon { get; set; }
            public Ixnedex.Host.Messages.Tip.Structures.EponSpeeds UpstreamEponSpeed { get; set; }
            public Ixnedex.Host.Messages.Tip.Structures.EponSpeeds DownstreamEponSpeed { get; set; }
        }

        public class Link : Device
        {
            public Utilities.MacAddress Mac { get; set; }
            [Utilities.ExtensibleObject.ExtensibleField]
            public Device Parent { get; set; }
            public Templates.Link_Templates.LinkTemplate.States State { get; set; }
            public int? PonIndex { get; set; }
            public ushort Llid { get; set; }
            public Boolean IsEnabled { get; set; }
            public Boolean IsBlocked { get; set; }
            public Boolean IsStandby { get; set; }
            /// <summary>
            /// Resolves the owning OLT in both shapes the tree uses: directly for a link under an
            /// OLT, or through the ONU's Parent for a link under an ONU. Any other Parent,
            /// including null, throws NotSupportedException.
            /// </summary>
            public Olt ParentOlt
            {
                get
                {
                    if (Parent is Olt)
                    {
                        return (Olt)Parent;
                    }
                    else if (Parent is Onu)
                    {
                        return ((Onu)Parent).Parent;
                    }
                    throw new NotSupportedException();
                }
            }
            /// <summary>
            /// True only for links attached directly to an OLT, which FromLive places in
            /// Olt.UnassociatedLinks.
            /// </summary>
            public Boolean Unassociated
            {
                get { return Parent is Olt; }
            }
        }

        public class Domain : Device
        {
            [Utilities.ExtensibleObject.ExtensibleField]
            public Olt Parent { get; set; }
            public Templates.Domain_Templates.DomainTemplate.State State { get; set; }
            public List<Dest> Dests { get; set; }
            public ushort DomainID { get; set; }
        }

        public class Dest : Device
        {
            [Utilities.ExtensibleObject.ExtensibleField]
            public Domain Parent { get; set; }
            public Templates.Dest_Templates.DestTemplate.State State { get; set; }
            public ushort DestID { get; set; }
        }

        /// <summary>
        /// The same list instance is returned by Olts, so a caller holding it sees it cleared and
        /// refilled on every LoadFromLiveNetwork call.
        /// </summary>
        private List<Olt> olts;
        public List<Olt> Olts { get { return olts; } }

        public NetworkMap()
        {
            olts = new List<Olt>();
        }

        public void LoadFromLiveNetwork(IEnumerable<Session> sessions)
        {
            // Clearing first means the map reflects only sessions connected at this call;
            // disconnected sessions contribute nothing.
            olts.Clear();

            foreach (Session session in sessions)
            {
                if (session.Connected)
                {
                    // The read lock covers the whole recursive copy so the OLT's ONUs, links and
                    // domains are read as one view. The finally block releases it even if FromLive
                    // throws; the exception then propagates and olts keeps only the OLTs added
                    // before it.
                    session.Olt.AcquireReadLock();
                    try
                    {
                        // The alarmed-entity collection is fetched once per session and handed
                        // down to every FromLive call for that OLT.
                        olts.Add(FromLive(session.Olt, session.StateManager.Logs.AlarmLog.GetEntitiesThatShouldDisplayAlarms()));
                    }
                    finally
                    {
                        session.Olt.ReleaseReadLock();
                    }
                }
            }
        }

        /// <summary>
        /// Each child's Parent is assigned here after its FromLive returns, because the child
        /// overloads are not given the parent node.
        /// </summary>
        private Olt FromLive(Templates.OLT_Templates.OltTemplate live, IEnumerable<Templates.TaggedLabel> alarmedEntities)
        {
            Olt olt = new Olt()
            {
                Mac = live.Mac,
                Label = live.GetLabelString(),
                State = live.State,
                Alarmed = IsAlarmed(live, alarmedEntities),
                Enabled = live.Enabled.Enabled,
                Onus = new List<Onu>(),
                Domains = new List<Domain>(),
                UnassociatedLinks = new List<Link>(),
                ActualTemplate = live
            };

            Onu onu;
            foreach (Templates.ONU_Templates.OnuTemplate liveOnu in live.GetAllOnus())
            {
                onu = FromLive(liveOnu, alarmedEntities);
                onu.Parent = olt;
                olt.Onus.Add(onu);
            }

            Link link;
            foreach (Templates.Link_Templates.LinkTemplate liveLink in live.GetUnassociatedLinks())
            {
                link = FromLive(liveLink, alarmedEntities);
                link.Parent = olt;
                olt.UnassociatedLinks.Add(link);
            }

            Domain domain;
            foreach (Templates.Domain_Templates.DomainTemplate liveDomain in live.GetAllDomains())
            {
                domain = FromLive(liveDomain, alarmedEntities);
                domain.Parent = olt;
                olt.Domains.Add(domain);
            }

            return olt;
        }

        private Onu FromLive(Templates.ONU_Templates.OnuTemplate live, IEnumerable<Templates.TaggedLabel> alarmedEntities)
        {
            // With NumEponPorts 1, PonIndex is null; with 2, it is the ONU's EponPort. IsStandby
            // asks the OLT whether that same port is a standby port, whatever the port count.
            Onu onu = new Onu
                     {
                         Mac = live.Mac,
                         Label = live.GetLabelString(),
                         State = live.State,
                         Alarmed = IsAlarmed(live, alarmedEntities),
                         PonIndex = live.Olt.Info.NumEponPorts > 1 ? (int)live.Info.Info.EponPort : (int?)null,
                         UpstreamEponSpeed = live.Info.UpstreamEponSpeed,
                         DownstreamEponSpeed = live.Info.DownstreamEponSpeed,
                         IsStandby = live.Olt.IsStandbyEponPort((ushort)live.Info.Info.EponPort),
                         IsGreenPon = live.GreenPon.IsProvisioned,
                         Links = new List<Link>(),
                         ActualTemplate = live
                     };

            Link link;
            foreach (Templates.Link_Templates.LinkTemplate liveLink in live.GetAllLinks())
            {
                link = FromLive(liveLink, alarmedEntities);
                link.Parent = onu;
                onu.Links.Add(link);
            }

            return onu;
        }

        private Link FromLive(Templates.Link_Templates.LinkTemplate live, IEnumerable<Templates.TaggedLabel> alarmedEntities)
        {
            // Same PonIndex and IsStandby rule as for ONUs, using this link's EponPort. Llid is
            // copied from the link's info, and Parent is left for the caller to set.
            return new Link
            {
                Mac = live.Mac,
                Label = live.GetLabelString(),
                State = live.State,
                Alarmed = IsAlarmed(live, alarmedEntities),
                PonIndex = live.Olt.Info.NumEponPorts > 1 ? (int)live.Info.Info.EponPort : (int?)null,
                Llid = live.Info.Info.Llid,
                IsEnabled = live.LinkState.Enabled,
                IsBlocked = live.IsBlocked,
                IsStandby = live.Olt.IsStandbyEponPort((ushort)live.Info.Info.EponPort),
                ActualTemplate = live
            };
        }

        private Domain FromLive(Templates.Domain_Templates.DomainTemplate live, IEnumerable<Templates.TaggedLabel> alarmedEntities)
        {
            // Unlike OLT, ONU and link nodes, domains and dests set neither Mac nor Alarmed, so
            // Alarmed keeps its default false. Their state comes from CurrentState.
            Domain domain = new Domain
            {
                Label = live.GetLabelString(),
                State = live.CurrentState,
                DomainID = live.DomainID,
                Dests = new List<Dest>(),
                ActualTemplate = live
            };

            Dest dest;
            foreach (Templates.Dest_Templates.DestTemplate liveDest in live.GetAllDests())
            {
                dest = FromLive(liveDest, alarmedEntities);
                dest.Parent = domain;
                domain.Dests.Add(dest);
            }

            return domain;
        }

        /// <summary>
        /// Leaf of the tree: a dest has no children, and its Parent is set by the domain's
        /// FromLive.
        /// </summary>
        private Dest FromLive(Templates.Dest_Templates.DestTemplate live, IEnumerable<Templates.TaggedLabel> alarmedEntities)
        {
            return new Dest
            {
                Label = live.GetLabelString(),
                State = live.CurrentState,
                DestID = live.DestID,
                ActualTemplate = live
            };
        }

        /// <summary>
        /// Scans alarmedEntities in order and returns true at the first label for which the
        /// template's IsParentOfLabel returns true. An empty collection gives false. The collection
        /// is enumerated anew for each node checked.
        /// </summary>
        private static Boolean IsAlarmed(Templates.FirstClassDeviceTemplate live, IEnumerable<Templates.TaggedLabel> alarmedEntities)
        {
            foreach (Templates.TaggedLabel alarmedEntity in alarmedEntities)
            {
                if (live.IsParentOfLabel(alarmedEntity))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
