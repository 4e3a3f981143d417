using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using PcHostGui.Templates;
using PcHostGui.Templates.Common_Templates;
using PcHostGui.Templates.Dest_Templates;
using PcHostGui.Templates.Domain_Templates;
using PcHostGui.Templates.Link_Templates;
using PcHostGui.Templates.OLT_Templates;
using PcHostGui.Templates.ONU_Templates;
using Utilities;
using TaggedLabel = PcHostGui.Templates.TaggedLabel;

namespace PcHostGui
{
    /// <summary>
    /// Discovery state machine of one OLT. It reads the OLT, its ports, domains, destinations and
    /// registered links into the templates, follows the OLT's autonomous messages (link discovery,
    /// alarms, binds, GPIO changes, copied frames, OLT ready) and writes them to the event and
    /// alarm logs. Work that talks to the OLT runs on one worker thread, never on the thread that
    /// delivers autonomous messages (that thread also delivers the responses the work waits for).
    /// Device and alarm events are raised on the worker thread.
    /// </summary>
    public class StateManager
    {
        /// <summary>
        /// Link alarms that mean the link has stopped talking to the OLT.
        /// </summary>
        private static readonly Alarm[] LinkLostAlarms = { Alarm.ReportTimeout, Alarm.OamKeepaliveTimeout };

        private const int RetryDelayMs = 2000;

        private readonly object workerLock = new object();
        private BlockingCollection<Action> work;
        private CancellationTokenSource stop;
        private Thread worker;
        private Timer auditTimer;

        private readonly object registrationLock = new object();
        private DateTime lastLinkRegistration = DateTime.MinValue;
        private DateTime discoveryStarted = DateTime.Now;

        public OltTemplate Olt { get; private set; }

        public EventLogs Logs { get; private set; }

        public event EventHandler<DeviceChangedEventArgs> DeviceAdded;
        public event EventHandler<DeviceChangedEventArgs> DeviceRemoved;
        public event EventHandler<DeviceChangedEventArgs> DeviceStateChanged;
        public event EventHandler<DeviceAlarmEventArgs> DeviceAlarmSet;
        public event EventHandler<DeviceAlarmEventArgs> DeviceAlarmCleared;
        public event EventHandler<DeviceStatisticAlarmEventArgs> DeviceStatisticAlarmSet;
        public event EventHandler<DeviceStatisticAlarmEventArgs> DeviceStatisticAlarmCleared;

        /// <summary>
        /// Takes over the OLT template (whose connection is set and connected) and starts
        /// discovering it.
        /// </summary>
        public StateManager(OltTemplate olt)
        {
            if (olt == null)
                throw new ArgumentNullException("olt");

            Olt = olt;
            Logs = new EventLogs();

            Olt.DomainManager.DomainCreated += DomainManager_DomainCreated;
            Olt.DomainManager.DomainDeleted += DomainManager_DomainDeleted;
            Olt.DomainManager.DestCreated += DomainManager_DestCreated;
            Olt.DomainManager.DestDeleted += DomainManager_DestDeleted;
            Olt.GetComm().AutonomousMessageSeen += Comm_AutonomousMessageSeen;

            RediscoverOlt();
        }

        #region Worker

        private void Start()
        {
            lock (workerLock)
            {
                if (worker != null)
                    return;
                work = new BlockingCollection<Action>();
                stop = new CancellationTokenSource();
                var queue = work;
                var token = stop.Token;
                worker = new Thread(() => WorkLoop(queue, token));
                worker.IsBackground = true;
                worker.Name = "StateManager " + Olt.GetComm().ConnectionInfo.GetNameOrDescription();
                worker.Start();
                auditTimer = new Timer(AuditTimerTick, null, Settings.Current.AuditAlarmsPeriod, Settings.Current.AuditAlarmsPeriod);
            }
        }

        /// <summary>
        /// Stops following the OLT: queued work is dropped and the worker ends after the step it
        /// is running. Autonomous messages are ignored until RediscoverOlt.
        /// </summary>
        public void Stop()
        {
            Thread oldWorker;
            lock (workerLock)
            {
                if (worker == null)
                    return;
                stop.Cancel();
                work.CompleteAdding();
                auditTimer.Dispose();
                auditTimer = null;
                oldWorker = worker;
                worker = null;
            }
            if (oldWorker != Thread.CurrentThread)
                oldWorker.Join(5000);
        }

        private bool Stopped
        {
            get
            {
                lock (workerLock)
                    return worker == null || stop.IsCancellationRequested;
            }
        }

        private void Enqueue(Action action)
        {
            lock (workerLock)
            {
                if (worker != null && !work.IsAddingCompleted)
                    work.Add(action);
            }
        }

        private static void WorkLoop(BlockingCollection<Action> queue, CancellationToken token)
        {
            try
            {
                foreach (Action action in queue.GetConsumingEnumerable(token))
                {
                    try
                    {
                        action();
                    }
                    catch (OperationCanceledException)
                    {
                        return;
                    }
                    catch (Exception ex)
                    {
                        GuiDebug.WriteLine("State manager: {0}", ex.Message);
                    }
                }
            }
            catch (OperationCanceledException)
            {
            }
        }

        /// <summary>
        /// Waits the given time unless the manager is stopped first; true when it was stopped.
        /// </summary>
        private bool WaitOrStopped(int milliseconds)
        {
            CancellationToken token;
            lock (workerLock)
            {
                if (worker == null)
                    return true;
                token = stop.Token;
            }
            return token.WaitHandle.WaitOne(milliseconds);
        }

        #endregion

        #region Discovery

        /// <summary>
        /// Forgets the network below the OLT and reads it again from the OLT.
        /// </summary>
        public void RediscoverOlt()
        {
            Start();
            Enqueue(() =>
            {
                RemoveAllDevices(true);
                DiscoverOlt();
            });
        }

        private void DiscoverOlt()
        {
            lock (registrationLock)
                discoveryStarted = DateTime.Now;
            SetOltState(OltTemplate.States.Discovering);

            // The OLT may still be booting (after a reset, or not yet reachable): keep asking.
            while (!Olt.Info.Revert())
            {
                SetOltState(OltTemplate.States.NotReady);
                if (WaitOrStopped(RetryDelayMs))
                    return;
            }
            SetOltState(OltTemplate.States.Discovering);
            Olt.UpdatePortTemplates();

            BringUpOlt();

            Olt.DomainManager.RefreshAll();

            var request = new GetListOfDiscoveredLinksRequest();
            var result = request.TrySend(Olt.GetComm().Comm);
            if (result.IsSuccess)
            {
                foreach (MacAddress linkMac in result.Response.LinkMacs.ToList())
                {
                    if (Stopped)
                        return;
                    LinkInfoStructure info = new LinkInfoStructure();
                    if (info.Revert(Olt.GetComm(), linkMac))
                        AddRegisteredLink(linkMac, info);
                }
            }

            SetOltState(OltTemplate.States.Discovered);
        }

        /// <summary>
        /// The OLT bring-up steps chosen in the settings.
        /// </summary>
        private void BringUpOlt()
        {
            Settings settings = Settings.Current;

            if (settings.SetDiscPeriodOnOltBringup)
            {
                foreach (OltPortTemplate port in Olt.EponPorts)
                    Olt.Functions.SetDiscoveryPeriod(port.PortNum, (ushort)settings.SetDiscPeriodOnOltBringupTo);
            }
            if (settings.EnableVlanStuffingOnOltBringup)
                Olt.Functions.SetVlanStuffing(true);
            if (settings.AutoOamExtensionSets != Settings.AutoExtensionSetBehavior.None)
            {
                switch (settings.AutoOamExtensionSets)
                {
                    case Settings.AutoExtensionSetBehavior.EnableTek:
                        Olt.OamExtensionSets.SetEnabled(VendorOamTypes.Ixnedex);
                        break;
                    case Settings.AutoExtensionSetBehavior.EnableTekTelbezo:
                        Olt.OamExtensionSets.SetEnabled(VendorOamTypes.Ixnedex, VendorOamTypes.Telbezo);
                        break;
                    default:
                        Olt.OamExtensionSets.SetAllEnabled();
                        break;
                }
                Olt.OamExtensionSets.Apply();
            }
            if (settings.EnableOltAfterBoot)
            {
                Olt.Enabled.Enabled = true;
                Olt.Enabled.Apply();
            }
        }

        /// <summary>
        /// Puts a registered link (and its ONU, found by the ONU base MAC the link reports) into
        /// the tree, or marks a known one discovered again.
        /// </summary>
        private void AddRegisteredLink(MacAddress linkMac, LinkInfoStructure info)
        {
            MacAddress onuMac = info.BaseMac ?? linkMac;
            OnuTemplate onu;
            LinkTemplate link;
            LinkTemplate replacedPreprov = null;
            bool newOnu = false, newLink = false;

            Olt.AcquireChangeLock();
            try
            {
                onu = Olt.Onus.Find(o => onuMac.Equals(o.Mac));
                if (onu == null)
                {
                    onu = new OnuTemplate(Olt);
                    onu.SetMac(onuMac);
                    onu.Info.ApplyInfo(info);
                    onu.UpdatePortTemplates();
                    Olt.Onus.Add(onu);
                    newOnu = true;
                }

                link = onu.Links.Find(l => linkMac.Equals(l.Mac));
                if (link == null)
                {
                    link = new LinkTemplate(onu);
                    link.SetMac(linkMac);
                    onu.Links.Add(link);
                    newLink = true;

                    replacedPreprov = Olt.UnassociatedLinks.Find(l => linkMac.Equals(l.Mac));
                    if (replacedPreprov != null)
                        Olt.UnassociatedLinks.RemoveAll(l => ReferenceEquals(l, replacedPreprov));
                }
                link.Info.ApplyInfo(info);
            }
            finally
            {
                Olt.ReleaseChangeLock();
            }

            if (replacedPreprov != null)
                OnDeviceRemoved(new DeviceChangedEventArgs(replacedPreprov));

            onu.State = OnuTemplate.States.Discovered;
            link.State = Settings.Current.AuthenticateLinks ? LinkTemplate.States.Authenticating : LinkTemplate.States.Discovered;

            // A new device is announced, then (like a known one) its change to its new state.
            if (newOnu)
                OnDeviceAdded(new DeviceChangedEventArgs(onu));
            OnDeviceStateChanged(new DeviceChangedEventArgs(onu));
            if (newLink)
                OnDeviceAdded(new DeviceChangedEventArgs(link));
            OnDeviceStateChanged(new DeviceChangedEventArgs(link));

            BringUpLink(link, newOnu);

            lock (registrationLock)
                lastLinkRegistration = DateTime.Now;
        }

        /// <summary>
        /// The link bring-up steps chosen in the settings.
        /// </summary>
        private void BringUpLink(LinkTemplate link, bool newOnu)
        {
            Settings settings = Settings.Current;

            if (settings.SetKeyExchangeTimerOnDiscovery)
                link.Functions.SetKeyExchangeTimer((ushort)settings.KeyExchangeTimer);
            if (newOnu && settings.QueryGreenPonOnOnuDiscovery)
                link.Onu.GreenPon.Revert();
            if (settings.AuthenticateLinks)
                Eap.SendRequest(link);
        }

        /// <summary>
        /// Blocks until links have stopped registering: at most LinkBringupWaitInitialMs for the
        /// first one, then until none has registered for LinkBringupWaitSubsequentMs.
        /// </summary>
        public void WaitForLinkRegistrations()
        {
            int initial = Settings.Current.LinkBringupWaitInitialMs;
            int subsequent = Settings.Current.LinkBringupWaitSubsequentMs;
            DateTime start = DateTime.Now;

            while (true)
            {
                DateTime last;
                lock (registrationLock)
                    last = lastLinkRegistration;

                DateTime now = DateTime.Now;
                if (last < start)
                {
                    if ((now - start).TotalMilliseconds >= initial)
                        return;
                }
                else if ((now - last).TotalMilliseconds >= subsequent)
                {
                    return;
                }
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Adds a link that is not registered (yet) under the OLT, so that its provisioning can
        /// be set up before it registers.
        /// </summary>
        public void AddPreprovisionedLink(MacAddress mac)
        {
            if (Olt.FindLink(mac) != null)
                return;

            LinkTemplate link = new LinkTemplate(Olt);
            link.SetMac(mac);
            link.State = LinkTemplate.States.PreProvision;

            Olt.AcquireChangeLock();
            try
            {
                Olt.UnassociatedLinks.Add(link);
            }
            finally
            {
                Olt.ReleaseChangeLock();
            }
            OnDeviceAdded(new DeviceChangedEventArgs(link));
        }

        #endregion

        #region Domains and destinations

        public bool AddDomain(DomainTemplate domain)
        {
            return Olt.DomainManager.ApplyNewDomain(domain);
        }

        public bool DeleteDomain(DomainTemplate domain)
        {
            return Olt.DomainManager.TearDownDomain(domain);
        }

        public bool AddDest(DestTemplate dest, DomainTemplate domain)
        {
            return Olt.DomainManager.ApplyNewDest(dest, domain);
        }

        private void DomainManager_DomainCreated(object sender, OltDomainManager.DomainEventArgs e)
        {
            bool added = false;
            Olt.AcquireChangeLock();
            try
            {
                if (!Olt.Domains.Any(d => ReferenceEquals(d, e.Domain)))
                {
                    e.Domain.Parent = Olt;
                    Olt.Domains.Add(e.Domain);
                    added = true;
                }
            }
            finally
            {
                Olt.ReleaseChangeLock();
            }
            if (added)
                OnDeviceAdded(new DeviceChangedEventArgs(e.Domain));
        }

        private void DomainManager_DomainDeleted(object sender, OltDomainManager.DomainEventArgs e)
        {
            bool removed;
            Olt.AcquireChangeLock();
            try
            {
                removed = Olt.Domains.RemoveAll(d => ReferenceEquals(d, e.Domain)) > 0;
            }
            finally
            {
                Olt.ReleaseChangeLock();
            }
            if (removed)
                OnDeviceRemoved(new DeviceChangedEventArgs(e.Domain));
        }

        private void DomainManager_DestCreated(object sender, OltDomainManager.DestEventArgs e)
        {
            bool added = false;
            Olt.AcquireChangeLock();
            try
            {
                if (!e.Parent.Dests.Any(d => ReferenceEquals(d, e.Dest)))
                {
                    e.Dest.Parent = e.Parent;
                    e.Parent.Dests.Add(e.Dest);
                    added = true;
                }
            }
            finally
            {
                Olt.ReleaseChangeLock();
            }
            if (added)
                OnDeviceAdded(new DeviceChangedEventArgs(e.Dest));
        }

        private void DomainManager_DestDeleted(object sender, OltDomainManager.DestEventArgs e)
        {
            bool removed = false;
            Olt.AcquireChangeLock();
            try
            {
                if (e.Parent != null)
                    removed = e.Parent.Dests.RemoveAll(d => ReferenceEquals(d, e.Dest)) > 0;
            }
            finally
            {
                Olt.ReleaseChangeLock();
            }
            if (removed)
                OnDeviceRemoved(new DeviceChangedEventArgs(e.Dest));
        }

        #endregion

        #region Resets

        public void ResetOlt()
        {
            Olt.Functions.Reset();
            ClearOnusAndLinkMemory();
            SetOltState(OltTemplate.States.NotReady);
            // Discovery waits until the rebooting OLT answers again.
            RediscoverOlt();
        }

        /// <summary>
        /// Resets the ONU; it and its links leave the tree and come back when they register again.
        /// </summary>
        public void ResetOnu(OnuTemplate onu)
        {
            onu.Functions.Reset();
            RemoveOnu(onu);
        }

        /// <summary>
        /// Forgets every ONU and link of the OLT (they come back when they register again).
        /// </summary>
        public void ClearOnusAndLinkMemory()
        {
            RemoveAllDevices(false);
        }

        private void RemoveOnu(OnuTemplate onu)
        {
            List<LinkTemplate> links;
            bool removed;
            Olt.AcquireChangeLock();
            try
            {
                removed = Olt.Onus.RemoveAll(o => ReferenceEquals(o, onu)) > 0;
                links = new List<LinkTemplate>(onu.Links);
            }
            finally
            {
                Olt.ReleaseChangeLock();
            }
            if (!removed)
                return;
            foreach (LinkTemplate link in links)
                OnDeviceRemoved(new DeviceChangedEventArgs(link));
            OnDeviceRemoved(new DeviceChangedEventArgs(onu));
        }

        private void RemoveAllDevices(bool includingDomains)
        {
            var removed = new List<FirstClassDeviceTemplate>();
            Olt.AcquireChangeLock();
            try
            {
                foreach (OnuTemplate onu in Olt.Onus)
                {
                    removed.AddRange(onu.Links.Cast<FirstClassDeviceTemplate>());
                    removed.Add(onu);
                }
                removed.AddRange(Olt.UnassociatedLinks.Cast<FirstClassDeviceTemplate>());
                Olt.Onus.Clear();
                Olt.UnassociatedLinks.Clear();

                if (includingDomains)
                {
                    foreach (DomainTemplate domain in Olt.Domains)
                    {
                        removed.AddRange(domain.Dests.Cast<FirstClassDeviceTemplate>());
                        removed.Add(domain);
                    }
                    Olt.Domains.Clear();
                }
            }
            finally
            {
                Olt.ReleaseChangeLock();
            }
            foreach (FirstClassDeviceTemplate device in removed)
                OnDeviceRemoved(new DeviceChangedEventArgs(device));
        }

        private void SetOltState(OltTemplate.States state)
        {
            if (Olt.State == state)
                return;
            Olt.State = state;
            OnDeviceStateChanged(new DeviceChangedEventArgs(Olt));
        }

        #endregion

        #region Autonomous messages

        /// <summary>
        /// Runs on the thread that receives from the OLT: everything is handed to the worker, in
        /// arrival order, so that log listeners (which may wait for the GUI thread) never hold up
        /// the responses the GUI thread may be waiting for.
        /// </summary>
        private void Comm_AutonomousMessageSeen(object sender, TemplateAutoMessageEventArgs e)
        {
            if (Stopped)
                return;

            IMessageResponse msg = e.Message;
            if (msg is OltReadyMessage)
                RediscoverOlt();
            else
                Enqueue(() => HandleAutonomousMessage(msg));
        }

        private void HandleAutonomousMessage(IMessageResponse msg)
        {
            if (msg is ReportAlarmMessage)
            {
                var alarm = (ReportAlarmMessage)msg;
                HandleAlarm(new AlarmInfo(new TaggedLabel(alarm.Entity, Olt.Context), alarm.Alarm), true);
            }
            else if (msg is LinkDiscoveryMessage)
            {
                var disc = (LinkDiscoveryMessage)msg;
                var info = new LinkInfoStructure();
                info.Revert(disc.LinkMac, disc.Info);
                AddRegisteredLink(disc.LinkMac, info);
            }
            else if (msg is LinkDiscoveryLegacyMessage)
            {
                var disc = (LinkDiscoveryLegacyMessage)msg;
                var info = new LinkInfoStructure();
                info.Revert(disc.LinkMac, disc.Info);
                AddRegisteredLink(disc.LinkMac, info);
            }
            else if (msg is NotAllowedLinkRegistrationAttemptMessage)
            {
                foreach (MacAddress mac in ((NotAllowedLinkRegistrationAttemptMessage)msg).LinkMacs.ToList())
                    Logs.UnallowedLinkRegistrationLog.Add(new UnallowedLinkRegistrationLogEntry(mac));
            }
            else if (msg is OltGpioChangeAlertMessage)
            {
                var gpio = (OltGpioChangeAlertMessage)msg;
                Logs.GpioChangeLog.Add(new GpioChangeLogEntry(gpio.Port, gpio.State));
            }
            else if (msg is Ipv4DynamicBindMessage)
            {
                Logs.IPv4BindLog.Add(IPv4DynamicBindLogEntry.FromMsgEntry(((Ipv4DynamicBindMessage)msg).Param));
            }
            else if (msg is Ipv4DynamicUnbindMessage)
            {
                Logs.IPv4UnbindLog.Add(IPv4DynamicBindLogEntry.FromMsgEntry(((Ipv4DynamicUnbindMessage)msg).Param));
            }
            else if (msg is Ipv6DynamicBindMessage)
            {
                Logs.IPv6BindLog.Add(IPv6DynamicBindLogEntry.FromMsgEntry(((Ipv6DynamicBindMessage)msg).Param));
            }
            else if (msg is Ipv6DynamicUnbindMessage)
            {
                Logs.IPv6UnbindLog.Add(IPv6DynamicBindLogEntry.FromMsgEntry(((Ipv6DynamicUnbindMessage)msg).Param));
            }
            else if (msg is CapturedFrameToHostMessage)
            {
                var frame = (CapturedFrameToHostMessage)msg;
                Logs.HostCopiedFrameLog.Add(new HostCopiedFrameLogEntry(
                    new TaggedLabel(frame.Source, Olt.Context), frame.Frame.ToArray()));
            }
            else if (msg is CapturedFrameToHostWithDestinationIDMessage)
            {
                var frame = (CapturedFrameToHostWithDestinationIDMessage)msg;
                Logs.HostCopiedFrameLog.Add(new HostCopiedFrameLogEntry(
                    new TaggedLabel(frame.Source, Olt.Context), frame.Frame.ToArray(), frame.DomainDestID));
            }
            else if (msg is OltIPMulticastMonitorEventNotificationMessage)
            {
                var igmp = (OltIPMulticastMonitorEventNotificationMessage)msg;
                Logs.IgmpFrameCopyLog.Add(new IgmpFrameCopyLogEntry
                {
                    Entity = new TaggedLabel(igmp.Source, Olt.Context),
                    Group = MulticastLabel.FromMsgLabel(igmp.Label),
                    IgmpFrame = igmp.Frame.ToArray(),
                    OltCurrentlyForwarding = (igmp.Flags & AutoIgmpFlags.OltForwarding) != 0,
                    OnuCurrentlyForwarding = (igmp.Flags & AutoIgmpFlags.OnuForwarding) != 0,
                    GeneratedDueToRemoval = (igmp.Flags & AutoIgmpFlags.LeaveNotification) != 0,
                    ProxyOriginated = (igmp.Flags & AutoIgmpFlags.ProxyGenerated) != 0,
                    BadChecksum = (igmp.Flags & AutoIgmpFlags.BadChecksum) != 0
                });
            }
            else if (msg is EapFrameMessage)
            {
                var eap = (EapFrameMessage)msg;
                HandleEapFrame(eap.Link, eap.Frame.ToArray());
            }
        }

        private void HandleEapFrame(MacAddress linkMac, byte[] frame)
        {
            LinkTemplate link = Olt.FindLink(linkMac);
            if (link == null || link.State != LinkTemplate.States.Authenticating)
                return;

            link.State = Eap.Authenticate(link, frame) ? LinkTemplate.States.Discovered : LinkTemplate.States.AuthenticationFailed;
            OnDeviceStateChanged(new DeviceChangedEventArgs(link));
        }

        #endregion

        #region Alarms

        /// <summary>
        /// Logs an alarm raise or clear, updates the state of a link that stopped answering and
        /// raises the alarm events.
        /// </summary>
        private void HandleAlarm(AlarmInfo info, bool wasAutonomous)
        {
            Logs.AlarmLog.Add(new AlarmLogEntry(info, wasAutonomous));
            if (!wasAutonomous && Settings.Current.LogAlarmAudits)
                GuiDebug.WriteLine("Alarm audit: {0} {1} {2}", info.Entity.GetFullLabel(), info.Alarm, info.State ? "set" : "cleared");

            FirstClassDeviceTemplate device = FindDevice(info.Entity);

            if (device is LinkTemplate && info.StatId == null && LinkLostAlarms.Contains(info.Alarm))
            {
                var link = (LinkTemplate)device;
                if (info.State && link.State != LinkTemplate.States.Offline)
                {
                    link.State = LinkTemplate.States.Offline;
                    OnDeviceStateChanged(new DeviceChangedEventArgs(link));
                }
            }

            if (info.StatId != null)
            {
                var args = new DeviceStatisticAlarmEventArgs(device, info.Entity, info.StatId);
                if (info.State)
                    OnDeviceStatisticAlarmSet(args);
                else
                    OnDeviceStatisticAlarmCleared(args);
            }
            else
            {
                var args = new DeviceAlarmEventArgs(device, info.Entity, info.Alarm);
                if (info.State)
                    OnDeviceAlarmSet(args);
                else
                    OnDeviceAlarmCleared(args);
            }
        }

        /// <summary>
        /// The OLT, domain, destination, ONU or link that the label belongs to, or null.
        /// </summary>
        private FirstClassDeviceTemplate FindDevice(TaggedLabel label)
        {
            return Olt.GetAllFirstClassDeviceTemplates().FirstOrDefault(d => d.IsParentOfLabel(label));
        }

        /// <summary>
        /// Active alarms of every entity that belongs to the device; labels receives the entity
        /// of each alarm at the same index.
        /// </summary>
        public List<Alarm> GetActiveAlarms(FirstClassDeviceTemplate device, List<TaggedLabel> labels)
        {
            var alarms = new List<Alarm>();
            foreach (TaggedLabel label in Logs.AlarmLog.GetEntitiesWithAnyAlarms())
            {
                if (!device.IsParentOfLabel(label))
                    continue;
                foreach (Alarm alarm in Logs.AlarmLog.GetActiveAlarms(label))
                {
                    labels.Add(label);
                    alarms.Add(alarm);
                }
            }
            return alarms;
        }

        public List<Pair<TaggedLabel, Alarm>> GetAllActiveAlarms()
        {
            var alarms = new List<Pair<TaggedLabel, Alarm>>();
            foreach (TaggedLabel label in Logs.AlarmLog.GetEntitiesWithAnyAlarms())
                foreach (Alarm alarm in Logs.AlarmLog.GetActiveAlarms(label))
                    alarms.Add(new Pair<TaggedLabel, Alarm>(label, alarm));
            return alarms;
        }

        public List<StatisticId> GetActiveStatisticAlarms(FirstClassDeviceTemplate device, List<TaggedLabel> labels)
        {
            var alarms = new List<StatisticId>();
            foreach (TaggedLabel label in Logs.AlarmLog.GetEntitiesWithAnyStatAlarms())
            {
                if (!device.IsParentOfLabel(label))
                    continue;
                foreach (StatisticId stat in Logs.AlarmLog.GetActiveStatAlarms(label))
                {
                    labels.Add(label);
                    alarms.Add(stat);
                }
            }
            return alarms;
        }

        public List<Pair<TaggedLabel, StatisticId>> GetAllActiveStatisticAlarms()
        {
            var alarms = new List<Pair<TaggedLabel, StatisticId>>();
            foreach (TaggedLabel label in Logs.AlarmLog.GetEntitiesWithAnyStatAlarms())
                foreach (StatisticId stat in Logs.AlarmLog.GetActiveStatAlarms(label))
                    alarms.Add(new Pair<TaggedLabel, StatisticId>(label, stat));
            return alarms;
        }

        private void AuditTimerTick(object state)
        {
            if (Settings.Current.AuditAlarms && Olt.State == OltTemplate.States.Discovered)
                Enqueue(AuditAlarms);
        }

        /// <summary>
        /// Asks the OLT which alarms are active on the OLT and on each ONU and logs (as not
        /// autonomous) every difference to the alarm log.
        /// </summary>
        private void AuditAlarms()
        {
            var entities = new List<TaggedLabel> { Olt.Label };
            entities.AddRange(Olt.GetAllOnus().Select(o => o.Label));

            foreach (TaggedLabel entity in entities)
            {
                List<EntityAlarms> reported = Olt.Functions.GetAlarmsForEntity(entity);
                if (reported == null)
                    continue;
                foreach (EntityAlarms ea in reported)
                {
                    List<Alarm> active = Logs.AlarmLog.GetActiveAlarms(ea.Entity);
                    foreach (AlarmInfo info in ea.Alarms.Where(a => a.StatId == null))
                    {
                        if (info.State != active.Contains(info.Alarm))
                            HandleAlarm(info, false);
                    }
                    foreach (Alarm gone in active.Where(a => !ea.Alarms.Any(i => i.Alarm == a && i.State)))
                        HandleAlarm(new AlarmInfo(gone, ea.Entity, false, null, 0), false);
                }
            }
        }

        #endregion

        #region Events

        protected virtual void OnDeviceAdded(DeviceChangedEventArgs e)
        {
            var handler = DeviceAdded;
            if (handler != null)
                handler(this, e);
        }

        protected virtual void OnDeviceRemoved(DeviceChangedEventArgs e)
        {
            var handler = DeviceRemoved;
            if (handler != null)
                handler(this, e);
        }

        protected virtual void OnDeviceStateChanged(DeviceChangedEventArgs e)
        {
            var handler = DeviceStateChanged;
            if (handler != null)
                handler(this, e);
        }

        protected virtual void OnDeviceAlarmSet(DeviceAlarmEventArgs e)
        {
            var handler = DeviceAlarmSet;
            if (handler != null)
                handler(this, e);
        }

        protected virtual void OnDeviceAlarmCleared(DeviceAlarmEventArgs e)
        {
            var handler = DeviceAlarmCleared;
            if (handler != null)
                handler(this, e);
        }

        protected virtual void OnDeviceStatisticAlarmSet(DeviceStatisticAlarmEventArgs e)
        {
            var handler = DeviceStatisticAlarmSet;
            if (handler != null)
                handler(this, e);
        }

        protected virtual void OnDeviceStatisticAlarmCleared(DeviceStatisticAlarmEventArgs e)
        {
            var handler = DeviceStatisticAlarmCleared;
            if (handler != null)
                handler(this, e);
        }

        #endregion
    }
}
