/*
 * Static helpers that provision ONUs through OLT connection 0. They restore defaults, reset
 * devices or their statistics, upgrade a file onto an ONU, and wait for links to be rediscovered
 * by watching autonomous link-discovered messages. PerformOnuOperation chains these by flag in a
 * fixed order, and the delays and deadlines come from NetworkChangerSettings.Ns.
 */
using OltCommunicationLib;
using OltMessages;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using VelvaLin;
using Utilities;


namespace OltMessages.HostUtilities
{
    /// <summary>
    /// Usefull calls for provisioning Onus
    /// </summary>
    public class ManagementOnu
    {
        /// <summary>
        /// Looks up connection 0 on every access. SendMsg checks it for null, but the other callers
        /// here use it directly.
        /// </summary>
        private static OltMessaging oltMessaging { get { return OltCommAccessPoint.GetOltConnection(0); } }

        private static Message SendMsg(Message msg)
        {
            if (OltCommAccessPoint.GetOltConnection(0) != null)
            {
                return OltCommAccessPoint.GetOltConnection(0).SendMessage(msg);
            }
            else
                throw new Exception("Expected a message sender!");
        }

        /// <summary>
        /// Branches are tested in order with a bitwise AND, so the first matching flag group wins.
        /// For example, a value with both a Lynstar flag and TK3713 set returns 3. A value matching
        /// no listed type throws ManagementException.
        /// </summary>
        public static byte OnuMaxLinks(ChipTypes c)
        {
            if ((c & (ChipTypes.LynstarOnu6 | ChipTypes.LynstarOnu4 | ChipTypes.LynstarOnu1)) > 0)
            {
                return 3;
            }
            else if ((c & (ChipTypes.TK3713 | ChipTypes.TK3723 | ChipTypes.TK3733)) > 0)
            {
                return 6;
            }
            else if ((c & ChipTypes.TK3723R) > 0)
            {
                return 8;
            }
            else if ((c & ChipTypes.TK3723BC) > 0)
            {
                return 8;
            }
            else if ((c & ChipTypes.TK3751BC) > 0)
            {
                return 8;
            }
            else if ((c & ChipTypes.TK3753BC) > 0)
            {
                return 8;
            }
            else if ((c & ChipTypes.TK3731BCT) > 0)
            {
                return 8;
            }
            else if ((c & ChipTypes.TK3733BCR) > 0)
            {
                return 8;
            }
            else if ((c & ChipTypes.TK3751BCR) > 0)
            {
                return 8;
            }
            else if ((c & ChipTypes.TK3711BCA) > 0)
            {
                return 8;
            }
            else
            {
                throw new ManagementException("Unhandled chip type");
            }
        }

        private static void Status(string s)
        {
            ProvDebug.Status("ManagementOnu: " + s);
        }

        /// <summary>
        /// Each flag is tested on its own and run in a fixed order: defaults, then reset, then
        /// reregister. NVS writes and their wait therefore finish before any reset.
        /// WriteDefaults|Reregister waits for registrations without resetting.
        /// </summary>
        public static void PerformOnuOperation(OnuOperation op, params MacAddress[] onus)
        {
            if ((((int)op) & (int)OnuOperation.WriteDefaults) != 0)
                ResetNvs(onus);

            if ((((int)op) & (int)OnuOperation.Reset) != 0)
                ResetOnus(onus);

            if ((((int)op) & (int)OnuOperation.Reregister) != 0)
                ReregisterLinks(onus);
        }

        /// <summary>
        /// Uses the HI messages to listen for autonomous registrations and registers the list of mac addresses
        /// </summary>
        /// <param name="onuMacs"></param>
        public static void ReregisterLinks(params MacAddress[] onuMacs)
        {
            // Copies the array so that MACs can be removed as they are seen without touching the
            // caller's array.
            ArrayList macs = new ArrayList(onuMacs);

            Status("Increasing discovery rate");
            ManagementOlt.SetDiscoveryRate();
            Status("Waiting for discoveries to end");

            DateTime start = DateTime.Now;
            DateTime end = DateTime.Now.AddMinutes((NetworkChangerSettings.Ns.MinutesToWaitForReregistration));
            {
                AutonomousMessageCapture capture = new AutonomousMessageCapture(oltMessaging);
                capture.StartCapture(new Type[] { typeof(AutonomousLinkDiscoveredMessage) });


                // Measures quiet time since the last discovery and is reset on every captured
                // message.
                StopWatch t = new StopWatch();
                try
                {
                    // The loop runs until the deadline, and meanwhile until every MAC is seen and
                    // LinkRegistrationWait (scaled by 1000 to compare with Timer_us) has passed
                    // with no new discovery. So it keeps waiting for quiet even after all MACs
                    // appear.
                    while (DateTime.Now < end && (t.Timer_us < NetworkChangerSettings.Ns.LinkRegistrationWait*1000 || macs.Count != 0))
                    {
                        while (capture.NumCaptured > 0 && DateTime.Now < end)
                        {
                            {
                                t.Reset();

                                #region original
                                // The cast relies on the capture being limited to
                                // AutonomousLinkDiscoveredMessage in StartCapture.
                                AutonomousLinkDiscoveredMessage msg = (AutonomousLinkDiscoveredMessage)capture.GetNext();
                                Status("Discovered " + msg.linkMac);
                                if (macs.Contains(msg.linkMac))
                                {
                                    Status("Saw ONU we reset register after " + (DateTime.Now - start).ToString());
                                    macs.Remove(msg.linkMac);
                                }
                                #endregion
                            }


                        }
                    }
                    // Thrown inside the try, so the finally block still stops the capture.
                    if (macs.Count != 0)
                    {
                        string error = "Never saw registrations for: ";
                        foreach (MacAddress mac in macs)
                        {
                            error += mac.ToString() + " ";
                        }
                        throw new ManagementException(error);
                    }
                    // This is reached only with every MAC seen, so passing the deadline here means
                    // discoveries never went quiet.
                    if (DateTime.Now > end)
                        throw new ManagementException("Links were still registering after " + (end - start) + " (this is odd so we are aborting");
                }
                finally
                {
                    // Runs on every exit, including both exceptions above.
                    capture.StopCapture();
                }
            }
        }

        public static void UpgradePers(string PersFile, MacAddress onuMac)
        {
            // The send handler is attached only around Upgrade, so upgrade traffic goes through
            // connection 0 just for this call.
            FirmwareUpgrader Upgrader = new FirmwareUpgrader(new FileInfo(PersFile), "app", onuMac);
            Upgrader.sendMessage += new MessageSender(Upgrader_SendMessage);
            Upgrader.Upgrade();
            Upgrader.sendMessage -= new MessageSender(Upgrader_SendMessage);
        }

        static Message Upgrader_SendMessage(Message m)
        {
            return oltMessaging.SendMessage(m, 60000000);
        }

        public static void ResetOnus(params MacAddress[] macs)
        {
            foreach (MacAddress macAddress in macs)
            {
                ProvOnu.ResetOnu(macAddress);
            }
        }

        /// <summary>
        /// Resets every ONU first, then waits once for all of them, so their re-registrations
        /// overlap.
        /// </summary>
        public static void ResetOnusWithWait(params MacAddress[] macs)
        {
            foreach (MacAddress macAddress in macs)
            {
                ProvOnu.ResetOnu(macAddress);
            }
            ReregisterLinks(macs);
        }

        public static void ResetOnuStatistics(params MacAddress[] macs)
        {
            foreach (MacAddress macAddress in macs)
            {
                ProvOnu.ResetOnuStats(macAddress);
            }
            // A fixed 2000 ms pause follows the statistics resets.
            Thread.Sleep((int)2000);
        }

        /// <summary>
        /// Helper function to restore defaults, reset, and wait for links to register
        /// </summary>
        public static void ResetNvsAndReboot(params MacAddress[] onus)
        {
            foreach (MacAddress onu in onus)
            {
                ProvOnu.RestoreOnuDefaults(onu);
            }

            // Gives the default-restore writes time to finish before the reset, which could
            // otherwise interrupt them.
            Thread.Sleep(NetworkChangerSettings.Ns.TimeToWaitForNvsWritesBeforeOnuReset);

            ResetOnusWithWait(onus);
        }

        /// <summary>
        /// Helper function to restore factory defaults
        /// </summary>
        /// <param name="onus"></param>
        public static void ResetNvs(params MacAddress[] onus)
        {
            foreach (MacAddress onu in onus)
            {
                ProvOnu.RestoreOnuDefaults(onu);
            }
            // Same pause as in ResetNvsAndReboot, but no reset follows here.
            Thread.Sleep(NetworkChangerSettings.Ns.TimeToWaitForNvsWritesBeforeOnuReset);
        }
    }
}
