/*
 * Manages a protection switching pair of OLT sessions: session A is required and session B is
 * optional, and each EPON port index has a PonInfo that records which session is active, its GPIO
 * pins and its re-ranging gate settings. Raw bytes that session A transmits are mirrored to
 * session B while a counter of suppression requests is zero. The counter starts at one, and each
 * ReflectionSuppressor scope raises it around commands meant for one OLT only. Loss-of-signal
 * alarms arriving as autonomous messages on either session may trigger PerformSwitch, which flips
 * the active side, sends protection switching parameters to the OLTs and marks the other side's
 * ports as standby. PerformAllPreProvisioning runs port pre-provisioning before link
 * pre-provisioning, and the whole configuration round-trips through XML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using OltCommunicationLib;
using PcHostGui.Templates.Link_Templates;
using PcHostGui.Templates.OLT_Templates;
using PcHostGui.Templates.ONU_Templates;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Utils.Internal;
using Utilities;
using OltGpioPurpose = PcHostGui.Templates.OltGpioPurpose;

namespace PcHostGui
{
    /// <summary>
    /// Disposing clears static link registration on both OLTs, deletes their protection switching
    /// parameters and stops reflection and the CDSR; see DisposeManagedResources.
    /// </summary>
    public class ProtectionSwitchingGroup : Disposable
    {
        /// <summary>
        /// Pause between disabling the EPON ports on both OLTs and sending the pre-provisioning
        /// switch messages in PerformPortPreProvisioning; the calling thread blocks for these 3
        /// seconds.
        /// </summary>
        private static readonly TimeSpan PreProvisioningDisableWait = new TimeSpan(0, 0, 3);

        /// <summary>
        /// Scoped suppression of mirroring: construction adds one suppression request and Dispose
        /// removes one, so a using block keeps the commands sent inside it from being copied to
        /// session B. Scopes nest, because the counter only returns to zero once every scope has
        /// ended or StartReflectingProvisioning drains it.
        /// </summary>
        private class ReflectionSuppressor : Disposable
        {
            public ProtectionSwitchingGroup Group { get; private set; }

            public ReflectionSuppressor(ProtectionSwitchingGroup group)
            {
                Group = group;
                Group.SuppressReflectingProvisioning();
            }

            protected override void DisposeManagedResources()
            {
                Group.ResumeReflectingProvisioning();
            }
        }

        /// <summary>
        /// Per-PON settings and state, keyed by EPON port index in the group's ponInfo map. The
        /// three gate getters read the parent's HoldoverFlags on every call, so toggling re-ranging
        /// takes effect without rewriting the stored values.
        /// </summary>
        public class PonInfo
        {
            public ProtectionSwitchingGroup ParentGroup { get; private set; }

            public bool IsActiveOnSessionA { get; set; }

            /// <summary>
            /// Null means the pin is not used, and it is stored in XML as the text null. A non-null
            /// InputGpioTrigger makes the PON a delayed switch, for which PerformSwitch sends no
            /// switch message itself.
            /// </summary>
            public OltGpioPurpose? OutGpioSwitch { get; set; }
            public OltGpioPurpose? OutGpioFail { get; set; }
            public OltGpioPurpose? InputGpioTrigger { get; set; }

            /// <summary>
            /// Sent to an OLT at most once per pre-provisioning cycle: SetProtectionSwitchingParams
            /// passes it only while HasSentRtt is false and then sets HasSentRtt, so later calls
            /// send 0 until PerformPortPreProvisioning resets the flag.
            /// </summary>
            public int RttDelta { get; set; }

            // Flags to prevent accidental switching.
            public bool Enabled { get; set; }
            /// <summary>
            /// Reset to false for every PON at each port pre-provisioning, and serialized so that a
            /// reloaded group does not resend the delta.
            /// </summary>
            public bool HasSentRtt { get; set; }

            /// <summary>
            /// The stored value is kept and serialized even while the getter reports 0, so
            /// re-enabling re-ranging brings the previous value back. The defaults are 150 here, 15
            /// for the discovery gate count and 10 for the discovery interval.
            /// </summary>
            private ushort syncGateDuration = 150;
            public ushort SyncGateDuration
            {
                get
                {
                    // Eliminate clock correction flag if re-ranging is disabled.
                    if (!ParentGroup.IsReRangingEnabled)
                        return 0;
                    return syncGateDuration;
                }
                set
                {
                    syncGateDuration = value;
                }
            }

            private byte discoveryGateCount = 15;
            public byte DiscoveryGateCount
            {
                get
                {
                    if (!ParentGroup.IsReRangingEnabled)
                        return 0;
                    return discoveryGateCount;
                }
                set
                {
                    discoveryGateCount = value;
                }
            }

            private ushort discoveryInterval = 10;
            public ushort DiscoveryInterval
            {
                get
                {
                    if (!ParentGroup.IsReRangingEnabled)
                        return 0;
                    return discoveryInterval;
                }
                set
                {
                    discoveryInterval = value;
                }
            }
            /// <summary>
            /// Changed only by ToggleTypeAGpioState, which InvertIsActive calls on each switch of a
            /// TypeA group; while it is true, SendSwitchMessage adds PSStateWorkingGpioHigh to the
            /// flags. It is not serialized, so it starts false on every load.
            /// </summary>
            private bool typeAGpioState;

            /// <summary>
            /// New PONs start active on session A and disabled, with an RTT delta still to send.
            /// The group constructor then enables only PON 0 and assigns the switch GPIO.
            /// </summary>
            internal PonInfo(ProtectionSwitchingGroup parent)
            {
                this.ParentGroup = parent;

                IsActiveOnSessionA = true;
                RttDelta = 0;
                Enabled = false;
                HasSentRtt = false;
            }

            /// <summary>
            /// Writes the backing fields rather than the gate properties, so the values survive
            /// while re-ranging is off. ReadFromXmlElement reads the same attribute names and
            /// expects each nullable GPIO as an enum name or the text null.
            /// </summary>
            public void WriteToXmlElement(XmlElement element)
            {
                element.SetAttribute("IsActiveOnSessionA", IsActiveOnSessionA.ToString());
                element.SetAttribute("OutGpioSwitch", NullableGpioToString(OutGpioSwitch));
                element.SetAttribute("OutGpioFail", NullableGpioToString(OutGpioFail));
                element.SetAttribute("InputGpioTrigger", NullableGpioToString(InputGpioTrigger));
                element.SetAttribute("RttDelta", RttDelta.ToString());
                element.SetAttribute("SyncGateDuration", syncGateDuration.ToString());
                element.SetAttribute("DiscoveryGateCount", discoveryGateCount.ToString());
                element.SetAttribute("DiscoveryInterval", discoveryInterval.ToString());
                element.SetAttribute("Enabled", Enabled.ToString());
                element.SetAttribute("HasSentRtt", HasSentRtt.ToString());
            }

            public bool GetTypeAGpioState()
            {
                return typeAGpioState;
            }

            public void ToggleTypeAGpioState()
            {
                typeAGpioState = !typeAGpioState;
            }

            /// <summary>
            /// Every attribute except HasSentRtt must parse; an unparsable value throws out of this
            /// method, and the group reader then disposes the partly built group.
            /// </summary>
            internal static PonInfo ReadFromXmlElement(ProtectionSwitchingGroup parent, XmlElement element)
            {
                PonInfo ret = new PonInfo(parent);
                ret.IsActiveOnSessionA = bool.Parse(element.GetAttribute("IsActiveOnSessionA"));
                ret.OutGpioSwitch = ParseNullableGpio(element.GetAttribute("OutGpioSwitch"));
                ret.OutGpioFail = ParseNullableGpio(element.GetAttribute("OutGpioFail"));
                ret.InputGpioTrigger = ParseNullableGpio(element.GetAttribute("InputGpioTrigger"));
                ret.RttDelta = int.Parse(element.GetAttribute("RttDelta"));
                ret.syncGateDuration = ushort.Parse(element.GetAttribute("SyncGateDuration"));
                ret.discoveryGateCount = byte.Parse(element.GetAttribute("DiscoveryGateCount"));
                ret.discoveryInterval = ushort.Parse(element.GetAttribute("DiscoveryInterval"));
                ret.Enabled = bool.Parse(element.GetAttribute("Enabled"));

                // HasSentRtt was added later and may not exist in old protection switching configurations
                try
                {
                    // Any parse failure here is swallowed and leaves the constructor default of
                    // false.
                    ret.HasSentRtt = bool.Parse(element.GetAttribute("HasSentRtt"));
                }
                catch
                { }

                return ret;
            }
        }

        /// <summary>
        /// Wraps one Session for the group. It listens for loss-of-signal alarms in the session's
        /// autonomous messages, tracks static link registration, and caches the transmitter state
        /// of each PON as read from or written to GPIO pins. Disposing it only unhooks the
        /// autonomous message handler.
        /// </summary>
        private class SessionInfo : Disposable
        {
            public ProtectionSwitchingGroup Group { get; private set; }
            public Session Session { get; private set; }

            /// <summary>
            /// Whether or not static link registration has been set.
            /// </summary>
            public bool IsStaticLinkRegistrationSet { get; private set; }

            /// <summary>
            /// True only for the LightStormNIU product code; when it is true, the group's alarm
            /// handlers switch every enabled PON instead of only the alarmed one.
            /// </summary>
            public bool ShouldSwitchAllPonsTogether
            {
                get { return Session.Olt.Info.ProductCode.Is(OltProductIDs.LightStormNIU); }
            }

            /// <summary>
            /// The state of the "transmitter" for each PON port. Should only be (un)set via
            /// the GPIO output pins, which directly control the light on and light off signals
            /// on the transceivers.
            /// 
            /// Will be true if the PON is transmitting and false otherwise.
            /// </summary>
            private Dictionary<int, bool?> trancieverStatePerPon = new Dictionary<int, bool?>();

            public event ProtectionSwitchingPonEventHandler LoSAlarmSet;
            public event ProtectionSwitchingPonEventHandler LoSAlarmCleared;

            /// <summary>
            /// Seeds every PON index from 0 to NumEponPorts-1 with null, meaning unknown, so that
            /// the dictionary lookups in the transceiver methods find a key. It also subscribes to
            /// the connection's autonomous messages until Dispose.
            /// </summary>
            public SessionInfo(ProtectionSwitchingGroup group, Session session)
            {
                Group = group;
                Session = session;
                IsStaticLinkRegistrationSet = false;
                for (int i = 0; i < Session.Olt.Info.NumEponPorts; ++i)
                    trancieverStatePerPon[i] = null;

                Session.Connection.AutonomousMessageSeen += ConnectionAutonomousMessageSeen;
            }

            protected override void DisposeManagedResources()
            {
                Session.Connection.AutonomousMessageSeen -= ConnectionAutonomousMessageSeen;
            }

            /// <summary>
            /// Raises LoSAlarmSet or LoSAlarmCleared according to the alarm state that LosAlarmInfo
            /// extracted. The event argument carries the reported port number, which the group uses
            /// as the PON index to look up PonInfo.
            /// </summary>
            private void ConnectionAutonomousMessageSeen(
                object sender, PcHostGui.Templates.TemplateAutoMessageEventArgs e)
            {
                LosAlarmInfo info = LosAlarmInfo.FromMessage(this, e.Message);
                if (info != null)
                {
                    if (info.AlarmState)
                        OnLoSAlarmSet(new ProtectionSwitchingPonEventArgs(info.EponPort));
                    else
                        OnLoSAlarmCleared(new ProtectionSwitchingPonEventArgs(info.EponPort));
                }
            }

            // Register or clear all links for each PON.
            public void SetStaticLinkRegistration()
            {
                // Uses the group's current StaticRegOptions, so those must be set before the call.
                // The flag is set only after every link call returns, so an exception leaves it
                // unchanged.
                foreach (LinkTemplate link in Session.Olt.GetAllLinks())
                    link.Functions.SetStaticLinkRegistration(Group.StaticRegOptions, 0);

                IsStaticLinkRegistrationSet = true;
            }

            public void ClearStaticLinkRegistration()
            {
                // As with setting, the flag becomes false only after all links were cleared
                // without an exception.
                foreach (LinkTemplate link in Session.Olt.GetAllLinks())
                    link.Functions.ClearStaticLinkRegistration();

                IsStaticLinkRegistrationSet = false;
            }

            /// <summary>
            /// Reads the pin first when the state is unknown, then drives the GPIO to the opposite
            /// value and caches it only after SetGpioState reports success. A failed set throws and
            /// keeps the old cached value. Example: a cached true (transmitting) sets the pin to
            /// false and caches false.
            /// </summary>
            public void ToggleTranceiverState(int ponIndex)
            {
                if (trancieverStatePerPon[ponIndex] == null)
                {
                    UpdateTranceiverState(ponIndex);
                    if (trancieverStatePerPon[ponIndex] == null)
                        // We can't get it from the OLT as well.
                        return;
                }

                if (!Session.Olt.Functions.SetGpioState(
                    GetGpioPurposeForPon(ponIndex), !trancieverStatePerPon[ponIndex].Value))
                {
                    throw new InvalidOperationException("Unable to set tranceiver state via GPIO");
                }
                trancieverStatePerPon[ponIndex] = !trancieverStatePerPon[ponIndex].Value;
            }

            /// <summary>
            /// Reads the PON's GPIO pin into the cache. On failure the cache becomes null (unknown)
            /// before the throw, so the next toggle reads the pin again.
            /// </summary>
            public void UpdateTranceiverState(int ponIndex)
            {
                bool newState;
                if (!Session.Olt.Functions.GetGpioState(
                    GetGpioPurposeForPon(ponIndex), out newState))
                {
                    trancieverStatePerPon[ponIndex] = null;
                    throw new InvalidOperationException("Unable to get tranceiver state via GPIO");
                }
                trancieverStatePerPon[ponIndex] = newState;
            }

            /// <summary>
            /// Refuses XML saved for a different connection by throwing XmlException. The
            /// TranceiverStates child is required, since First throws if it is absent. Each entry
            /// overwrites the cached state for its PON, with the text null meaning unknown. Cast
            /// throws unless every child node is an XmlElement.
            /// </summary>
            public void ReadFromXmlElement(XmlElement element)
            {
                ConnectionInfo connInfo = ConnectionInfo.Parse(element.GetAttribute("ConnectionInfo"));
                if (!connInfo.Equals(Session.ConnectionInfo))
                    throw new XmlException("Incorrect connection info");
                IsStaticLinkRegistrationSet = bool.Parse(element.GetAttribute("IsStaticLinkRegistrationSet"));
                
                XmlElement trancieverStatesRoot = element.ChildNodes.Cast<XmlElement>().
                    First(e => e.Name == "TranceiverStates");
                foreach (XmlElement stateElement in trancieverStatesRoot.ChildNodes)
                {
                    int ponIndex = int.Parse(stateElement.GetAttribute("PON"));
                    string strState = stateElement.GetAttribute("State");
                    bool? state = strState == "null" ? (bool?)null : bool.Parse(strState);
                    trancieverStatePerPon[ponIndex] = state;
                }
            }

            /// <summary>
            /// Writes the PON states in ascending index order, with null written as the text null
            /// so that ReadFromXmlElement can restore unknown states.
            /// </summary>
            public void WriteToXmlElement(XmlElement element)
            {
                element.SetAttribute("ConnectionInfo", Session.ConnectionInfo.ToString());
                element.SetAttribute("IsStaticLinkRegistrationSet", IsStaticLinkRegistrationSet.ToString());

                XmlElement tranceiverNode = element.OwnerDocument.CreateElement("TranceiverStates");
                foreach (int idx in trancieverStatePerPon.Keys.OrderBy(k => k))
                {
                    bool? state = trancieverStatePerPon[idx];
                    XmlElement sessionElement = element.OwnerDocument.CreateElement("TranceiverState");
                    sessionElement.SetAttribute("PON", idx.ToString());
                    sessionElement.SetAttribute("State", state == null ? "null" : state.ToString());
                    
                    tranceiverNode.AppendChild(sessionElement);
                }
                element.AppendChild(tranceiverNode);
            }

            protected virtual void OnLoSAlarmSet(ProtectionSwitchingPonEventArgs e)
            {
                if (LoSAlarmSet != null)
                    LoSAlarmSet(this, e);
            }
            protected virtual void OnLoSAlarmCleared(ProtectionSwitchingPonEventArgs e)
            {
                if (LoSAlarmCleared != null)
                    LoSAlarmCleared(this, e);
            }

            /// <summary>
            /// Maps a PON index onto the GPIO purpose numbering that starts at 209 for PON 0; these
            /// are the same pins the group constructor assigns as OutGpioSwitch. For example, PON 3
            /// maps to 212.
            /// </summary>
            private OltGpioPurpose GetGpioPurposeForPon(int ponIndex)
            {
                return (OltGpioPurpose)(209 + ponIndex);
            }

            /// <summary>
            /// Holds the alarm state and EPON port number taken from one autonomous message.
            /// </summary>
            private class LosAlarmInfo
            {
                public bool AlarmState { get; private set; }
                public int EponPort { get; private set; }

                public LosAlarmInfo(bool alarmState, int eponPort)
                {
                    AlarmState = alarmState;
                    EponPort = eponPort;
                }

                public static LosAlarmInfo FromMessage(SessionInfo session, IMessageResponse message)
                {
                    if (message is ReportAlarmMessage)
                    {
                        ReportAlarmMessage alarm = (ReportAlarmMessage)message;
                        // The alarm's entity is resolved in the OLT's context to find the kind and
                        // number of the reporting port.
                        var reportedLabel = new PcHostGui.Templates.TaggedLabel(
                            alarm.Entity, session.Session.Olt.Context);
                        // Only the NoReportsOnEponPort alarm (id 163) on an EPON OLT port counts as
                        // loss of signal. Every other autonomous message yields null and is
                        // ignored.
                        if (reportedLabel.Type == PcHostGui.Templates.TaggedLabelType.OltPort &&
                            reportedLabel.PortType == PortType.Eponlt && alarm.Alarm.AlarmId == Alarm.NoReportsOnEponPort)
                        {
                            return new LosAlarmInfo(alarm.Alarm.AlarmState, reportedLabel.PortNumber);
                        }
                    }
                    return null;
                }
            }
        }

        #region Construction/Destruction

        /// <summary>
        /// Session B may be null for a single-OLT group; then no CDSR is created, and StartCdsr,
        /// StopCdsr and the polling rate do nothing. Both OLTs must report the same EPON port
        /// count. Raw bytes that session A transmits are hooked for reflection, which stays
        /// suppressed until StartReflectingProvisioning.
        /// </summary>
        public ProtectionSwitchingGroup(ProtectionSwitchingType type, Session sessionA, Session sessionB)
        {
            ponInfo = new Dictionary<int, PonInfo>();
            suppressReflectionRequests = 1; // Start off false.

            if (sessionA == null)
                throw new ArgumentNullException("active");

            this.Type = type;
            // Each SessionInfo subscribes to its connection's autonomous messages as it is built.
            this.sessionA = new SessionInfo(this, sessionA);
            this.sessionB = sessionB == null ? null : new SessionInfo(this, sessionB);
            this.StaticRegOptions = StaticRegistrationProtectionOptions.None;
            this.HoldoverFlags = HoldoverFlags.ReRangeEnable;
            this.HoldoverInterval = new TimeSpan(0, 0, 0, 1);
            this.BaseFlags = OltEponPortProtectionSwitchingFlags.None;
            this.EponLoSAlarmSoakTime = new TimeSpan(0, 0, 0, 0, 10);

            this.sessionA.LoSAlarmSet += SessionALoSAlarmSet;
            this.sessionA.LoSAlarmCleared += SessionALoSAlarmCleared;

            if (this.sessionB != null)
            {
                this.sessionB.LoSAlarmSet += SessionBLoSAlarmSet;
                this.sessionB.LoSAlarmCleared += SessionBLoSAlarmCleared;

                if (SessionA.Olt.Info.NumEponPorts != SessionB.Olt.Info.NumEponPorts)
                    throw new InvalidOperationException("Session A/B must have same number of PON ports");

                Cdsr = new ProtectionSwitchingCdsr(this);
            }

            for (int i = 0; i < SessionA.Olt.Info.NumEponPorts; ++i)
            {
                // Example: a four-port OLT gets PONs 0 to 3 with switch pins 209 to 212, and only
                // PON 0 is enabled for switching.
                ponInfo[i] = new PonInfo(this)
                {
                    Enabled = i == 0,
                    OutGpioSwitch = (OltGpioPurpose)(byte)(209 + i), // 209 -- 216 are GPIO PON pins.
                    OutGpioFail = null,
                    InputGpioTrigger = null
                };
            }

            SessionA.Connection.BytesTransmittedRaw += ReflectBytesAToB;
            // The counter is already 1 at this point, so this call adds nothing and simply leaves
            // reflection off.
            StopReflectingProvisioning();
        }

        #endregion

        #region Properties

        public Session SessionA { get { return sessionA.Session; } }
        /// <summary>
        /// Null when the group has only one OLT.
        /// </summary>
        public Session SessionB { get { return sessionB == null ? null : sessionB.Session; } }
        public ProtectionSwitchingType Type { get; private set; }

        /// <summary>
        /// Reflection is on only when no suppression request is outstanding.
        /// </summary>
        public bool IsProvisioningReflected { get { return suppressReflectionRequests == 0; } }
        public bool IsSessionAStaticLinkRegistrationSet { get { return sessionA.IsStaticLinkRegistrationSet; }}
        /// <summary>
        /// False when there is no session B, which keeps SessionBLoSAlarmSet from switching.
        /// </summary>
        public bool IsSessionBStaticLinkRegistrationSet { get { return sessionB != null && sessionB.IsStaticLinkRegistrationSet; }}

        /// <summary>
        /// Reads false when there is no CDSR. Setting it starts or stops the CDSR, which does
        /// nothing when there is none.
        /// </summary>
        public bool IsCdsrEnabled
        {
            get { return Cdsr != null && Cdsr.IsRunning; }
            set
            {
                if (value)
                    StartCdsr();
                else
                    StopCdsr();
            }
        }

        /// <summary>
        /// The setter builds the TimeSpan from 100 ns ticks, so value*10,000 ticks equals value
        /// milliseconds: 250 gives 2,500,000 ticks, which the getter reads back as 250. Without a
        /// CDSR the getter returns 0 and the setter is ignored.
        /// </summary>
        public int CdsrPollingRateMs {
            get
            {
                if (Cdsr != null)
                    return (int)(Cdsr.PollingRate.TotalMilliseconds);
                return 0;
            }
            set
            {
                if (Cdsr != null)
                    Cdsr.PollingRate = new TimeSpan(value*1000*10);
            }
        }

        /// <summary>
        /// Drives the three PonInfo gate getters; the constructor default includes ReRangeEnable.
        /// </summary>
        public bool IsReRangingEnabled { get { return (HoldoverFlags & HoldoverFlags.ReRangeEnable) != HoldoverFlags.None; } }

        /// <summary>
        /// Options passed to every link when static link registration is set, so change them before
        /// calling SetSessionAStaticLinkRegistration or SetSessionBStaticLinkRegistration.
        /// </summary>
        public StaticRegistrationProtectionOptions StaticRegOptions { get; set; }
        /// <summary>
        /// HoldoverFlags and HoldoverInterval are applied to session A's ONUs by
        /// SetSessionAOnuHoldover; the default is 1 second with re-ranging on.
        /// </summary>
        public HoldoverFlags HoldoverFlags { get; set; }
        public TimeSpan HoldoverInterval { get; set; }
        /// <summary>
        /// The flags every switch message starts from, before SendSwitchMessage adds the type and
        /// working-side bits.
        /// </summary>
        public OltEponPortProtectionSwitchingFlags BaseFlags { get; set; }


        /// <summary>
        /// Passed with each SetProtectionSwitchingParams call; the default is 10 ms.
        /// </summary>
        public TimeSpan EponLoSAlarmSoakTime { get; set; }


        /// <summary>
        /// Created only when session B exists.
        /// </summary>
        public ProtectionSwitchingCdsr Cdsr { get; private set; }

        #endregion

        #region Session Provisioning

        /// <summary>
        /// Each step pauses the CDSR on its own, so a running CDSR restarts briefly between the
        /// port step and the link step.
        /// </summary>
        public void PerformAllPreProvisioning()
        {
            PerformPortPreProvisioning();
            PerformLinkPreProvisioning();
        }

        /// <summary>
        /// With the CDSR paused, this clears the ONU and link memory of both OLTs and disables
        /// them, then waits PreProvisioningDisableWait. It then clears HasSentRtt so each enabled
        /// PON can send its RTT delta again, sends the switch parameters, re-enables the OLTs and
        /// blocks until both report link registrations.
        /// </summary>
        public void PerformPortPreProvisioning()
        {
            PerformWithoutCdsr(() =>
            {
                DisableEponPorts();
                System.Threading.Thread.Sleep(PreProvisioningDisableWait);

                ponInfo.Values.ForEach(p => p.HasSentRtt = false);

                SendPreprovSwitchMessages();

                EnableEponPorts();

                WaitForLinkRegistration();
            });
        }

        /// <summary>
        /// Sets holdover and static registration on session A, then static registration on B. The B
        /// step first copies A's ONU and link shell to B and marks the standby ports. B's links are
        /// enabled afterwards only when the EnableLinkOnDiscovery setting is on.
        /// </summary>
        public void PerformLinkPreProvisioning()
        {
            PerformWithoutCdsr(() =>
            {
                SetSessionAOnuHoldover();
                SetSessionAStaticLinkRegistration();
                SetSessionBStaticLinkRegistration();

                if (Settings.Current.EnableLinkOnDiscovery)
                    EnableSessionBLinks();
            });
        }

        /// <summary>
        /// Starts the protection switching cdsr.
        /// </summary>
        public void StartCdsr()
        {
            if (Cdsr != null)
                Cdsr.Start();
        }

        /// <summary>
        /// Stops the protection switching cdsr.
        /// </summary>
        public void StopCdsr()
        {
            if (Cdsr != null)
                Cdsr.Stop();
        }

        /// <summary>
        /// Each call must be paired with one ResumeReflectingProvisioning, and ReflectionSuppressor
        /// does that pairing.
        /// </summary>
        public void SuppressReflectingProvisioning()
        {
            suppressReflectionRequests++;
        }

        /// <summary>
        /// Adds a request only when reflection is on, so repeated calls leave the counter at 1
        /// instead of growing it.
        /// </summary>
        public void StopReflectingProvisioning()
        {
            if (IsProvisioningReflected)
                SuppressReflectingProvisioning();
        }

        /// <summary>
        /// Never lowers the counter below zero, so an extra resume has no effect.
        /// </summary>
        public void ResumeReflectingProvisioning()
        {
            if (suppressReflectionRequests > 0)
                suppressReflectionRequests--;
        }

        /// <summary>
        /// Drops every outstanding request, including those of open ReflectionSuppressor scopes.
        /// When such a scope is later disposed, it finds the counter at zero and leaves it there.
        /// </summary>
        public void StartReflectingProvisioning()
        {
            while (!IsProvisioningReflected)
                ResumeReflectingProvisioning();
        }

        /// <summary>
        /// Replaces the destination OLT's ONU list and unassociated links with clones of the
        /// source's, re-parented to the destination, inside a batch update and change lock. The
        /// finally block releases the lock and ends the batch in reverse order even if a clone
        /// fails, which can leave the destination partly filled.
        /// </summary>
        public void CopyNetworkShell(Session source, Session dest)
        {
            dest.Olt.StartBatchUpdate();
            dest.Olt.AcquireChangeLock();

            try
            {
                dest.Olt.Onus.Clear();
                dest.Olt.UnassociatedLinks.Clear();

                foreach (OnuTemplate onu in source.Olt.GetAllOnus())
                {
                    OnuTemplate newOnu = (OnuTemplate)onu.Clone();
                    newOnu.Parent = dest.Olt;
                    dest.Olt.Onus.Add(newOnu);
                }
                foreach (LinkTemplate link in source.Olt.GetUnassociatedLinks())
                {
                    LinkTemplate newLink = (LinkTemplate)link.Clone();
                    newLink.Parent = dest.Olt;
                    dest.Olt.UnassociatedLinks.Add(newLink);
                }
            }
            finally
            {
                dest.Olt.ReleaseChangeLock();
                dest.Olt.EndBatchUpdate();
            }
        }

        /// <summary>
        /// Expects session B to exist; SetSessionBStaticLinkRegistration calls it only in that
        /// case.
        /// </summary>
        public void CopyANetworkShellToB()
        {
            CopyNetworkShell(SessionA, SessionB);
        }

        /// <summary>
        /// Commands to session A run inside a ReflectionSuppressor scope so they are not mirrored
        /// to session B; the clear method below does the same.
        /// </summary>
        public void SetSessionAStaticLinkRegistration()
        {
            using (new ReflectionSuppressor(this))
                sessionA.SetStaticLinkRegistration();
        }

        public void ClearSessionAStaticLinkRegistration()
        {
            using (new ReflectionSuppressor(this))
                sessionA.ClearStaticLinkRegistration();
        }

        /// <summary>
        /// Does nothing without session B. It copies A's ONU and link templates into B, sets B's
        /// standby ports from the current active sides, and then registers B's links with mirroring
        /// suppressed.
        /// </summary>
        public void SetSessionBStaticLinkRegistration()
        {
            if (sessionB != null)
            {
                CopyANetworkShellToB();
                UpdateOltStandbyEponPorts();

                using (new ReflectionSuppressor(this))
                    sessionB.SetStaticLinkRegistration();
            }
        }

        public void ClearSessionBStaticLinkRegistration()
        {
            if (sessionB != null)
            {
                using (new ReflectionSuppressor(this))
                    sessionB.ClearStaticLinkRegistration();
            }
        }

        /// <summary>
        /// Sets and applies the enable on each link of session B one link at a time.
        /// </summary>
        public void EnableSessionBLinks()
        {
            if (SessionB == null)
                return;
            foreach (LinkTemplate link in SessionB.Olt.GetAllLinks())
            {
                link.LinkState.Enabled = true;
                link.LinkState.Apply();
            }
        }

        /// <summary>
        /// Sets the holdover and re-ranging state for all ONUs on session A.
        /// </summary>
        public void SetSessionAOnuHoldover()
        {
            using (new ReflectionSuppressor(this))
            {
                // The same interval and flags go to every ONU, and the re-ranging bit in these
                // flags also decides what the PonInfo gate getters return.
                foreach (OnuTemplate onu in sessionA.Session.Olt.GetAllOnus())
                    onu.Functions.SetHoldover(HoldoverInterval, HoldoverFlags);
            }
        }

        #endregion

        #region Switching

        /// <summary>
        /// Toggles the transmitter switch state for the given PON on both sessions
        /// while avoiding triggering the CDSR.
        /// </summary>
        public void ToggleTranceiverSwitch(int ponIndex)
        {
            // Session B is toggled before A, so if B's toggle throws, A is left untouched. Each
            // session flips its own cached state, which keeps the relation between the two
            // transmitters as it was.
            using (new ReflectionSuppressor(this))
            {
                if (sessionB != null)
                    sessionB.ToggleTranceiverState(ponIndex);
                sessionA.ToggleTranceiverState(ponIndex);
            }
        }

        /// <summary>
        /// Remembers whether the CDSR was running, stops it for the action, and restarts it in the
        /// finally block even when the action throws. A CDSR that was already stopped stays
        /// stopped.
        /// </summary>
        private void PerformWithoutCdsr(Action action)
        {
            bool isCdsrRunning = IsCdsrEnabled;
            if (isCdsrRunning)
                StopCdsr();

            try
            {
                action();
            }
            finally
            {
                if (isCdsrRunning)
                    StartCdsr();
            }
        }

        /// <summary>
        /// Performs the switch given the fail indicator.
        /// </summary>
        public void PerformSwitch(int ponIndex)
        {
            // A mixed delayed-switch configuration throws in the check and is swallowed here,
            // which leaves isDelayedSwitch false so a switch message is sent. With no enabled PONs
            // the check returns true and no message goes out.
            bool isDelayedSwitch = false;
            try
            {
                isDelayedSwitch = GetIsDelayedSwitchWithCheck();
            }
            catch
            { }

            // The flag is flipped before the target is chosen, so toSwitch is the newly active
            // session. Example: PON 1 active on A moves to B, and B's parameters carry the RTT
            // delta if it has not been sent yet. Without session B only the TypeA GPIO state
            // changes.
            InvertIsActive(ponIndex);
            if (!isDelayedSwitch)
            {
                Session toSwitch = ponInfo[ponIndex].IsActiveOnSessionA ?
                    (Session)sessionA.Session : (Session)sessionB.Session;
                SendSwitchMessage(ponIndex, toSwitch);
            }

            // The standby ports and the Switched event follow even for a delayed switch, since
            // both depend only on the flipped PonInfo.
            UpdateOltStandbyEponPorts();
            OnSwitched(new ProtectionSwitchingPonEventArgs(ponIndex));
        }
        
        /// <summary>
        /// Yields A's state manager, then B's when present; the multi-OLT helpers below iterate
        /// this sequence.
        /// </summary>
        private IEnumerable<StateManager> GetAllStateManagers()
        {
            yield return SessionA.StateManager;
            if (SessionB != null)
                yield return SessionB.StateManager;
        }

        /// <summary>
        /// For each OLT, clears the state manager's ONU and link memory before disabling and
        /// applying.
        /// </summary>
        private void DisableEponPorts()
        {
            foreach (var stateManager in GetAllStateManagers())
            {
                stateManager.ClearOnusAndLinkMemory();
                stateManager.Olt.Enabled.Enabled = false;
                stateManager.Olt.Enabled.Apply();
            }
        }

        private void EnableEponPorts()
        {
            foreach (var stateManager in GetAllStateManagers())
            {
                stateManager.Olt.Enabled.Enabled = true;
                stateManager.Olt.Enabled.Apply();
            }
        }

        private void WaitForLinkRegistration()
        {
            ParallelPattern.Parallel(GetAllStateManagers(), s => s.WaitForLinkRegistrations());
        }

        /// <summary>
        /// Configures the standby EPON ports for each session. This way link registration will not happen
        /// for OLTs connected to the standby PONs.
        /// 
        /// This will call the SetStandbyEponPorts method on the OltTemplate class. Therefore there is no
        /// need to call the Apply method for this change.
        /// </summary>
        private void UpdateOltStandbyEponPorts()
        {
            // A PON is standby on whichever session is not active for it. Example: PONs 0, 1 and 2
            // with only PON 1 active on B give standby {1} on A and {0, 2} on B. Disabled PONs are
            // included, since every key of ponInfo is placed in one set.
            var standbyOnA = new HashSet<int>();
            var standbyOnB = new HashSet<int>();

            foreach (int portIndex in ponInfo.Keys)
            {
                if (ponInfo[portIndex].IsActiveOnSessionA)
                    standbyOnB.Add(portIndex);
                else
                    standbyOnA.Add(portIndex);
            }

            sessionA.Session.Olt.SetStandbyEponPorts(
                standbyOnA.Select(p => (ushort)p).ToArray());
            if (sessionB != null)
            {
                sessionB.Session.Olt.SetStandbyEponPorts(
                    standbyOnB.Select(p => (ushort)p).ToArray());
            }
        }

        /// <summary>
        /// Sends parameters for enabled PONs only, in ascending port order.
        /// </summary>
        public void SendPreprovSwitchMessages()
        {
            GetActiveEponPorts().ForEach(i => SendPreprovSwitchMessage(i));
        }

        public void SendPreprovSwitchMessage(int ponIndex)
        {
            Session includesSession = null;
            if (ponInfo[ponIndex].InputGpioTrigger != null)
            {
                // We actually have to send it to the OLT with the end LOS input and have it switch
                // on the OLT output, while disabling input switching for the OLT with the standby LOS.
                includesSession = ponInfo[ponIndex].IsActiveOnSessionA && sessionB != null ?
                    sessionB.Session : sessionA.Session;
            }
            // With an input trigger, the delta goes to the standby OLT: for PON 0 active on A it
            // goes to B, and with no session B it goes to A. Without a trigger, includesSession
            // stays null and matches no session, so no OLT gets the RTT delta and HasSentRtt stays
            // false.
            SendSwitchMessage(ponIndex, includesSession);
        }

        /// <summary>
        /// Builds the flags from BaseFlags plus a per-type bit: TypeA adds PSStateWorkingGpioHigh
        /// only while the PON's typeAGpioState is true, and TypeB and TypeC add their own type
        /// flags. With two OLTs, the standby OLT is written first and the active OLT second with
        /// PSStateWorkingGpioHigh added. The RTT delta goes only to the OLT that matches
        /// includeSessionRtt.
        /// </summary>
        public void SendSwitchMessage(int ponIndex, Session includeSessionRtt)
        {
            OltEponPortProtectionSwitchingFlags flags;
            using (new ReflectionSuppressor(this))
            {
                flags = BaseFlags;
                switch (Type)
                {
                    case ProtectionSwitchingType.TypeA:
                        if (this[ponIndex].GetTypeAGpioState())
                            flags |= OltEponPortProtectionSwitchingFlags.PSStateWorkingGpioHigh;
                        break;
                    case ProtectionSwitchingType.TypeB:
                        flags |= OltEponPortProtectionSwitchingFlags.ProtectionTypeB;
                        break;
                    case ProtectionSwitchingType.TypeC:
                        flags |= OltEponPortProtectionSwitchingFlags.ProtectionTypeC;
                        break;
                }

                // In a single-OLT group, session A gets the flags without the working bit unless
                // TypeA's GPIO state has already set it.
                if (SessionB == null)
                {
                    SetProtectionSwitchingParams(sessionA.Session.Olt, ponIndex, flags,
                        includeSessionRtt == sessionA.Session);
                }
                else
                {
                    var activeSession = ponInfo[ponIndex].IsActiveOnSessionA ?
                        (Session)sessionA.Session : (Session)sessionB.Session;
                    var standbySession = ponInfo[ponIndex].IsActiveOnSessionA ?
                        (Session)sessionB.Session : (Session)sessionA.Session;

                    SetProtectionSwitchingParams(standbySession.Olt, ponIndex, flags,
                        includeSessionRtt == standbySession);
                    SetProtectionSwitchingParams(activeSession.Olt, ponIndex,
                        flags | OltEponPortProtectionSwitchingFlags.PSStateWorkingGpioHigh,
                        includeSessionRtt == activeSession);
                }
            }
        }

        /// <summary>
        /// For each OLT in turn, deletes the parameters of every enabled PON and then rediscovers
        /// that OLT. The enabled list is re-evaluated for each OLT.
        /// </summary>
        private void SendDeleteMessages()
        {
            using (new ReflectionSuppressor(this))
            {
                foreach (var stateManager in GetAllStateManagers())
                {
                    foreach (int ponIndex in GetActiveEponPorts())
                        stateManager.Olt.Functions.DeleteProtectionSwitchingParams((ushort)ponIndex);
                    stateManager.RediscoverOlt();
                }
            }
        }

        /// <summary>
        /// A deferred query: it reads Enabled when it is enumerated, not when it is called, and
        /// yields indices in ascending order.
        /// </summary>
        public IEnumerable<int> GetActiveEponPorts()
        {
            return ponInfo.Where(p => p.Value.Enabled).Select(p => p.Key).OrderBy(k => k);
        }

        #endregion

        #region Serialization

        /// <summary>
        /// Writes the group settings as attributes, then the SessionA child, an optional SessionB
        /// child and the PonInfos children in ascending PON order, matching what ReadFromXmlElement
        /// looks up. BaseFlags and EponLoSAlarmSoakTime are not written, so a reloaded group has
        /// the constructor defaults for them.
        /// </summary>
        public void WriteToXmlElement(XmlElement element)
        {
            element.SetAttribute("Type", Type.ToString());
            element.SetAttribute("IsCdsrRunning", IsCdsrEnabled.ToString());
            element.SetAttribute("IsProvisioningReflected", IsProvisioningReflected.ToString());
            element.SetAttribute("StaticRegOptions", StaticRegOptions.ToString());
            element.SetAttribute("HoldoverFlags", HoldoverFlags.ToString());
            element.SetAttribute("HoldoverInterval", HoldoverInterval.ToString());

            XmlElement sAElement = element.OwnerDocument.CreateElement("SessionA");
            sessionA.WriteToXmlElement(sAElement);
            element.AppendChild(sAElement);

            if (sessionB != null)
            {
                XmlElement sBElement = element.OwnerDocument.CreateElement("SessionB");
                sessionB.WriteToXmlElement(sBElement);
                element.AppendChild(sBElement);
            }

            XmlElement infoElement = element.OwnerDocument.CreateElement("PonInfos");
            foreach (int idx in ponInfo.Keys.OrderBy(k => k))
            {
                PonInfo info = ponInfo[idx];
                XmlElement ponElement = element.OwnerDocument.CreateElement("PonInfo");
                ponElement.SetAttribute("PON", idx.ToString());
                info.WriteToXmlElement(ponElement);
                infoElement.AppendChild(ponElement);
            }
            element.AppendChild(infoElement);
        }

        #endregion

        #region Singleton Patterns

        /// <summary>
        /// Clears static registration on both OLTs and deletes their switch parameters before
        /// turning off reflection and the CDSR, then unhooks each session's autonomous messages.
        /// Because reflection is stopped, ReflectBytesAToB sends nothing after this point unless
        /// reflection is started again.
        /// </summary>
        protected override void DisposeManagedResources()
        {
            ClearSessionAStaticLinkRegistration();
            ClearSessionBStaticLinkRegistration();
            SendDeleteMessages();

            StopReflectingProvisioning();
            StopCdsr();

            sessionA.Dispose();
            if (sessionB != null)
                sessionB.Dispose();
        }

        #endregion

        #region Event Handlers

        #region ProtectionSwitchingGroup Events

        /// <summary>
        /// Raised after PerformSwitch has flipped the PON and updated the standby ports, so
        /// handlers see the new IsActiveOnSessionA.
        /// </summary>
        protected virtual void OnSwitched(ProtectionSwitchingPonEventArgs e)
        {
            if (Switched != null)
                Switched(this, e);
        }
        protected virtual void OnSessionAAlarmSet(ProtectionSwitchingPonEventArgs e)
        {
            if (SessionAAlarmSet != null)
                SessionAAlarmSet(this, e);
        }
        protected virtual void OnSessionAAlarmCleared(ProtectionSwitchingPonEventArgs e)
        {
            if (SessionAAlarmCleared != null)
                SessionAAlarmCleared(this, e);
        }
        protected virtual void OnSessionBAlarmCleared(ProtectionSwitchingPonEventArgs e)
        {
            if (SessionBAlarmCleared != null)
                SessionBAlarmCleared(this, e);
        }
        protected virtual void OnSessionBAlarmSet(ProtectionSwitchingPonEventArgs e)
        {
            if (SessionBAlarmSet != null)
                SessionBAlarmSet(this, e);
        }

        /// <summary>
        /// Raises the alarm event first, then switches only if the type is not TypeC, the alarmed
        /// PON is currently active on A and A's static link registration is set. Example: LoS on
        /// A's port 2 while PON 2 runs on A moves it to B, but the same alarm while PON 2 runs on B
        /// only raises the event.
        /// </summary>
        private void SessionALoSAlarmSet(object sender, ProtectionSwitchingPonEventArgs e)
        {
            OnSessionAAlarmSet(e);
            if (Type != ProtectionSwitchingType.TypeC &&
                ponInfo[e.PonIndex].IsActiveOnSessionA && IsSessionAStaticLinkRegistrationSet)
            {
                if (sessionA.ShouldSwitchAllPonsTogether)
                    GetActiveEponPorts().ForEach(PerformSwitch);
                else
                    PerformSwitch(e.PonIndex);
            }
        }

        private void SessionALoSAlarmCleared(object sender, ProtectionSwitchingPonEventArgs e)
        {
            OnSessionAAlarmCleared(e);
        }

        /// <summary>
        /// Mirrors the session A handler: it switches back only when the PON is active on B and B's
        /// static registration is set.
        /// </summary>
        private void SessionBLoSAlarmSet(object sender, ProtectionSwitchingPonEventArgs e)
        {
            OnSessionBAlarmSet(e);
            if (Type != ProtectionSwitchingType.TypeC &&
                !ponInfo[e.PonIndex].IsActiveOnSessionA && IsSessionBStaticLinkRegistrationSet)
            {
                if (sessionB.ShouldSwitchAllPonsTogether)
                    GetActiveEponPorts().ForEach(PerformSwitch);
                else
                    PerformSwitch(e.PonIndex);
            }
        }

        private void SessionBLoSAlarmCleared(object sender, ProtectionSwitchingPonEventArgs e)
        {
            OnSessionBAlarmCleared(e);
        }

        /// <summary>
        /// Forwards each raw byte block that session A transmits to session B's connection
        /// unchanged while reflection is on. A send failure is swallowed, so it does not propagate
        /// into session A's transmit event.
        /// </summary>
        private void ReflectBytesAToB(object sender, Templates.TemplateBytesEventArgs e)
        {
            if (SessionB != null && IsProvisioningReflected)
            {
                try
                {
                    SessionB.Connection.Comm.SendRaw(e.Bytes);
                }
                catch { }
            }
        }

        #endregion

        #endregion

        #region Other functions


        /// <summary>
        /// TypeA flips its GPIO state on every switch, with or without session B, while the active
        /// side flips only when session B exists.
        /// </summary>
        private void InvertIsActive(int ponIndex)
        {
            if (Type == ProtectionSwitchingType.TypeA)
                ponInfo[ponIndex].ToggleTypeAGpioState();
            if (SessionB != null)
                ponInfo[ponIndex].IsActiveOnSessionA = !ponInfo[ponIndex].IsActiveOnSessionA;
        }

        /// <summary>
        /// Gets whether or not the PONs are a delayed switch or not.  Requires not have mixed configurations 
        /// (throws a ProtectionSwitchingException if that is the case)
        /// </summary>
        /// <returns>Whether or not the switch is delayed</returns>
        private bool GetIsDelayedSwitchWithCheck()
        {
            // A PON counts as delayed when it has an input GPIO trigger, and the first enabled PON
            // sets the expectation that every other one must match. Example: PONs 0 and 1 both
            // with triggers return true, while a trigger on PON 0 alone throws.
            var ports = GetActiveEponPorts().ToList();
            if (ports.Count == 0)
                return true;

            bool isDelayed = ponInfo[ports[0]].InputGpioTrigger != null;
            foreach (int i in ports.Skip(1)) // Skip 1 so it doesn't compare to itself.
            {
                bool isDelayedThis = ponInfo[i].InputGpioTrigger != null;
                if (isDelayed != isDelayedThis)
                {
                    throw new ProtectionSwitchingException(
                        "PONs have mixed 'delayed switch' configuration." + Environment.NewLine +
                        "Either all PONs must used delayed switch or none."
                    );
                }
            }

            return isDelayed;
        }

        /// <summary>
        /// Sends the PON's full parameter set to one OLT. The gate values come through the PonInfo
        /// getters, so they are 0 while re-ranging is off. Example: with RttDelta 40, HasSentRtt
        /// false and includeRtt true, 40 is sent, and a repeat call sends 0.
        /// </summary>
        private void SetProtectionSwitchingParams(OltTemplate olt, int ponIndex,
            OltEponPortProtectionSwitchingFlags flags, bool includeRtt)
        {
            int rttDelta = 0;
            if (includeRtt && !ponInfo[ponIndex].HasSentRtt)
            {
                rttDelta = ponInfo[ponIndex].RttDelta;
                ponInfo[ponIndex].HasSentRtt = true;
            }

            olt.Functions.SetProtectionSwitchingParams((ushort)ponIndex, rttDelta,
                ponInfo[ponIndex].DiscoveryGateCount, ponInfo[ponIndex].SyncGateDuration,
                ponInfo[ponIndex].DiscoveryInterval, ponInfo[ponIndex].OutGpioSwitch,
                ponInfo[ponIndex].OutGpioFail, ponInfo[ponIndex].InputGpioTrigger,
                flags, EponLoSAlarmSoakTime);
        }

        /// <summary>
        /// Returns null when session A or a listed session B is not among the given sessions.
        /// Malformed XML throws, and any group built so far is disposed first.
        /// </summary>
        public static ProtectionSwitchingGroup ReadFromXmlElement(
            IEnumerable<Session> sessions, XmlElement element)
        {
            ProtectionSwitchingGroup ret = null;
            try
            {
                // Type is parsed first, and the SessionA child is required. Sessions are matched
                // by comparing their ConnectionInfo with the saved value.
                ProtectionSwitchingType type = (ProtectionSwitchingType)Enum.Parse(
                    typeof(ProtectionSwitchingType), element.GetAttribute("Type"));

                XmlElement sessionAElement = element.ChildNodes.Cast<XmlElement>().
                    First(e => e.Name == "SessionA");
                NamedConnectionInfo connInfoA = NamedConnectionInfo.Parse(
                    sessionAElement.GetAttribute("ConnectionInfo"));
                Session sessionA = sessions.FirstOrDefault(s => s.ConnectionInfo.Equals(connInfoA));
                if (sessionA == null)
                    return null;

                XmlElement sessionBElement = element.ChildNodes.Cast<XmlElement>().
                    FirstOrDefault(e => e.Name == "SessionB");
                Session sessionB = null;
                if (sessionBElement != null)
                {
                    NamedConnectionInfo connInfoB = NamedConnectionInfo.Parse(
                        sessionBElement.GetAttribute("ConnectionInfo"));
                    sessionB = sessions.FirstOrDefault(s => s.ConnectionInfo.Equals(connInfoB));
                    if (sessionB == null)
                        return null;
                }

                // The constructor fills in defaults, and the saved session state and settings then
                // overwrite them; each SessionInfo also checks its own connection info.
                ret = new ProtectionSwitchingGroup(type, sessionA, sessionB);
                ret.sessionA.ReadFromXmlElement(sessionAElement);
                if (sessionBElement != null)
                    ret.sessionB.ReadFromXmlElement(sessionBElement);
                ret.StaticRegOptions = (StaticRegistrationProtectionOptions)
                    Enum.Parse(typeof(StaticRegistrationProtectionOptions),
                        element.GetAttribute("StaticRegOptions"));
                ret.HoldoverFlags = (HoldoverFlags)Enum.Parse(typeof(HoldoverFlags),
                    element.GetAttribute("HoldoverFlags"));
                ret.HoldoverInterval = TimeSpan.Parse(element.GetAttribute("HoldoverInterval"));

                XmlElement infoListElement = element.ChildNodes.Cast<XmlElement>().
                    First(e => e.Name == "PonInfos");
                // Each saved PON replaces the default entry for its index. Indices that were not
                // saved keep the constructor defaults, with only PON 0 enabled.
                foreach (XmlElement ponElement in infoListElement.ChildNodes)
                {
                    int idx = int.Parse(ponElement.GetAttribute("PON"));
                    ret.ponInfo[idx] = PonInfo.ReadFromXmlElement(ret, ponElement);
                }

                // Reflection and the CDSR are applied last, after every setting has loaded.
                if (bool.Parse(element.GetAttribute("IsProvisioningReflected")))
                    ret.StartReflectingProvisioning();
                else
                    ret.StopReflectingProvisioning();

                if (bool.Parse(element.GetAttribute("IsCdsrRunning")))
                    ret.StartCdsr();
                else
                    ret.StopCdsr();

                return ret;
            }
            catch
            {
                if (ret != null)
                    ret.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Writes the enum text or the text null; ParseNullableGpio reverses this, and a name that
        /// cannot be parsed throws from Enum.Parse.
        /// </summary>
        private static string NullableGpioToString(OltGpioPurpose? gpio)
        {
            if (gpio.HasValue)
                return gpio.ToString();
            return "null";
        }

        private static OltGpioPurpose? ParseNullableGpio(string str)
        {
            if (str == "null")
                return null;
            return (OltGpioPurpose)Enum.Parse(typeof(OltGpioPurpose), str);
        }

        public event ProtectionSwitchingPonEventHandler Switched;
        public event ProtectionSwitchingPonEventHandler SessionAAlarmSet;
        public event ProtectionSwitchingPonEventHandler SessionAAlarmCleared;
        public event ProtectionSwitchingPonEventHandler SessionBAlarmSet;
        public event ProtectionSwitchingPonEventHandler SessionBAlarmCleared;

        /// <summary>
        /// An unknown index throws KeyNotFoundException from the dictionary.
        /// </summary>
        public PonInfo this[int idx]
        {
            get { return ponInfo[idx]; }
        }
        #endregion
        /// <summary>
        /// Set once in the constructor; sessionB is null for a single-OLT group.
        /// </summary>
        private SessionInfo sessionA;
        private SessionInfo sessionB;

        private const byte BytesRx = 1;

        /// <summary>
        /// One entry for each EPON port index of session A's OLT, created in the constructor and
        /// replaced per index by ReadFromXmlElement.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, PonInfo> ponInfo;
        /// <summary>
        /// The count of outstanding suppression requests; mirroring to B happens only at 0. It
        /// starts at 1, so a new group does not mirror.
        /// </summary>
        private int suppressReflectionRequests;
    }
}
