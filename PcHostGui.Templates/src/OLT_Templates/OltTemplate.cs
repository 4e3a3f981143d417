/*
 * Models one OLT as a tree of child templates and guards the network structure it holds. The
 * constructor fills every public readonly settings field whose type carries OltSettingsAttribute
 * by reflection, and the clone constructor deep-copies those fields, the ports and the domain, ONU
 * and link lists, pointing each copy's Parent at the new OLT. A ReaderWriterLock protects the
 * domain, ONU and unassociated-link lists: the raw list properties demand that the caller already
 * holds a lock, while the GetAll and Find methods take a read lock themselves and return copies or
 * single items. A separate counter nests batch updates so that observers get one start event and
 * one end event per outermost batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Utilities;
using PcHostGui.Templates.Dest_Templates;
using PcHostGui.Templates.Domain_Templates;
using PcHostGui.Templates.ONU_Templates;
using PcHostGui.Templates.Link_Templates;
using PcHostGui.Templates.OLT_Templates;
using Ixnedex.Utils.Internal;
using PcHostGui.Templates.Common_Templates;
using Ixnedex.Host.Messages.Tip.Structures;

#pragma warning disable 1591

namespace PcHostGui.Templates.OLT_Templates
{
    public class OltTemplate : PhysicalDeviceTemplate
    {
        /// <summary>
        /// Disconnected and ConnectedSynced share the values of Offline and Discovered, so
        /// comparisons treat each pair as one state.
        /// </summary>
        public enum States
        {
            Offline,
            NotReady,
            Discovering,
            Discovered,
            // Names PcHostGui uses for the same states.
            Disconnected = Offline,
            ConnectedSynced = Discovered
        }

        #region Settings
        /// <summary>
        /// Each readonly field below whose type is marked with OltSettingsAttribute is created by
        /// Initialize and becomes a child of this OLT. A field whose type lacks the attribute stays
        /// null.
        /// </summary>
        public readonly OltFunctionsTemplate Functions;
        public readonly OltIxnedexHardwareTemplate IxnedexHardware;
        public readonly OltEnabledTemplate Enabled;
        public readonly OltInfoTemplate Info;
        public readonly AlarmsTemplate Alarms;
        public readonly OltLoadInfoTemplate LoadInfo;
        public readonly OltLinksProvTemplate LinksProv;
        public readonly OltAlarmSoakTimesTemplate AlarmSoakTimes;
        public readonly OltMulticastSlasTemplate MulticastSlas;
        public readonly OltNetworkParamsTemplate NetworkParams;
        public readonly OltAutoMessageGenerationTemplate AutoMessageGeneration;
        public readonly OltDbaPriorityRangeTemplate DbaPriRange;
        public readonly OltIPv4ParamsTemplate IPv4Params;
        public readonly OltIPv4BindingsTemplate IPv4Bindings;
        public readonly OltIPv4BindLogTemplate IPv4BindLog;
        public readonly OltIPv6ParamsTemplate IPv6Params;
        public readonly OltIPv6FloatingBindingTemplate IPv6FloatingBinding;
        public readonly OltIPv6BindingsTemplate IPv6Bindings;
        public readonly OltIPv6BindLogTemplate IPv6BindLog;
        public readonly OltL3ConfigTemplate LegacyL3Config;
        public readonly OltL3EntriesTemplate LegacyL3Entries;
        public readonly OltL2EntriesTemplate L2Entries;
        public readonly OltBridgingParamsTemplate BridgingParams;
        public readonly OltPriCopyMappingTemplate PriCopyMapping;
        public readonly OltQueueStatsTemplate QueueStats;
        public readonly OltBridgingModeTemplate BridgingMode;
        public readonly OltPathsTemplate Paths;
        public readonly OltFilteringTemplate Filtering;
        public readonly OltHostFrameCopyTemplate HostFrameCopy;
        public readonly OltIgmpGlobalTemplate IgmpGlobal;
        public readonly OltIgmpFrameCopyViewTemplate IgmpFrameCopyView;
        public readonly StatsTemplate.OltIgmp IgmpStats;
        public readonly OltIgmpIpmcBandwidthTemplate IgmpIpmcBandwidth;
        public readonly OltNvsEnabledTemplate NvsEnabled;
        public readonly OltLegacyPppoeParamsTemplate LegacyPppoeParams;
        public readonly OamExtensionSetsTemplate OamExtensionSets;
        public readonly OltFieldsTemplate Fields;
        public readonly OltWdmTemplate Wdm;
        public readonly OltPppoeParamsTemplate PppoeParams;
        public readonly OltDiagnosticTestTemplate DiagnosticTest;
        public readonly OltLueUserStatsTemplate LueUserStats;
        public readonly OltOnuLaserTemplate OnuLaserControl;
        public readonly OltSwitchingParamsTemplate SwitchingParams;
        public readonly OltVlanStuffingTemplate VlanStuffing;
        public readonly OltGreenPonTemplate GreenPon;
        #endregion

        #region Synchronization/Locking

        /// <summary>
        /// Filled only once, by UpdatePortTemplates, and copied by the clone constructor. Reads
        /// through Ports are not guarded by syncLock.
        /// </summary>
        private List<OltPortTemplate> ports = new List<OltPortTemplate>();

        /// <summary>
        /// Guards domains, onus and unassociatedLinks. Both acquire methods wait with no timeout,
        /// so a caller that never releases blocks every writer for good.
        /// </summary>
        private ReaderWriterLock syncLock = new ReaderWriterLock();

        /// <summary>
        /// Must be paired with ReleaseReadLock on the same thread. The Get and Find methods below
        /// use try/finally to keep this pairing.
        /// </summary>
        public void AcquireReadLock()
        {
            syncLock.AcquireReaderLock(Timeout.Infinite);
        }

        /// <summary>
        /// Needed before changing the network lists. A thread holding this lock can still call the
        /// Find and GetAll methods, because a ReaderWriterLock lets the writer take a reader lock
        /// as a nested writer acquisition.
        /// </summary>
        public void AcquireChangeLock()
        {
            syncLock.AcquireWriterLock(Timeout.Infinite);
        }

        public void ReleaseReadLock()
        {
            syncLock.ReleaseReaderLock();
        }

        public void ReleaseChangeLock()
        {
            syncLock.ReleaseWriterLock();
        }

        /// <summary>
        /// The raw list properties accept either lock kind, so a reader and a writer pass the same
        /// check.
        /// </summary>
        public bool HasLock
        {
            get { return HasReadLock || HasChangeLock; }
        }

        public bool HasReadLock
        {
            get { return syncLock.IsReaderLockHeld; }
        }

        public bool HasChangeLock
        {
            get { return syncLock.IsWriterLockHeld; }
        }

        #endregion

        #region Device/Port Templates
        public override OltTemplate Olt
        {
            get { return this; }
        }

        /// <summary>
        /// Returns null until Info has been loaded, meaning Info exists and is not Dirty, so
        /// callers must handle a missing MAC.
        /// </summary>
        public override MacAddress Mac
        {
            get { return Info == null || Info.Dirty ? null : Info.Mac; }
        }

        public override TaggedLabel Label
        {
            // A new label is built on each call, and it carries a null Mac while Info is dirty.
            get { return new TaggedLabel()
            {
                Type = TaggedLabelType.Olt,
                Mac = this.Mac
            }; }
        }

        public override bool SupportsSaveLoadProvisioning
        {
            get { return true; }
        }

        private object batchChangeLock = new object();

        /// <summary>
        /// Nesting depth of StartBatchUpdate/EndBatchUpdate calls, read and written only under
        /// batchChangeLock.
        /// </summary>
        private int batchChangeRequests;

        public bool BatchChangesRequested
        {
            get { lock (batchChangeLock) return batchChangeRequests > 0; }
        }

        private HashSet<ushort> standbyModeEponPorts = new HashSet<ushort>();

        /// <summary>
        /// Membership test only. The set is not locked, so concurrent calls to SetStandbyEponPorts
        /// are not coordinated with it.
        /// </summary>
        public bool IsStandbyEponPort(ushort eponPort)
        {
            return standbyModeEponPorts.Contains(eponPort);
        }

        /// <summary>
        /// Replaces the whole set rather than adding to it. Calling with no arguments clears
        /// standby mode on every port.
        /// </summary>
        public void SetStandbyEponPorts(params ushort[] eponPorts)
        {
            standbyModeEponPorts.Clear();
            eponPorts.ForEach(e => standbyModeEponPorts.Add(e));
        }

        public void SetStandbyOnAllEponPorts()
        {
            // Marks ports 0 through NumEponPorts-1. For example, NumEponPorts = 4 gives {0, 1, 2,
            // 3}. Reads Info directly, so Info must already be loaded.
            SetStandbyEponPorts(Enumerable.Range(0, Info.NumEponPorts).Select(i => (ushort)i).ToArray());
        }

        public event EventHandler PortsUpdated;
        #endregion


        /// <summary>
        /// The connection is held by reference and handed out by GetComm. Clones share the same
        /// connection object.
        /// </summary>
        public void SetComm(OltConnection pComm)
        {
            comm = pComm;
        }

        #region State
        /// <summary>
        /// A new OLT starts as Discovering, so GetIsConnected reports true before any state change.
        /// </summary>
        States state = States.Discovering;

        [Utilities.ExtensibleObject.ExtensibleField(Utilities.ExtensibleObject.ExtensibleFieldBehaviors.EnumString)]
        public States State
        {
            get { return state; }
            set { state = value; }
        }
        #endregion


        private OltConnection comm = null;

        #region Network structure managment
        List<DomainTemplate> domains = new List<DomainTemplate>();

        List<OnuTemplate> onus = new List<OnuTemplate>();

        List<LinkTemplate> unassociatedLinks = new List<LinkTemplate>();

        /// <summary>
        /// Returns the live list rather than a copy. Callers must keep their lock for as long as
        /// they read or change it, because the check only runs at access time.
        /// </summary>
        public List<DomainTemplate> Domains
        {
            get
            {
                if (!HasLock) throw new ApplicationException("Cannot access network structure without grabbing OLT mutex!");
                return domains;
            }
        }

        public List<OnuTemplate> Onus
        {
            get
            {
                if (!HasLock) throw new ApplicationException("Cannot access network structure without grabbing OLT mutex!");
                return onus;
            }
        }

        public List<LinkTemplate> UnassociatedLinks
        {
            get
            {
                if (!HasLock) throw new ApplicationException("Cannot access network structure without grabbing OLT mutex!");
                return unassociatedLinks;
            }
        }

        /// <summary>
        /// Revert runs only if it has never run on the OAM extension sets; later calls reuse the
        /// values already held. The result ORs the Type flags of every enabled set. With no enabled
        /// set it is None.
        /// </summary>
        public VendorOamTypes GetVendorOamSupported()
        {
            if (!OamExtensionSets.HasRevertedAtLeastOnce)
                OamExtensionSets.Revert();
            VendorOamTypes result = VendorOamTypes.None;

            foreach (var set in OamExtensionSets.Sets.Where(s => s.Enabled))
                result |= set.Type;

            return result;
        }

        /// <summary>
        /// Same one-time Revert pattern. The result is true when the DhcpSnooping bit is set in the
        /// IPv4 mode bits, whatever the other bits hold.
        /// </summary>
        public bool GetIsDhcpV4SnoopingEnabled()
        {
            if (!IPv4Params.HasRevertedAtLeastOnce)
                IPv4Params.Revert();

            return (IPv4Params.Mode & OltIPv4DhcpModeBits.DhcpSnooping) != 0;
        }

        /// <summary>
        /// Loads PppoeParams once if needed, then tests the PppoeSnooping bit of its mode bits.
        /// </summary>
        public bool GetIsPppoeSnoopingEnabled()
        {
            if (!PppoeParams.HasRevertedAtLeastOnce)
                PppoeParams.Revert();

            return (PppoeParams.ModeBits & OltPppoeParamsTemplate.PppoeModes.PppoeSnooping) != 0;
        }

        /// <summary>
        /// Copies the list under a read lock, so callers can enumerate the result without holding
        /// the lock. The domain objects themselves are shared, not copied.
        /// </summary>
        public List<DomainTemplate> GetAllDomains()
        {
            AcquireReadLock();
            try
            {
                return new List<DomainTemplate>(domains);
            }
            finally
            {
                ReleaseReadLock();
            }
        }

        /// <summary>
        /// Flattens the dests of every domain in domain order, all under one read lock.
        /// </summary>
        public List<DestTemplate> GetAllDests()
        {
            AcquireReadLock();
            try
            {
                List<DestTemplate> dests = new List<DestTemplate>();
                foreach (DomainTemplate domain in domains)
                {
                    dests.AddRange(domain.Dests);
                }
                return dests;
            }
            finally
            {
                ReleaseReadLock();
            }
        }

        public List<OnuTemplate> GetAllOnus()
        {
            AcquireReadLock();
            try
            {
                return new List<OnuTemplate>(onus);
            }
            finally
            {
                ReleaseReadLock();
            }
        }

        public List<LinkTemplate> GetUnassociatedLinks()
        {
            AcquireReadLock();
            try
            {
                return new List<LinkTemplate>(unassociatedLinks);
            }
            finally
            {
                ReleaseReadLock();
            }
        }

        /// <summary>
        /// Unassociated links come first, then each ONU's links in ONU order. The two parts are
        /// read under separate lock acquisitions, so they can reflect different moments.
        /// </summary>
        public List<LinkTemplate> GetAllLinks()
        {
            List<LinkTemplate> links = new List<LinkTemplate>();
            links.AddRange(GetUnassociatedLinks());
            AcquireReadLock();
            try
            {
                foreach (OnuTemplate onu in Onus)
                {
                    links.AddRange(onu.GetAllLinks());
                }
            }
            finally
            {
                ReleaseReadLock();
            }
            return links;
        }

        /// <summary>
        /// The order is this OLT, then domains, dests, ONUs and links. Each group is fetched by its
        /// own locked call rather than as one snapshot.
        /// </summary>
        public List<FirstClassDeviceTemplate> GetAllFirstClassDeviceTemplates()
        {
            List<FirstClassDeviceTemplate> devices = new List<FirstClassDeviceTemplate>();
            devices.Add(this);
            devices.AddRange(GetAllDomains().ConvertAll<FirstClassDeviceTemplate>(
                delegate(DomainTemplate device)
                {
                    return device;
                }));
            devices.AddRange(GetAllDests().ConvertAll<FirstClassDeviceTemplate>(
                            delegate(DestTemplate device)
                            {
                                return device;
                            }));
            devices.AddRange(GetAllOnus().ConvertAll<FirstClassDeviceTemplate>(
                            delegate(OnuTemplate device)
                            {
                                return device;
                            }));
            devices.AddRange(GetAllLinks().ConvertAll<FirstClassDeviceTemplate>(
                            delegate(LinkTemplate device)
                            {
                                return device;
                            }));
            return devices;
        }
        #endregion

        #region Port Templates

        public List<OltPortTemplate> Ports { get { return ports; } }
        /// <summary>
        /// Each call filters the ports again and returns a new list; NniPorts does the same for WAN
        /// ports.
        /// </summary>
        public List<OltPortTemplate> EponPorts { get { return ports.FindAll(p => p.PortType == PortType.EPON); } }
        public List<OltPortTemplate> NniPorts { get { return ports.FindAll(p => p.PortType == PortType.WAN); } }

        #endregion


        OltDomainManager domainManager;

        #region Network structure management
        public OltDomainManager DomainManager
        {
            get { return domainManager; }
        }
        #endregion


        #region Contexts
        TemplateContext context;

        /// <summary>
        /// Created on first access and reused afterwards. It reads Info live on every query, so it
        /// never goes stale.
        /// </summary>
        public Templates.ITemplateContext Context
        {
            get
            {
                if (context == null)
                    context = new TemplateContext(this);
                return context;
            }
        }

        class TemplateContext : ITemplateContext
        {
            OltTemplate olt;

            public TemplateContext(OltTemplate olt)
            {
                this.olt = olt;
            }

            /// <summary>
            /// While Info is dirty the count is 1, so the value is never zero before the real count
            /// is known. Once loaded it is the reported count, for example 8.
            /// </summary>
            public int NumEponPorts
            {
                get
                {
                    return olt.Info.Dirty ? 1 : olt.Info.NumEponPorts;
                }
            }

            public int NumNniPorts
            {
                get
                {
                    return olt.Info.Dirty ? 1 : olt.Info.NumNniPorts;
                }
            }
        }
        #endregion

        /// <summary>
        /// The domain manager is created before Initialize, so it exists before any settings child
        /// does.
        /// </summary>
        public OltTemplate()
            : base("OLT", null)
        {
            domainManager = new OltDomainManager(this);
            Initialize();
        }

        /// <summary>
        /// Deep copy used by Clone. Domains, ONUs, unassociated links, ports and settings are
        /// cloned and reparented to the copy. The connection and state are copied by value or
        /// reference, and the batch counter starts at zero.
        /// </summary>
        OltTemplate(OltTemplate other)
            : base(other.Name, other.Parent)
        {
            this.state = other.state;
            this.comm = other.comm;
            domains = other.domains.ConvertAll<DomainTemplate>(
                delegate(DomainTemplate t)
                {
                    DomainTemplate domain = (DomainTemplate)t.Clone();
                    // Reparenting keeps each cloned child attached to the copy rather than to the
                    // original OLT.
                    domain.Parent = this;
                    return domain;
                });
            onus = other.onus.ConvertAll<OnuTemplate>(
                delegate(OnuTemplate t)
                {
                    OnuTemplate onu = (OnuTemplate)t.Clone();
                    onu.Parent = this;
                    return onu;
                }
            );
            unassociatedLinks = other.unassociatedLinks.ConvertAll<LinkTemplate>(
                delegate(LinkTemplate t)
                {
                    LinkTemplate link = (LinkTemplate)t.Clone();
                    link.Parent = this;
                    return link;
                }
            );

            ports = other.ports.ConvertAll<OltPortTemplate>(
                delegate(OltPortTemplate t)
                {
                    OltPortTemplate port = (OltPortTemplate)t.Clone();
                    port.Parent = this;
                    // Only ports and settings are added to Children. Cloned domains, ONUs and
                    // links are parented but not listed as children, matching how Initialize and
                    // UpdatePortTemplates build the tree.
                    Children.Add(port);
                    return port;
                });
            // A fresh manager is bound to the copy instead of sharing the original's manager.
            domainManager = new OltDomainManager(this);
            // A new set is created so that later standby changes on either OLT do not affect the
            // other.
            standbyModeEponPorts = new HashSet<ushort>(other.standbyModeEponPorts);

            foreach (System.Reflection.FieldInfo field in GetType().GetFields(
                System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
            {
                // Same field filter as Initialize, so only settings fields are cloned.
                // FieldInfo.SetValue can write readonly fields after construction.
                if (!field.IsInitOnly) continue;
                object[] attrs = field.FieldType.GetCustomAttributes(typeof(OltSettingsAttribute), true);
                if (attrs.Length > 0)
                {
                    // Assumes the original has a non-null value in every attributed field, which
                    // holds for OLTs built by the public constructor.
                    DeviceTemplate device = (DeviceTemplate)((DeviceTemplate)field.GetValue(other)).Clone();
                    device.Parent = this;
                    field.SetValue(this, device);
                    Children.Add(device);
                }
            }
        }

        /// <summary>
        /// GetType() returns the runtime type, so a subclass's public readonly fields with
        /// attributed types are initialised too. Each type must have a public parameterless
        /// constructor for Activator.CreateInstance.
        /// </summary>
        private void Initialize()
        {
            // initialize setting fields
            // and add to Children
            foreach (System.Reflection.FieldInfo field in GetType().GetFields(
                System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
            {
                if (!field.IsInitOnly) continue;
                object[] attrs = field.FieldType.GetCustomAttributes(typeof(OltSettingsAttribute), true);
                if (attrs.Length > 0)
                {
                    // The attribute lookup passes inherit = true, so a settings type can get its
                    // display name from an attribute declared on a base class.
                    OltSettingsAttribute oltSettings = (OltSettingsAttribute)attrs[0];
                    DeviceTemplate device = (DeviceTemplate)Activator.CreateInstance(field.FieldType);
                    device.Parent = this;
                    device.Name = oltSettings.Name;
                    field.SetValue(this, device);
                    Children.Add(device);
                }
            }
        }

        /// <summary>
        /// Returns the first ONU whose Mac equals pMac, or null if none does. The lock is reentrant
        /// for readers, so reading Onus inside passes its lock check.
        /// </summary>
        public OnuTemplate FindOnu(MacAddress pMac)
        {
            AcquireReadLock();
            try
            {
                foreach (OnuTemplate onu in Onus)
                {
                    if (onu.Mac == pMac)
                        return onu;
                }
                return null;
            }
            finally
            {
                ReleaseReadLock();
            }
        }

        /// <summary>
        /// Needs both the MAC and the EPON port from the ONU's info to match. This tells apart
        /// entries with the same MAC on different PON ports.
        /// </summary>
        public OnuTemplate FindOnu(MacAddress mac, int ponIndex)
        {
            AcquireReadLock();
            try
            {
                return Onus.Find(o => o.Mac == mac && o.Info.Info.EponPort == ponIndex);
            }
            finally
            {
                ReleaseReadLock();
            }
        }

        /// <summary>
        /// ONU-owned links are searched before unassociated ones, and the first match wins.
        /// </summary>
        public LinkTemplate FindLink(MacAddress pMac)
        {
            AcquireReadLock();
            try
            {
                LinkTemplate foundLink;

                foreach (OnuTemplate onu in Onus)
                {
                    foundLink = onu.FindLink(pMac);
                    if (foundLink != null) return foundLink;
                }

                foreach (LinkTemplate link in UnassociatedLinks)
                {
                    if (link.Mac == pMac) return link;
                }

                return null;
            }
            finally
            {
                ReleaseReadLock();
            }
        }

        /// <summary>
        /// Returns the first domain with that ID, or null if none matches.
        /// </summary>
        public DomainTemplate FindDomain(ushort domainID)
        {
            AcquireReadLock();
            try
            {
                return domains.Find(d => d.DomainID == domainID);
            }
            finally
            {
                ReleaseReadLock();
            }
        }

        /// <summary>
        /// Asks each domain in order and stops at the first domain that knows the ID.
        /// </summary>
        public DestTemplate FindDest(ushort destID)
        {
            AcquireReadLock();
            try
            {
                DestTemplate foundDest;

                foreach (DomainTemplate domain in domains)
                {
                    foundDest = domain.FindDest(destID);
                    if (foundDest != null) return foundDest;
                }
                return null;
            }
            finally
            {
                ReleaseReadLock();
            }
        }

        #region Utility methods
        /// <summary>
        /// The product code is printed as four upper-case hex digits after the fixed prefix. For
        /// example, code 0x1A2B gives "TK1A2B". The MAC is upper-cased as well.
        /// </summary>
        public override string GetLabelString()
        {
            if (Info.Dirty)
                return "OLT: MAC Unknown";
            return string.Format("OLT [{0}]: MAC={1}", "TK" + Info.ProductCode.ToString("X4"), Info.Mac.ToString().ToUpper());
        }

        /// <summary>
        /// Yields "OLT_Unknown" while Info is dirty, so every unloaded OLT gets the same ID string.
        /// </summary>
        public override string GetIDString()
        {
            return string.Format("OLT_{0}", Info.Dirty ? "Unknown" : Mac.ToString());
        }

        public override ushort GetProductID()
        {
            return Info.ProductCode;
        }

        /// <summary>
        /// Returns true only for labels of the OLT itself, its ports, apps and paths. Every other
        /// label type returns false.
        /// </summary>
        public override bool IsParentOfLabel(TaggedLabel label)
        {
            switch (label.Type)
            {
                case TaggedLabelType.OltPort:
                case TaggedLabelType.Olt:
                case TaggedLabelType.OltApp:
                case TaggedLabelType.OltPath:
                    return true;
                default:
                    return false;
            }
        }

        public override OltConnection GetComm()
        {
            return comm;
        }

        /// <summary>
        /// Every state except Offline, including NotReady and Discovering, counts as connected.
        /// </summary>
        public override bool GetIsConnected()
        {
            return State != States.Offline;
        }

        public void UpdatePortTemplates()
        {
            // Casts the int counts from Info to ushort, so Info must be loaded first.
            UpdatePortTemplates((ushort)Info.NumEponPorts, (ushort)Info.NumNniPorts);
        }

        /// <summary>
        /// Builds ports only while the list is empty: EPON ports numbered from 0, then WAN ports
        /// numbered from 0. For example, counts 2 and 1 give EPON 0, EPON 1 and WAN 0. Later calls
        /// do not resize the list but still raise PortsUpdated.
        /// </summary>
        public void UpdatePortTemplates(ushort numEponPorts, ushort numUserPorts)
        {
            if (ports.Count == 0)
            {
                for (ushort p = 0; p < numEponPorts; p++)
                {
                    OltPortTemplate port = new OltPortTemplate(this, PortType.EPON, p);
                    ports.Add(port);
                    Children.Add(port);
                }
                for (ushort p = 0; p < numUserPorts; p++)
                {
                    OltPortTemplate port = new OltPortTemplate(this, PortType.WAN, p);
                    ports.Add(port);
                    Children.Add(port);
                }
            }
            OnPortsUpdated();
        }

        /// <summary>
        /// Reentrant batching: only the call that moves the count from 0 to 1 raises
        /// BatchChangesStarted. The event fires outside the lock, so handlers can call back into
        /// this object.
        /// </summary>
        public void StartBatchUpdate()
        {
            bool firstRequest;
            lock (batchChangeLock)
            {
                firstRequest = batchChangeRequests == 0;
                batchChangeRequests++;
            }
            if (firstRequest)
                OnBatchChangesStarted(EventArgs.Empty);
        }

        /// <summary>
        /// Only the call that brings the count back to 0 raises BatchChangesEnded. For example,
        /// Start, Start, End, End raises one start event and one end event.
        /// </summary>
        public void EndBatchUpdate()
        {
            bool lastRequest;
            lock (batchChangeLock)
            {
                batchChangeRequests--;
                lastRequest = batchChangeRequests == 0;
            }
            if (lastRequest)
                OnBatchChangesEnded(EventArgs.Empty);
        }

        /// <summary>
        /// A full deep copy built by the private copy constructor. Event subscriptions are not
        /// carried over.
        /// </summary>
        public override object Clone()
        {
            return new OltTemplate(this);
        }
        #endregion

        /// <summary>
        /// On TenGig products only EPON port 0 runs at 10G and every other port runs at 1G. Other
        /// products always report 1G upstream.
        /// </summary>
        public EponSpeeds GetEponPortUpstreamSpeed(ushort eponIdx)
        {
            if (ProductIDs.Is(GetProductID(), OltProductIDs.TenGig))
                return eponIdx == 0 ? EponSpeeds.TenG : EponSpeeds.OneG;
            else
                return EponSpeeds.OneG;
        }

        /// <summary>
        /// Same TenGig rule as upstream. Non-TenGig OLTs whose Info reports IsTwoGigPlus get 2G
        /// downstream, and the rest get 1G.
        /// </summary>
        public EponSpeeds GetEponPortDownstreamSpeed(ushort eponIdx)
        {
            if (ProductIDs.Is(GetProductID(), OltProductIDs.TenGig))
                return eponIdx == 0 ? EponSpeeds.TenG : EponSpeeds.OneG;
            else if (Info.IsTwoGigPlus)
                return EponSpeeds.TwoG;
            else
                return EponSpeeds.OneG;
        }


        /// <summary>
        /// Handlers run synchronously on the thread that made the outermost StartBatchUpdate call.
        /// </summary>
        protected virtual void OnBatchChangesStarted(EventArgs e)
        {
            if (BatchChangesStarted != null) BatchChangesStarted(this, e);
        }
        protected virtual void OnBatchChangesEnded(EventArgs e)
        {
            if (BatchChangesEnded != null) BatchChangesEnded(this, e);
        }
        /// <summary>
        /// Raised on every UpdatePortTemplates call, even when the port list already existed and
        /// did not change.
        /// </summary>
        void OnPortsUpdated()
        {
            if (PortsUpdated != null) PortsUpdated(this, EventArgs.Empty);
        }


        public event EventHandler BatchChangesStarted;
        public event EventHandler BatchChangesEnded;
    }
}
