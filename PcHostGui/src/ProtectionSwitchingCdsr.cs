/*
 * Keeps the two sessions of a protection-switching group in step. A background thread, created by
 * Start and joined by Stop, subscribes to both sessions' autonomous messages and device changes.
 * It then repeatedly audits provisioning by copying destinations, domains and bindings from the
 * OLT that is active for each EPON port to the standby OLT. Autonomous messages from one side are
 * turned into matching requests and sent to the other OLT, or to both OLTs for link discovery.
 * While an audit runs, isAuditingState makes the router drop messages, so provisioning the standby
 * side is not echoed back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using PcHostGui.Templates.Dest_Templates;
using PcHostGui.Templates.Domain_Templates;
using PcHostGui.Templates.OLT_Templates;
using Ixnedex.Host.Messages.Tip;
using Utilities;

namespace PcHostGui
{
    public partial class ProtectionSwitchingCdsr
    {
        /// <summary>
        /// Default gap between audits, 10 000 ms (10 s), which the constructor assigns to
        /// PollingRate.
        /// </summary>
        public const int DefaultPollingRateMs = 10000;

        public ProtectionSwitchingGroup Group { get; private set; }

        public bool IsRunning
        {
            // Read under threadLock so it agrees with Start and Stop; it stays true until Stop has
            // joined the thread.
            get { lock (threadLock) return mainThread != null; }
        }
        /// <summary>
        /// Read on every pass of the loop, so a change takes effect once the current sleep ends;
        /// TimeSpan.Zero pauses audits without ending the thread.
        /// </summary>
        public TimeSpan PollingRate { get; set; }

        private Thread mainThread;
        /// <summary>
        /// Set by Stop and checked by the worker loop between sleeps.
        /// </summary>
        private bool stopRequested;
        private readonly object threadLock = new object();

        /// <summary>
        /// True only while AuditState runs; RouteAutonomousMessage checks it to ignore messages
        /// raised while the standby side is being provisioned.
        /// </summary>
        private bool isAuditingState;

        public ProtectionSwitchingCdsr(ProtectionSwitchingGroup group)
        {
            Group = group;
            PollingRate = TimeSpan.FromMilliseconds(DefaultPollingRateMs);
        }

        /// <summary>
        /// Does nothing if a worker already exists. The thread is a background thread, so it does
        /// not keep the process alive.
        /// </summary>
        public void Start()
        {
            lock (threadLock)
            {
                if (mainThread == null)
                {
                    stopRequested = false;
                    mainThread = new Thread(ThreadMain);
                    mainThread.IsBackground = true;
                    mainThread.Name = "Protection Switching CDSR";
                    mainThread.Start();
                }
            }
        }

        /// <summary>
        /// Blocks the caller until the worker finishes its current audit and sleep, which can take
        /// up to a full PollingRate. threadLock is held during the wait, so Start and IsRunning
        /// block too. It must not be called from the worker thread, which would then wait on
        /// itself.
        /// </summary>
        public void Stop()
        {
            lock (threadLock)
            {
                if (mainThread != null)
                {
                    stopRequested = true;
                    mainThread.Join();
                    mainThread = null;
                }
            }
        }

        private void ThreadMain()
        {
            // Subscribing here rather than in Start ties the subscriptions to the thread's
            // lifetime; the finally block removes them however the loop exits.
            AttachHandlers();

            try
            {

                while (!stopRequested)
                {
                    // Note: a polling rate of 0 disables the state auditing throughout the lifetime of
                    // the CDSR.
                    if (PollingRate == TimeSpan.Zero)
                    {
                        // With a zero rate the loop still wakes once a second, so a stop request
                        // is noticed.
                        Thread.Sleep(1000);
                    }
                    else
                    {
                        // The audit runs before the sleep, so the first audit happens right after
                        // Start.
                        AuditState();

                        Thread.Sleep(PollingRate);
                    }
                }

            }
            finally
            {
                DetachHandlers();
            }
        }

        private void AttachHandlers()
        {
            // Each session has its own handler, so the router knows which side a message came
            // from.
            Group.SessionA.Connection.AutonomousMessageSeen += ConnectionAAutonomousMessageSeen;
            Group.SessionB.Connection.AutonomousMessageSeen += ConnectionBAutonomousMessageSeen;

            // Both additions and removals of devices make Group copy the network shell from the
            // session that changed to the other one.
            Group.SessionA.StateManager.DeviceAdded += ConnectionADeviceChanged;
            Group.SessionA.StateManager.DeviceRemoved += ConnectionADeviceChanged;

            Group.SessionB.StateManager.DeviceAdded += ConnectionBDeviceChanged;
            Group.SessionB.StateManager.DeviceRemoved += ConnectionBDeviceChanged;
        }

        private void DetachHandlers()
        {
            Group.SessionA.Connection.AutonomousMessageSeen -= ConnectionAAutonomousMessageSeen;
            Group.SessionB.Connection.AutonomousMessageSeen -= ConnectionBAutonomousMessageSeen;

            Group.SessionA.StateManager.DeviceAdded -= ConnectionADeviceChanged;
            Group.SessionA.StateManager.DeviceRemoved -= ConnectionADeviceChanged;

            Group.SessionB.StateManager.DeviceAdded -= ConnectionBDeviceChanged;
            Group.SessionB.StateManager.DeviceRemoved -= ConnectionBDeviceChanged;
        }

        private void ConnectionADeviceChanged(object sender, DeviceChangedEventArgs e)
        {
            Group.CopyNetworkShell(Group.SessionA, Group.SessionB);
        }

        private void ConnectionBDeviceChanged(object sender, DeviceChangedEventArgs e)
        {
            Group.CopyNetworkShell(Group.SessionB, Group.SessionA);
        }

        private void ConnectionAAutonomousMessageSeen(object sender, Templates.TemplateAutoMessageEventArgs e)
        {
            RouteAutonomousMessage(e.Message, SessionNumber.A);
        }

        private void ConnectionBAutonomousMessageSeen(object sender, Templates.TemplateAutoMessageEventArgs e)
        {
            RouteAutonomousMessage(e.Message, SessionNumber.B);
        }

        private void RouteAutonomousMessage(Ixnedex.Host.MessageFramework.IMessageResponse message, SessionNumber origSession)
        {
            if (isAuditingState)
            {
                // The CDSR is replicating state from one Session to the other.  Therefore, ignore
                // autonomous messages that are the result of provisioning the standby side.
                return;
            }

            // Note: we need to handle these as the specific message types to ensure binary compatibility.
            if (message is LinkDiscoveryMessage)
            {
                // Each cast selects the typed overload below; a message type that is not listed
                // here is ignored.
                RouteAutonomousMessage((LinkDiscoveryMessage)message, origSession);
                return;
            }
            else if (message is Ipv4DynamicBindMessage)
            {
                RouteAutonomousMessage((Ipv4DynamicBindMessage)message, origSession);
                return;
            }
            else if (message is Ipv4DynamicUnbindMessage)
            {
                RouteAutonomousMessage((Ipv4DynamicUnbindMessage)message, origSession);
                return;
            }
            else if (message is Ipv6DynamicBindMessage)
            {
                RouteAutonomousMessage((Ipv6DynamicBindMessage)message, origSession);
                return;
            }
            else if (message is Ipv6DynamicUnbindMessage)
            {
                RouteAutonomousMessage((Ipv6DynamicUnbindMessage)message, origSession);
                return;
            }
            else if (message is PppoeSessionBindForDestinationBasedModesMessage)
            {
                RouteAutonomousMessage((PppoeSessionBindForDestinationBasedModesMessage)message, origSession);
                return;
            }
            else if (message is PppoeSessionUnbindForDestinationBasedModesMessage)
            {
                RouteAutonomousMessage((PppoeSessionUnbindForDestinationBasedModesMessage)message, origSession);
                return;
            }
        }

        private void RouteAutonomousMessage(LinkDiscoveryMessage message, SessionNumber origSession)
        {
            SetStaticLinkRegistrationRequest req = new SetStaticLinkRegistrationRequest();
            // The first OnuInfoTlvTek TLV supplies the ONU's base MAC.
            var baseMac = message.Info.Tlvs.OfType<Ixnedex.Host.Messages.Tip.Structures.OnuInfoTlvTek>().FirstOrDefault();
            if (null == baseMac)
            {
                // this will be null when the ONU is in registration mode
                return;
            }
            req.BaseOnuMac = baseMac.BaseMac;
            req.LinkMac = message.LinkMac;
            req.LlidAssigned = message.Info.InfoFromOlt.Llid;
            req.DownstreamOltEponPort = message.Info.InfoFromOlt.DownstreamEponPort;
            // Optional OLT fields fall back when absent: the upstream port falls back to the
            // downstream port, the pending grants limit to 0, and reporting formats and vendor
            // type to None.
            req.UpstreamOltEponPort = message.Info.InfoFromOlt.HasUpstreamEponPort ? message.Info.InfoFromOlt.UpstreamEponPort : message.Info.InfoFromOlt.DownstreamEponPort;
            req.Oui = message.Info.InfoFromOlt.VendorOui;
            req.PendingGrantsLimit = message.Info.InfoFromOlt.HasPendingGrantsLimit ? message.Info.InfoFromOlt.PendingGrantsLimit : (byte)0;
            req.ProductCode = message.Info.InfoFromOlt.ProductCode;
            req.ProductVersion = message.Info.InfoFromOlt.ProductVersion;
            req.ReportingFormats = message.Info.InfoFromOlt.HasReportingFormats ? message.Info.InfoFromOlt.ReportingFormats : Ixnedex.Host.Messages.Tip.Structures.OnuReportingFormats.None;
            req.Rtt = message.Info.InfoFromOlt.Rtt;
            req.VendorType = message.Info.InfoFromOlt.HasVendorType ? message.Info.InfoFromOlt.VendorType : Ixnedex.Host.Messages.Tip.Structures.OnuVendorTypes.None;
            // The static registration requests no protection options.
            req.ProtectionOpts = Ixnedex.Host.Messages.Tip.Structures.StaticRegistrationProtectionOptions.None;

            var telbezoInfo = message.Info.Tlvs.OfType<Ixnedex.Host.Messages.Tip.Structures.OnuInfoTlvTelbezo>().FirstOrDefault();
            if (telbezoInfo != null)
            {
                // MiroRaVersion is set only when the TELBEZO TLV is present.
                req.MiroRaVersion = telbezoInfo.TelbezoTlvData.TelbezoExtVer;
            }

            // Send the static link registration to both OLTs.  If an ONU is currently hanging out unregistered on the standby OLT, this will register it.
            foreach (var olt in GetAllOlts())
                req.TrySend(olt);

            // If link discovery comes up on the active session, enable the link on the standby session; this will be a NOP if the link is already enabled.
            if (Settings.Current.EnableLinkOnDiscovery)
            {
                EnableLinkRequest eLinkReq = new EnableLinkRequest(message.LinkMac, Ixnedex.Host.Messages.Tip.Structures.LinkEnableOptions.DefaultBehavior);
                // GetOppositeOlt picks the OLT of the session that did not report the discovery.
                eLinkReq.TrySend(GetOppositeOlt(origSession));
            }

            // Set the holdover timer when the discovered link is the ONU's base link.
            if (message.LinkMac.Equals(baseMac.BaseMac))
            {
                // The holdover request goes to the OLT that reported the discovery. The interval
                // in milliseconds is cast to ushort, so only intervals up to 65 535 ms fit; for
                // example, 2 s becomes 2000.
                SetOnuHoldoverRequest holdoverReq = new SetOnuHoldoverRequest(new PortLabel(message.LinkMac, 0), (ushort)Group.HoldoverInterval.TotalMilliseconds, Group.HoldoverFlags);
                holdoverReq.TrySend(GetThisOlt(origSession));
            }
        }

        private void RouteAutonomousMessage(Ipv4DynamicBindMessage message, SessionNumber origSession)
        {
            AddIpv4BindingsRequest req = new AddIpv4BindingsRequest();

            // The binding is replayed with LeaseAge and ValidLifetime both set to 0; only the
            // identifying fields are copied from the bind message.
            req.Bindings.Add(new Ixnedex.Host.Messages.Tip.Structures.IPv4DhcpDynamicDestBinding(message.Param.DestID, new Ixnedex.Host.Messages.Tip.Structures.IPv4DhcpDynamicBinding
            {
                ClientMac = message.Param.ClientMac,
                ForwardingMac = message.Param.ForwardingMac,
                Ip = message.Param.ClientIP,
                LinkMac = message.Param.LinkMac,
                LeaseAge = 0,
                ValidLifetime = 0,
            }));
            // Sent only to the other OLT, which mirrors what the reporting OLT has already
            // learned.
            req.TrySend(GetOppositeOlt(origSession));
        }

        private void RouteAutonomousMessage(Ipv4DynamicUnbindMessage message, SessionNumber origSession)
        {
            // The IPv4 removal is keyed by destination and client IP.
            DeleteIpv4DynamicBindingSRequest req = new DeleteIpv4DynamicBindingSRequest(message.Param.DestID, message.Param.ClientIP);
            req.TrySend(GetOppositeOlt(origSession));
        }

        private void RouteAutonomousMessage(Ipv6DynamicBindMessage message, SessionNumber origSession)
        {
            AddIpv6BindingsRequest req = new AddIpv6BindingsRequest();

            req.Bindings.Add(new Ixnedex.Host.Messages.Tip.Structures.IPv6DestBinding(message.Param.DestID, new Ixnedex.Host.Messages.Tip.Structures.IPv6DynamicBindingEntry
            {
                Addr = message.Param.Addr,
                Duid = message.Param.Duid,
                LinkMac = message.Param.LinkMac,
                PrefixLen = message.Param.PrefixLen,
                SwitchingMac = message.Param.SwitchingMac,
                LeaseAge = 0,
                ValidLifetime = 0,
            }));
            req.TrySend(GetOppositeOlt(origSession));
        }

        private void RouteAutonomousMessage(Ipv6DynamicUnbindMessage message, SessionNumber origSession)
        {
            // The IPv6 removal is keyed by destination, DUID, prefix length and address.
            DeleteIpv6DynamicBindingsRequest req = new DeleteIpv6DynamicBindingsRequest(message.Param.DestID, message.Param.Duid, message.Param.PrefixLen, message.Param.Addr);
            req.TrySend(GetOppositeOlt(origSession));
        }

        private void RouteAutonomousMessage(PppoeSessionBindForDestinationBasedModesMessage message, SessionNumber origSession)
        {
            AddPppoeEntriesRequest req = new AddPppoeEntriesRequest();
            req.DestID = message.DestID;
            // The PPPoE entry from the message is forwarded unchanged.
            req.Entries.Add(message.Entry);
            req.TrySend(GetOppositeOlt(origSession));
        }

        private void RouteAutonomousMessage(PppoeSessionUnbindForDestinationBasedModesMessage message, SessionNumber origSession)
        {
            // The PPPoE removal is keyed by destination, client MAC, server MAC and session ID.
            DeletePppoeEntriesRequest req = new DeletePppoeEntriesRequest(message.DestID, message.Entry.ClientMac, message.Entry.ServerMac, message.Entry.SessionID);
            req.TrySend(GetOppositeOlt(origSession));
        }

        private void AuditState()
        {
            // The flag is set before any copying so the router ignores autonomous messages raised
            // during the audit, and the finally block clears it even if a copy throws.
            isAuditingState = true;
            try
            {
                // GetDests yields lazily, so the active and standby roles of each port are read
                // while the loop runs.
                foreach (ActiveAndStandbyDest adest in GetDests())
                {
                    // The standby destination, and its domain, must exist before bindings can be
                    // copied into it.
                    adest.CreateStandbyDestIfNecessary();

                    adest.CopyProvisioning(d => d.IPv4Bindings);
                    adest.CopyProvisioning(d => d.IPv6Bindings);
                    adest.CopyProvisioning(d => d.PppoeEntries);
                }
            }
            finally
            {
                isAuditingState = false;
            }
        }

        private partial class ActiveAndStandbyDest
        {
            public DestTemplate ActiveDest { get; private set; }
            public OltTemplate StandbyOlt { get; private set; }

            /// <summary>
            /// Looked up by DestID on each access rather than cached, so it sees a destination just
            /// added by CreateStandbyDestIfNecessary; it is null while the destination is absent.
            /// </summary>
            public DestTemplate StandbyDest
            {
                get
                {
                    return StandbyOlt.FindDest(ActiveDest.DestID);
                }
            }

            /// <summary>
            /// Looked up by the active destination's domain ID on each access; it is null while the
            /// standby OLT lacks that domain.
            /// </summary>
            public DomainTemplate StandbyDomain
            {
                get
                {
                    return StandbyOlt.FindDomain(ActiveDest.Domain.DomainID);
                }
            }

            public ActiveAndStandbyDest(DestTemplate activeDest, OltTemplate standbyOlt)
            {
                this.ActiveDest = activeDest;
                this.StandbyOlt = standbyOlt;
            }

            public void CreateStandbyDestIfNecessary()
            {
                if (StandbyDest == null)
                {
                    // The batch update spans the whole creation, including the nested domain
                    // creation with its own batch, while the change lock is held only around the
                    // insert into the collection.
                    StandbyOlt.StartBatchUpdate();
                    try
                    {
                        CreateStandbyDomainIfNecessary();

                        // StandbyDomain is non-null here because the call above created it if it
                        // was missing. The clone is given that domain as its parent before it is
                        // inserted.
                        DestTemplate clone = (DestTemplate)ActiveDest.Clone();
                        clone.Parent = StandbyDomain;

                        StandbyOlt.AcquireChangeLock();
                        try
                        {
                            StandbyDomain.Dests.Add(clone);
                        }
                        finally
                        {
                            StandbyOlt.ReleaseChangeLock();
                        }
                    }
                    finally
                    {
                        StandbyOlt.EndBatchUpdate();
                    }
                }
            }

            private void CreateStandbyDomainIfNecessary()
            {
                if (StandbyDomain == null)
                {
                    StandbyOlt.StartBatchUpdate();
                    try
                    {
                        // The domain is cloned from the active destination's domain and attached
                        // directly to the standby OLT.
                        DomainTemplate clone = (DomainTemplate)ActiveDest.Domain.Clone();
                        clone.Parent = StandbyOlt;

                        StandbyOlt.AcquireChangeLock();
                        try
                        {
                            StandbyOlt.Domains.Add(clone);
                        }
                        finally
                        {
                            StandbyOlt.ReleaseChangeLock();
                        }
                    }
                    finally
                    {
                        StandbyOlt.EndBatchUpdate();
                    }
                }
            }
        }

        private IEnumerable<ActiveAndStandbyDest> GetDests()
        {
            // For each active EPON port, the port's entry tells which session is active; the other
            // session's OLT becomes the standby target.
            foreach (int pon in Group.GetActiveEponPorts())
            {
                OltTemplate active, standby;
                if (Group[pon].IsActiveOnSessionA)
                {
                    active = Group.SessionA.Olt;
                    standby = Group.SessionB.Olt;
                }
                else
                {
                    active = Group.SessionB.Olt;
                    standby = Group.SessionA.Olt;
                }
                foreach (var adest in GetDestsForPon(active, standby, pon))
                    yield return adest;
            }
        }

        private IEnumerable<ActiveAndStandbyDest> GetDestsForPon(OltTemplate active, OltTemplate standby, int eponPort)
        {
            // Every destination on the active OLT is scanned once per port, and only those whose
            // first path resolves to this port are kept.
            foreach (var dest in active.GetAllDests())
            {
                // Replicate all destinations that have at least one link and path; skip the destination otherwise.
                if (dest.Params.Links.Count > 0 && dest.Params.Links[0].Paths.Count > 0 && dest.Params.Links[0].Paths[0].PathID != null)
                {
                    // Only the first link's first path decides a destination's port; for example,
                    // a destination whose first path maps to port 3 is yielded only when eponPort
                    // is 3.
                    var path = dest.Domain.Olt.Paths.GetPath(dest.Params.Links[0].Paths[0].PathID.Value);
                    if (path != null)
                    {
                        // A destination whose path has no EPON port is skipped.
                        ushort? destEponPort = path.Params.GetEponPort();
                        if (destEponPort != null && destEponPort.Value == eponPort)
                            yield return new ActiveAndStandbyDest(dest, standby);
                    }
                }
            }
        }

        private Session GetThisSession(SessionNumber origSession)
        {
            // Any value other than A selects session B.
            return (origSession == SessionNumber.A) ? Group.SessionA : Group.SessionB;
        }

        private Session GetOppositeSession(SessionNumber origSession)
        {
            return (origSession == SessionNumber.A) ? Group.SessionB : Group.SessionA;
        }

        private OltCommunicationLib.OltCommunication GetThisOlt(SessionNumber origSession)
        {
            return GetThisSession(origSession).Connection.Comm;
        }

        private OltCommunicationLib.OltCommunication GetOppositeOlt(SessionNumber origSession)
        {
            return GetOppositeSession(origSession).Connection.Comm;
        }

        private IEnumerable<OltCommunicationLib.OltCommunication> GetAllOlts()
        {
            // Session A's OLT comes first, then session B's.
            return new OltCommunicationLib.OltCommunication[] { Group.SessionA.Connection.Comm, Group.SessionB.Connection.Comm };
        }

        private enum SessionNumber
        {
            A,
            B,
        }
    }
}
