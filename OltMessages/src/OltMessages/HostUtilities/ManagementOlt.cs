using System;
using System.Collections;

using OltCommunicationLib;
using Utilities;

namespace OltMessages.HostUtilities
{
    /// <summary>
    /// Holds high level routines for managing the OLT and it's links.
    /// </summary>
    public class ManagementOlt
    {
        /// <summary>
        /// Compared against the cached reply's MAC in OltInfo; while the two differ, every OltInfo
        /// read sends the query again.
        /// </summary>
        static MacAddress oltMac = null;
        /// <summary>
        /// Cached information on the OLT
        /// </summary>
        private static GetOltInformationMessage goim = null;
        /// <summary>
        /// Cached information on links
        /// </summary>
        private static Hashtable linkInfo = new Hashtable();

        /// <summary>
        /// The handler is attached only for the length of one upgrade and detached afterwards, so
        /// it routes to connection 0 only while Upgrade runs.
        /// </summary>
        public static void UpgradePers(string PersFile)
        {
            FirmwareUpgrader fu;
            fu = new FirmwareUpgrader(new System.IO.FileInfo(PersFile), "app");

            fu.sendMessage += new MessageSender(Upgrader_SendMessage);
            fu.Upgrade();
            fu.sendMessage -= new MessageSender(Upgrader_SendMessage);
        }

        private static Message Upgrader_SendMessage(Message m)
        {
            // The 60000000 timeout goes to SendMessage as it is, without the "* 1000" scaling that
            // SendMsg(msg, timeToWait) applies.
            return OltCommunicationLib.OltCommAccessPoint.GetOltConnection(0).SendMessage(m, 60000000);
        }

        public static void Init()
        {
            // Dropping the cached reply makes the next OltInfo read query the OLT again.
            goim = null;
        }

        /// <summary>
        /// This resets the statistics for the OLT.
        /// </summary>
        public static void ResetOltStatistics()
        {
            ProvOlt.ResetOltStatistics();
            // The fixed two-second pause runs before control returns to the caller, after the
            // reset request.
            System.Threading.Thread.Sleep(2 * 1000);
        }

        /// <summary>
        /// NNI labels are numbered after the EPON labels. With 2 EPON ports, NNI label 3
        /// corresponds to EPON label 1. An NNI label below numEponPorts wraps in the ushort cast
        /// and matches nothing.
        /// </summary>
        public static bool CorrespondingPorts(PortLabel epon, PortLabel nni)
        {
            return epon.portLabel == (ushort)(nni.portLabel - OltInfo.numEponPorts);
        }

        /// <summary>
        /// Gets the information on the OLT.  Caches the information.
        /// </summary>
        public static GetOltInformationMessage OltInfo
        {
            get
            {
                // The first read sends the query and caches the filled reply. Later reads reuse it
                // until Init or ClearOltInfo clears it.
                if (goim == null)
                {
                    goim = new GetOltInformationMessage();
                    SendMsg(goim);
                }

                // Setting OltMac to a value other than the cached one makes this read query the
                // OLT again.
                if (goim.oltMac != oltMac)
                {
                    SendMsg(goim);
                }
                return goim;
            }
        }

        /// <summary>
        /// Gets the state of the OLT
        /// </summary>
        /// <returns>true iff the OLT is enabled.</returns>
        public static bool IsOltEnabled()
        {
            return ProvOlt.GetOltEnabled() == 1;
        }

        /// <summary>
        /// Resets the OLT NVS area to it's defaults and then resets the OLT.
        /// </summary>
        public static void ResetNvs()
        {
            Status("Resetting NVS");
            ProvOlt.RestoreOltDefaults();
            // The defaults must finish writing to NVS before the reset, so the wait uses
            // NvsWriteTime from the settings.
            System.Threading.Thread.Sleep(NetworkChangerSettings.Ns.NvsWriteTime);
            ResetOlt();
        }

        /// <summary>
        /// Resets the OLT.
        /// </summary>
        public static void ResetOlt()
        {
            // ResetOlt returns only when the OLT answers again or the polling limit in
            // WaitForOltBoot throws.
            ProvOlt.ResetOlt();
            WaitForOltBoot();
        }

        /// <summary>
        /// The mac address of the OLT
        /// </summary>
        public static MacAddress OltMac
        {
            get
            {
                return oltMac;
            }
            set
            {
                oltMac = value;
            }
        }

        /// <summary>
        /// Gets the link info for a link.  The data is cached.
        /// </summary>
        /// <param name="link">the link we are interested in.</param>
        /// <returns>The information on the link.</returns>
        public static OnuInformation GetLinkInfo(MacAddress link)
        {
            // Entries stay cached until RefreshOnuInfo. An entry fetched before a link moved ports
            // stays stale until then.
            if (linkInfo.ContainsKey(link))
            {
                return (OnuInformation)linkInfo[link];
            }
            // A cache miss queries the OLT on connection 0.
            OnuInformation oi = InfoCollector.GetOnuInformation(link, OltCommunicationLib.OltCommAccessPoint.GetOltConnection(0));
            linkInfo[link] = oi;
            return oi;
        }

        /// <summary>
        /// This refresh all ONU info
        /// </summary>
        public static void RefreshOnuInfo()
        {
            linkInfo.Clear();
        }

        /// <summary>
        /// This now refreshes all info that was got on the OLT.
        /// </summary>
        public static void ClearOltInfo()
        {
            goim = null;
        }

        /// <summary>
        /// This returns the connection to the OLT
        /// </summary>
        private static OltMessaging oltMessaging
        {
            get
            {
                return OltCommunicationLib.OltCommAccessPoint.GetOltConnection(0);
            }
        }

        /// <summary>
        /// This sends a message to the OLT with the standard OLT timeout
        /// </summary>
        /// <param name="msg">The message to send</param>
        /// <returns>The response message.</returns>
        private static Message SendMsg(Message msg)
        {
            // Both SendMsg overloads need connection 0 to exist. Without it they throw instead of
            // returning null.
            if (OltCommunicationLib.OltCommAccessPoint.GetOltConnection(0) != null)
            {
                return OltCommunicationLib.OltCommAccessPoint.GetOltConnection(0).SendMessage(msg);
            }
            throw new Exception("Expected a message sender!");
        }

        private static void Status(string s)
        {
            ProvDebug.Status("ManagementOlt: " + s);
        }

        /// <summary>
        /// This sends a message to the OLT with a given timeout.
        /// </summary>
        /// <param name="msg">The message to send to the OLT</param>
        /// <param name="timeToWait">The number of milliseconds to wait for a reply.</param>
        /// <returns>A message from the OLT as a reply.</returns>
        private static Message SendMsg(Message msg, int timeToWait)
        {
            if (OltCommunicationLib.OltCommAccessPoint.GetOltConnection(0) != null)
            {
                // timeToWait is multiplied by 1000 before it is passed on. WaitForOltBoot passes
                // 1000, which reaches SendMessage as 1000000.
                return OltCommunicationLib.OltCommAccessPoint.GetOltConnection(0).SendMessage(msg, timeToWait * 1000);
            }
            throw new Exception("Expected a message sender!");
        }

        /// <summary>
        /// This gets the set of links registered on the OLT
        /// </summary>
        /// <param name="oltEpon">The OLT epon port we are interested in</param>
        /// <returns>A set of links on the port we are interested in.</returns>
        public static MacAddress[] GetLinksRegistered(PortLabel oltEpon)
        {
            // The OLT returns links on every port. The port filter relies on GetLinkInfo, which
            // may send one query per link not yet cached.
            MacAddress[] ret = ProvOlt.GetLinksRegistered();
            ArrayList al = new ArrayList();
            foreach (MacAddress m in ret)
            {
                if (GetLinkInfo(m).eponPort == oltEpon.portLabel)
                {
                    al.Add(m);
                }
            }
            return (MacAddress[])al.ToArray(typeof(MacAddress));
        }

        /// <summary>
        /// This reregisters the network, first by enabling and then by waiting
        /// for all nodes to boot.
        /// </summary>
        public static void ReRegisterNetwork()
        {
            EnableOlt();
            WaitForDiscoveriesToEnd();
            Status("Done reregistering network!");
        }

        /// <summary>
        /// Sets the discovery rate to the faster rate.
        /// </summary>
        public static void SetDiscoveryRate()
        {
            // The loop condition reads OltInfo, so goim is filled before the body reads
            // goim.oltMac directly.
            for (int i = 0; i < OltInfo.numEponPorts; ++i)
            {
                MessageDiscoveryParameters msgDiscoveryParameters = new MessageDiscoveryParameters();
                msgDiscoveryParameters.oltEpon = PortLabel.GetOltEponLabel(goim.oltMac, (byte)i);
                // The current parameters are read first so that the set writes back every field
                // unchanged except discoveryPeriod.
                msgDiscoveryParameters.SetToGetMessage();
                SendMsg(msgDiscoveryParameters);
                Status ("Setting PON " + i + " discovery rate to " + NetworkChangerSettings.Ns.DiscoveryRate);
                msgDiscoveryParameters.discoveryPeriod = (ushort)
                    NetworkChangerSettings.Ns.DiscoveryRate;
                msgDiscoveryParameters.SetToSetMessage();
                SendMsg(msgDiscoveryParameters);
            }
        }

        /// <summary>
        /// This routine waits for the network to reregister after
        /// an ENABLE OLT
        /// </summary>
        public static void WaitForDiscoveriesToEnd()
        {
            Status("Waiting for discoveries to end");
            SetDiscoveryRate();

            OltCommunicationLib.AutonomousMessageCapture amc;
            // Capture starts before the wait so that discoveries arriving during the first sleep
            // are counted.
            amc = new OltCommunicationLib.AutonomousMessageCapture(oltMessaging);
            amc.StartCapture(new Type[] { typeof(AutonomousLinkDiscoveredMessage) });

            Utilities.StopWatch to = new Utilities.StopWatch();
            long maxLinks = 0;

            // The limit is (DiscoveryRate * 1024 + OnuRebootTime) / 1000 seconds. A rate of 100
            // and a reboot time of 30000 give 132400 / 1000, about 132 seconds.
            DateTime abortTime = DateTime.Now.AddSeconds(
                (NetworkChangerSettings.Ns.DiscoveryRate * 1024 +
                NetworkChangerSettings.Ns.OnuRebootTime) / 1000);

            Status("Now: " + DateTime.Now + " Time we abort: " + abortTime);

            try
            {
                // The loop ends normally only after LinkRegistrationWait milliseconds pass with no
                // new discovery. Every discovery restarts that quiet period.
                while (true)
                {
                    if (DateTime.Now > abortTime)
                    {
                        throw new ProvisioningException("Maximum wait time reached!  Aborting.");
                    }
                    // Timer_us is in microseconds, so LinkRegistrationWait * 1000 expresses the
                    // setting's milliseconds in microseconds.
                    if (to.Timer_us > NetworkChangerSettings.Ns.LinkRegistrationWait * 1000)
                    {
                        break;
                    }
                    Status("Waiting " + NetworkChangerSettings.Ns.LinkRegistrationWait + " for register!");
                    System.Threading.Thread.Sleep(NetworkChangerSettings.Ns.LinkRegistrationWait);

                    while (amc.NumCaptured > 0)
                    {
                        AutonomousLinkDiscoveredMessage alr = (AutonomousLinkDiscoveredMessage)(amc.GetNext()
                            as AutonomousLinkDiscoveredMessage);
                        // Every discovery counts, including repeats of the same link, so a link
                        // that keeps re-registering can trip this limit.
                        ++maxLinks;
                        if (maxLinks > NetworkChangerSettings.Ns.MaximumNumberOfRegistrationsSeenBeforeWeDeclareAnIncorrectlyOperatingOlt)
                        {
                            throw new ProvisioningException("Over " +
                                NetworkChangerSettings.Ns.MaximumNumberOfRegistrationsSeenBeforeWeDeclareAnIncorrectlyOperatingOlt
                                + " registrations seen OLT has problems");
                        }
                        to.Reset();
                        Status("Discovered " + alr.linkMac);
                    }
                }
            }
            finally
            {
                // Capture is stopped even when a limit throws, so no capture stays active on the
                // connection.
                amc.StopCapture();
            }
            Status("Done waiting for discoveries to end");
        }

        /// <summary>
        /// This routine disables the OLT.
        /// </summary>
        public static void DisableOlt()
        {
            ProvOlt.DisableOlt();
        }

        /// <summary>
        /// This routine enables the OLT.
        /// </summary>
        public static void EnableOlt()
        {
            #region TELBEZO Management

            // The TELBEZO step runs only when both settings are on. A failure is only reported and
            // does not stop the enable.
            if (InteropSettings.Settings.changeTelbezoManagement && InteropSettings.Settings.enableTelbezoManagement)
            {
                try
                {
                    // Only these two product codes receive the TELBEZO management message.
                    if (OltInfo.productCode == 8642 || OltInfo.productCode == 14115)
                    {
                        TelbezoManagementMessage msg = new TelbezoManagementMessage();
                        // The current state is read first so that the set changes only the enabled
                        // field.
                        msg.SetToGetMessage();
                        SendMsg(msg);
                        msg.enabled = 1;
                        msg.SetToSetMessage();
                        SendMsg(msg);
                    }
                }
                catch (Exception)
                {
                    Status("Failed to enable TELBEZO mode");
                }
            }

            #endregion

            // VLAN stuffing, report mode and OAM support are all applied before ProvOlt.EnableOlt,
            // while the OLT is still disabled.
            SetVlanStuffing();

            #region Report Mode

            if (InteropSettings.Settings.changeReportMode)
            {
                ProvOlt.SetReportMode(InteropSettings.Settings.reportMode);
            }

            #endregion

            #region Org Support
            if (InteropSettings.Settings.changeOamSupport)
            {
                // One message is sent for every OamSupport value. Each is enabled when its bit is
                // set in oamSupport and disabled otherwise, so cleared options are turned off too.
                OamSupport[] oamSupportOptions = (OamSupport[])Enum.GetValues(typeof(OamSupport));
                foreach (OamSupport oamOpt in oamSupportOptions)
                {
                    OamExtensionSetTlv tlv;
                    switch (oamOpt)
                    {
                        case OamSupport.Telbezo:
                            tlv = new OamExtensionSetTlvTelbezo(0, ((((byte)InteropSettings.Settings.oamSupport) & ((byte)oamOpt)) != 0) ?
                                OamExtensionSetState.Enabled : OamExtensionSetState.Disabled);
                            break;
                        case OamSupport.Ixnedex:
                            tlv = new OamExtensionSetTlvTek(0, ((((byte)InteropSettings.Settings.oamSupport) & ((byte)oamOpt)) != 0) ?
                                OamExtensionSetState.Enabled : OamExtensionSetState.Disabled);
                            break;
                        // Adding a member to OamSupport without a case here makes EnableOlt throw.
                        default:
                            throw new InvalidOperationException("Unknown OAM type");
                    }

                    {
                        HostIfOamExtensionSetSupport msg = new HostIfOamExtensionSetSupport();
                        msg.SetToSetMessage();
                        msg.olt = new OltCommunicationLib.TaggedOltLabel((MacAddress)ManagementOlt.OltInfo.oltMac);
                        msg.tlv = tlv;
                        SendMsg(msg);
                    }
                }
            }
            #endregion

            // The wait after enabling uses TimeToWaitAfterEnableOlt. Callers that need the links
            // registered also call WaitForDiscoveriesToEnd.
            ProvOlt.EnableOlt();
            Status("Sleeping after enable OLT for "
                + NetworkChangerSettings.Ns.TimeToWaitAfterEnableOlt);
            System.Threading.Thread.Sleep(NetworkChangerSettings.Ns.TimeToWaitAfterEnableOlt);
        }

        static void SetVlanStuffing()
        {
            // Any other stuffing option leaves the OLT setting untouched.
            if (NetworkChangerSettings.Ns.VlanStuffing == VlanStuffingOption.Insert ||
                NetworkChangerSettings.Ns.VlanStuffing == VlanStuffingOption.Default )
            {
                try
                {
                    HostIfVlanStuffingOption msgvs = new HostIfVlanStuffingOption();
                    msgvs.SetToGetMessage();
                    // The value is read first so that the set is sent only when the OLT differs
                    // from the setting. The comparison is between byte values of the two enums.
                    SendMsg(msgvs);
                    /// See if it is set and maybe set it if it was not
                    if ((byte)msgvs.insertTags != (byte)NetworkChangerSettings.Ns.VlanStuffing)
                    {
                        msgvs.SetToSetMessage();
                        msgvs.insertTags = NetworkChangerSettings.Ns.VlanStuffing;
                        SendMsg(msgvs);
                    }
                }
                catch (OltCommunicationLib.FailedReturnCodeException e)
                {
                    ///some OLTs do not support this feature.
                    if (e.ReturnCode != OltCommunicationLib.ReturnCodes.ParameterOutOfRange)
                        throw;
                }
            }
        }

        /// <summary>
        /// Shorthand used by WaitForOltBoot.
        /// </summary>
        private static NetworkChangerSettings Ns
        {
            get
            {
                return NetworkChangerSettings.Ns;
            }
        }

        /// <summary>
        /// Waits for the OLT to reboot.
        /// </summary>
        public static void WaitForOltBoot()
        {
            Status("Waiting for OLT to boot.");
            // A reply to this query is taken to mean the OLT has finished booting.
            GetOltInformationMessage msg = new GetOltInformationMessage();
            msg.SetToGetMessage();
            Utilities.StopWatch to = new Utilities.StopWatch();
            while (true)
            {
                // SecondsForOLTPolling is converted to microseconds to compare with Timer_us.
                if (to.Timer_us > Ns.SecondsForOLTPolling * 1000 * 1000)
                {
                    throw new ProvisioningException("While polling OLT for reset "
                            + "using GetOltInformationMessage, it has not responded "
                            + "after " + Ns.SecondsForOLTPolling + " seconds so "
                            + "we think it has died");
                }
                try
                {
                    // Each attempt passes 1000, which SendMsg multiplies by 1000.
                    SendMsg(msg, 1000);
                }
                catch (System.Net.Sockets.SocketException)
                {
                    Status("OLT boot: " + to.Trace() + " of " + Ns.SecondsForOLTPolling + " secs max");
                    // A socket error gets a one-second pause before the next attempt.
                    System.Threading.Thread.Sleep(1000);
                    continue;
                }
                catch (OltCommunicationLib.NoOltResponseException)
                {
                    Status("OLT boot: " + to.Trace() + " of " + Ns.SecondsForOLTPolling + " secs max");

                    // No pause here: the attempt that failed has already waited for its reply.
                    continue;
                }
                catch (OltCommunicationLib.WrongCorrelationTagException)
                {
                    Status("OLT boot: BAD CORRELATION! " + to.Trace() + " of " + Ns.SecondsForOLTPolling);
                    // A reply with the wrong correlation tag gets a two-second pause before the
                    // next attempt.
                    System.Threading.Thread.Sleep(2000);
                    continue;
                }
                break;
            }
        }

        /// <summary>
        /// This routine blocks a batch of links.
        /// </summary>
        /// <param name="links">The set of links to be blocked.</param>
        /// <param name="oltEpon">the OLT port these are on.</param>
        public static void BlockLinks(PortLabel oltEpon, params MacAddress[] links)
        {
            // Links are blocked one request at a time in the given order. An empty list sends
            // nothing.
            foreach (MacAddress m in links)
            {
                ProvOlt.BlockLink(oltEpon, m);
            }
        }

        /// <summary>
        /// This routine unblocks a batch of links.
        /// </summary>
        /// <param name="links">The set of links to be unblocked.</param>
        /// <param name="oltEpon">the OLT port these are on.</param>
        public static void UnblockLinks(PortLabel oltEpon, params MacAddress[] links)
        {
            foreach (MacAddress m in links)
            {
                ProvOlt.UnblockLink(oltEpon, m);
            }
        }

        public static void UnblockLinksNoWait()
        {
            // Unlike UnblockLinksWithWait, this returns without waiting for the unblocked links to
            // register again.
            for (byte i = 0; i < OltInfo.numEponPorts; ++i)
            {
                PortLabel oltEpon = PortLabel.GetOltEponLabel(OltInfo.oltMac, i);
                MacAddress[] ba = ProvOlt.GetBlockedLinks(oltEpon);
                if (ba.Length != 0)
                {
                    ManagementOlt.UnblockLinks(oltEpon, ba);
                }
            }
        }

        /// <summary>
        /// This gets all the links that are blocked on a link and unblocks them
        /// after waiting for them to be reregistered.
        /// </summary>
        public static void UnblockLinksWithWait()
        {
            ArrayList links = new ArrayList();
            for (byte i = 0; i < OltInfo.numEponPorts; ++i)
            {
                PortLabel oltEpon = PortLabel.GetOltEponLabel(OltInfo.oltMac, i);
                MacAddress[] ba = ProvOlt.GetBlockedLinks(oltEpon);
                if (ba.Length != 0)
                {
                    foreach (MacAddress m in ba)
                    {
                        // A link reported on more than one port is waited for only once.
                        if (!links.Contains(m))
                        {
                            links.Add(m);
                        }
                    }
                    ManagementOlt.UnblockLinks(oltEpon, ba);
                }
            }
            // ReregisterLinks starts its capture only after every port has been unblocked.
            ReregisterLinks((MacAddress[])links.ToArray(typeof(MacAddress)));
        }

        /// <summary>
        /// This routine reregisters a set of ONUs and then enables them.
        ///</summary>
        ///<param name="onuMacs">The set of ONUs we are interested in.</param>
        public static void ReregisterLinks(params MacAddress[]  onuMacs)
        {
            /// This is needed so that ONU's that do not get reregistered
            /// can be detected.
            ArrayList toFind = new ArrayList(onuMacs);


            Status("Increasing discovery rate");
            // The faster discovery rate is set before capture starts.
            SetDiscoveryRate();

            Status("Waiting for discoveries to end");

            DateTime now = DateTime.Now;
            DateTime abortTime = DateTime.Now.AddMinutes(
                NetworkChangerSettings.Ns.MinutesToWaitForReregistration);

            OltCommunicationLib.AutonomousMessageCapture amc;
            amc = new OltCommunicationLib.AutonomousMessageCapture(oltMessaging);
            amc.StartCapture(new Type[] { typeof(AutonomousLinkDiscoveredMessage) });

            Utilities.StopWatch to = new Utilities.StopWatch();
            try
            {
                // The loop keeps going until abortTime, or until the quiet period has passed with
                // every expected link seen. The inner loop has no sleep, so the outer loop polls
                // continuously.
                while (DateTime.Now < abortTime && 
                    (to.Timer_us < (NetworkChangerSettings.Ns.LinkRegistrationWait * 1000) ||
                    toFind.Count != 0))
                {
                    while (amc.NumCaptured > 0 && DateTime.Now < abortTime)
                    {
                            // Any discovery restarts the quiet period, including discoveries of
                            // links not being waited for.
                            to.Reset();
                            AutonomousLinkDiscoveredMessage alr = (AutonomousLinkDiscoveredMessage)amc.GetNext();
                            Status("Discovered " + alr.linkMac);
                            if (toFind.Contains(alr.linkMac))
                            {
                                Status("Saw ONU we reset register after "
                                    + (DateTime.Now - now));
                                toFind.Remove(alr.linkMac);
                            }
                    }
                }

                // Missing links are reported before a timeout, so the exception names the links
                // that never came back.
                if (toFind.Count != 0)
                {
                    string s = "Never saw registrations for: ";
                    foreach (MacAddress m in toFind)
                    {
                        s += m.ToString() + ' ';
                    }
                    throw new ManagementException(s);
                }
                
                // Reaching here past abortTime with every link found means discoveries were still
                // arriving when the limit hit.
                if (DateTime.Now > abortTime)
                {
                    throw new ManagementException("Links were still registering "
                        + "after " + (abortTime - now)
                        + " (this is odd so we are aborting");
                }
            }
            finally
            {
                amc.StopCapture();
            }
        }

        public static void PerformNetworkOperations(NetworkOperation no)
        {
            // Flags always run in this order: disable, enable, wait, enable ONUs, whatever order
            // the bits are combined in.
            if ((NetworkOperation.DisableOlt & no) != 0)
            {
                ProvOlt.DisableOlt();
            }
            if ((NetworkOperation.EnableOlt & no) != 0)
            {
                EnableOlt();
            }
            if ((NetworkOperation.WaitForDiscover & no) != 0)
            {
                WaitForDiscoveriesToEnd();
            }
            if ((NetworkOperation.EnableAllOnus & no) != 0)
            {
                // The LLID list is read only after any requested enable and wait, so it includes
                // links that registered during them.
                GetLLIDSMessage decodedLLIDs = new GetLLIDSMessage();
                decodedLLIDs.SetToGetMessage();
                SendMsg(decodedLLIDs);
                ProvLink.EnableLinks(decodedLLIDs.LLIDS);
            }
        }

        public static bool IsEponPortLabel(PortLabel p)
        {
            // EPON labels occupy 0 up to numEponPorts - 1.
            if (p.portLabel < OltInfo.numEponPorts)
                return true;
            else
                return false;
        }

        public static bool IsNniPortLabel(PortLabel p)
        {
            // NNI labels follow the EPON labels: from numEponPorts up to numEponPorts +
            // numLnpPorts - 1.
            if (p.portLabel >= OltInfo.numEponPorts &&
                 p.portLabel < (OltInfo.numLnpPorts + OltInfo.numEponPorts))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Gets the virtual mac address corresponding to the portlabel.
        /// </summary>
        public static MacAddress GetMacForOltPortLabel(PortLabel oltPort)
        {
            // The label must belong to this OLT and be either an EPON or an NNI port.
            if (OltInfo.oltMac != oltPort.portMac 
                || (!IsEponPortLabel(oltPort) 
                && !IsNniPortLabel(oltPort)))
            {
                throw new ManagementException("Not a valid PortLabel for this OLT: "
                    + oltPort);
            }

            // The port MAC is the OLT MAC plus the label. Label 3 on an OLT MAC ending in :00
            // gives one ending in :03.
            return new MacAddress(oltPort.portMac.ToLong() + oltPort.portLabel);
        }

        #region Helper Classes
        /// <summary>
        /// This class holds the helper classes for managing the Bridge.
        /// </summary>
        public class Bridge
        {
            private Bridge(){}

            /// <summary>
            /// This routine sets the OLT bridging operation for a given link.  This is one
            /// end of the bridge.  Calling this on one link of the cross-connect will
            /// "bridge" the network by cross connecting this link with other end of the
            /// cross connect.
            /// </summary>
            /// <param name="link">The link to be turned into one end of the bridge.</param>
            /// <param name="bm">The bridging mode to use.</param>
            /// <param name="entries">The number of learning entries.</param>
            /// <param name="upstream">The egress port for messages coming from this link.</param>
            /// <param name="downstream">The egress Port for messages coming from the network.</param>
            /// <param name="floodingEndPoint">The egress port for frames with an unknown destination.</param>
            public static void SetOltBridgingMode(MacAddress link, BridgeModes bm, ushort entries,
                LabelOltQueue upstream, LabelOltQueue downstream, LabelOltQueue floodingEndPoint)
            {
                ProvOlt.Bridge.SetOltBridgingMode(link, bm, entries, upstream, downstream,
                    floodingEndPoint);
            }

            /// <summary>
            /// This routine cross-connects two different links.
            /// </summary>
            /// <param name="linkA">One of the links to cross-connect.</param>
            /// <param name="linkB">The other one of the links to cross-connect.</param>
            public static void AddLinkCrossConnect(MacAddress linkA, MacAddress linkB)
            {
                ProvOlt.Bridge.AddLinkCrossConnect(linkA, linkB);
            }

            /// <summary>
            /// This routine undoes the cross connect for two cross-connected links.
            /// </summary>
            /// <param name="linkA">One of the links to cross-connect.</param>
            /// <param name="linkB">The other one of the links to cross-connect.</param>
            public static void DeleteLinkCrossConnect(MacAddress linkA, MacAddress linkB)
            {
                ProvOlt.Bridge.DeleteLinkCrossConnect(linkA, linkB);
            }

            /// <summary>
            /// This checks to see if two nodes are cross connected.
            /// If the two nodes are not cross-connected, a zero MacAddress
            /// is returned.
            /// </summary>
            /// <param name="link">One of two nodes which may be cross-connected.</param>
            /// <returns>The other one of the two links cross-connected, or a zero mac
            /// address if they are not cross connected.</returns>
            public static MacAddress GetLinkCrossConnect(MacAddress link)
            {
                return ProvOlt.Bridge.GetLinkCrossConnect(link);
            }

        }

        /// <summary>
        /// Holds routines used for managing the OLT layer 3 options.
        /// </summary>
        public class L3
        {
            private L3()
            {
            }

            /// <summary>
            /// This routine sets the parameters for the DHCP learning engine on the OLT.
            /// This routine will take care of turning off the OLT prior to executing
            /// the parameter set command and then enabling the OLT after.
            /// </summary>
            /// <param name="preOp">The network commands to execute prior to the execution of 
            /// this function.</param>
            /// <param name="postOp">The network commands to execute after the execution of
            /// this function.</param>
            /// <param name="mode">The default packet processing mode for DHCP Learning</param>
            /// <param name="maxLearningEntries">The maximum number of DHCP learning entries on the OLT</param>
            /// <param name="dhcpTimerInterval">The granularity of the entry aging timer.</param>
            /// <param name="dhcpResponseTimerTicks">The number of entry aging timer ticks to wait for a response
            /// from the server before forwarding it to the requesting node.</param>
            /// <param name="arpReplyTicks">The number of ticks to wait before generating an ARP reply.</param>
            /// <param name="dhcpRelayAgentIpSa">The IP source address to use for all DHCP messages.</param>
            /// <param name="maxDhcpLeaseTime">The maximum time allowed for a dhcp lease</param>
            /// <param name="extL3Opts">Extended options for layer 3 processing</param>
            /// <param name="reserved">Reserved.</param>
            public static void SetLayer3DhcpParameters(NetworkOperation preOp, NetworkOperation postOp,
                SharedLayer3Modes mode, ushort maxLearningEntries, ushort dhcpTimerInterval,
                ushort dhcpResponseTimerTicks, ushort arpReplyTicks, IpAddress dhcpRelayAgentIpSa,
                uint maxDhcpLeaseTime, ExtendedLayer3Options extL3Opts, ushort reserved)
            {
                // preOp runs before the set and postOp after it. The flags in each run in the
                // fixed order of PerformNetworkOperations.
                ManagementOlt.PerformNetworkOperations(preOp);
                ProvOlt.L3.SetLayer3DhcpParameters(mode, maxLearningEntries,
                    dhcpTimerInterval, dhcpResponseTimerTicks, arpReplyTicks,
                    dhcpRelayAgentIpSa, maxDhcpLeaseTime, extL3Opts, reserved);
                ManagementOlt.PerformNetworkOperations(postOp);
            }

            /// <summary>
            /// This routine sets the parameters for the DHCP learning engine on the OLT.
            /// This automaticall disables the olt and then reenables it. 
            /// </summary>
            /// <param name="mode">The default packet processing mode for DHCP Learning</param>
            /// <param name="maxLearningEntries">The maximum number of DHCP learning entries on the OLT</param>
            /// <param name="dhcpTimerInterval">The granularity of the entry aging timer.</param>
            /// <param name="dhcpResponseTimerTicks">The number of entry aging timer ticks to wait for a response
            /// from the server before forwarding it to the requesting node.</param>
            /// <param name="arpReplyTicks">The number of ticks to wait before generating an ARP reply.</param>
            /// <param name="dhcpRelayAgentIpSa">The IP source address to use for all DHCP messages.</param>
            /// <param name="maxDhcpLeaseTime">The maximum time allowed for a dhcp lease</param>
            /// <param name="extL3Opts">Extended options for layer 3 processing</param>
            /// <param name="reserved">Reserved.</param>
            public static void SetLayer3DhcpParameters(SharedLayer3Modes mode, ushort maxLearningEntries,
                ushort dhcpTimerInterval, ushort dhcpResponseTimerTicks, ushort arpReplyTicks,
                IpAddress dhcpRelayAgentIpSa, uint maxDhcpLeaseTime,
                ExtendedLayer3Options extL3Opts, ushort reserved)
            {
                // The parameters are set with the OLT disabled. It is then re-enabled, discovery
                // is awaited, and all links are enabled.
                ManagementOlt.PerformNetworkOperations(NetworkOperation.DisableOlt);
                ProvOlt.L3.SetLayer3DhcpParameters(mode, maxLearningEntries,
                    dhcpTimerInterval, dhcpResponseTimerTicks, arpReplyTicks,
                    dhcpRelayAgentIpSa, maxDhcpLeaseTime, extL3Opts, reserved);
                ManagementOlt.PerformNetworkOperations(NetworkOperation.EnableOlt | NetworkOperation.WaitForDiscover | NetworkOperation.EnableAllOnus);
            }

            /// <summary>
            /// This routine gets the parameters for the DHCP learning engine on the OLT
            /// </summary>
            /// <returns>The parameters for the DHCP learning engine on the OLT.</returns>
            internal static UtilLayer3DhcpParameters GetLayer3DhcpParameters()
            {
                return ProvOlt.L3.GetLayer3DhcpParameters();
            }

            /// <summary>
            /// This routine gets the DHCP option 82 data on a link. 
            /// </summary>
            /// <param name="link">The link we want option 82 data on.</param>
            /// <returns>the option 82 data for this link</returns>
            public static UtilOption82Data GetDhcpOption82Data(MacAddress link)
            {
                return ProvOlt.L3.GetDhcpOption82Data(link);
            }

            /// <summary>
            /// This routine sets the DHCP option 82 data for a link.
            /// </summary>
            /// <param name="link">The link we will set the option 82 data for.</param>
            /// <param name="data">The data to set the option 82 field to.</param>
            public static void SetDhcpOption82Data(MacAddress link, byte[] data)
            {
                ProvOlt.L3.SetDhcpOption82Data(link, data);
            }

            /// <summary>
            /// This routine gets the dynamic DHCP entries for a link on the OLT.
            /// </summary>
            /// <param name="link">The link for which we are getting a list of DHCP entries.</param>
            /// <returns>The list of dynamic DHCP entries on a link.</returns>
            public static CollDhcpEntries GetL3DynamicEntries(MacAddress link)
            {
                return ProvOlt.L3.GetL3DynamicEntries(link);
            }

            /// <summary>
            /// This routine deletes all of the dynamic DHCP entries on the port.
            /// </summary>
            /// <param name="link">The link to delete dynamic entries on.</param>
            public static void DeleteL3DynamicEntries(MacAddress link)
            {
                ProvOlt.L3.DeleteL3DynamicEntries(link);
            }

            /// <summary>
            /// This routine gets all the static DHCP entries for a link on the OLT.
            /// </summary>
            /// <param name="link">The link for which we are getting static DHCP entries.</param>
            /// <returns>The static DHCP entries which were on the port</returns>
            public static CollDhcpEntries GetL3StaticEntries(MacAddress link)
            {
                return ProvOlt.L3.GetL3StaticEntries(link);
            }
            
            /// <summary>
            /// This routine deletes all the static DHCP entries on the link.
            /// </summary>
            /// <param name="link">The link to delete static entries on.</param>
            public static void DeleteL3StaticEntries(MacAddress link)
            {
                ProvOlt.L3.DeleteL3StaticEntries(link);
            }

            public static CollDhcpEntries GetAllL3IpBridgingEntries()
            {
                return ProvOlt.L3.GetAllL3IpBridgingEntries();
            }

            public static void SetAllL3IpBridgingEntries(params LinkEntry[] entries)
            {
                // Replaces the whole table, sent as numbered chunks.
                SetAddL3IpBridgingEntries(false, entries);
            }

            private static void SetAddL3IpBridgingEntries(bool add, params LinkEntry[] links)
            {
                // Chunks are numbered from 1. Every chunk but the last is sent with 1 and the last
                // with 0. Empty input still sends one final chunk with no links.
                byte index = 1;
                // Space is a running byte count: 2 for the entry count, 6 per link header and 20
                // per DHCP entry. It is kept near 1000 per message.
                ushort space = 2;//Offset for field which tells us the number of entries

                ArrayList linkSet = new ArrayList();
                foreach (LinkEntry linkE in links)
                {
                    ArrayList entriesForLink = new ArrayList();
                    // Flushes before adding a link header that would push the chunk past the
                    // budget.
                    if (space > 994)
                    {
                        if (add)
                        {
                            ProvOlt.L3.AddL3IpBridgingEntries((LinkEntry[])linkSet.ToArray(typeof(LinkEntry)));
                        }
                        else
                        {
                            ProvOlt.L3.SetAllL3IpBridgingEntries(index++, 1,
                                (LinkEntry[])linkSet.ToArray(typeof(LinkEntry)));
                        }
                        space = 2;
                        linkSet.Clear();
                    }
                    space += 6;

                    foreach (DhcpEntry entry in linkE.DhcpEntries)
                    {
                        // A link whose entries overflow the chunk is split. The entries gathered
                        // so far go in this chunk and the rest go under the same link in the next
                        // one.
                        if (space > 1000)
                        {
                            linkSet.Add(new LinkEntry(linkE.Link,
                                (DhcpEntry[])entriesForLink.ToArray(typeof(DhcpEntry))));

                            if (add)
                            {
                                ProvOlt.L3.AddL3IpBridgingEntries((LinkEntry[])linkSet.ToArray(typeof(LinkEntry)));
                            }
                            else
                            {
                                ProvOlt.L3.SetAllL3IpBridgingEntries(index++, 1,
                                    (LinkEntry[])linkSet.ToArray(typeof(LinkEntry)));
                            }
                            // The count restarts at 2 for the new chunk. The link's own 6-byte
                            // header is not counted again for the continued link.
                            space = 2;
                            entriesForLink.Clear();
                            linkSet.Clear();
                        }
                        entriesForLink.Add(entry);
                        space += 20;
                    }
                    linkSet.Add(new LinkEntry(linkE.Link,
                                (DhcpEntry[])entriesForLink.ToArray(typeof(DhcpEntry))));
                }
                if (add)
                {
                    ProvOlt.L3.AddL3IpBridgingEntries((LinkEntry[])linkSet.ToArray(typeof(LinkEntry)));
                }
                else
                {
                    // The final chunk carries 0 to mark the end of the sequence.
                    ProvOlt.L3.SetAllL3IpBridgingEntries(index++, 0,
                        (LinkEntry[])linkSet.ToArray(typeof(LinkEntry)));
                }
            }

            public static void AddL3IpBridgingEntries(params LinkEntry[] entries)
            {
                // Adds entries without the chunk numbering. It splits them at the same size
                // limits.
                SetAddL3IpBridgingEntries(true, entries);
            }
        }
        #endregion
    }
}
