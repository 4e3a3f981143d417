/*
 * Host-side helpers that drive provisioning and link discovery on the OLT connection at index 0.
 * Most methods loop over MAC addresses, hand each one to ProvLink, and log one summary line
 * through Status, which prefixes the text before passing it to ProvDebug. RediscoverLinks sends a
 * ProvLink rediscovery request and then listens for link-discovered messages on the same
 * connection. It polls until every requested link registers or a ten-minute deadline passes.
 * AreLinksRegistered instead asks ManagementOlt once for the registered links of one EPON port and
 * checks each requested link against that list.
 */
using System;
using MeldeRo;
using System.Collections;
using Utilities;
using OltCommunicationLib;

namespace OltMessages
{
    namespace HostUtilities
    {
        public class ManagementLink
        {
            /// <summary>
            /// Looked up on every access rather than cached, so each use sees whatever connection
            /// index 0 holds at that moment.
            /// </summary>
            private static OltCommunicationLib.OltMessaging oltMessaging
            {
                get
                {
                    return OltCommAccessPoint.GetOltConnection(0);
                }
            }
            static void Status(string s)
            {
                ProvDebug.Status("ManagementLink: " + s);
            }

            /// <summary>
            /// Checks the connection before sending, so a missing connection raises an exception
            /// instead of a call on null.
            /// </summary>
            static Message SendMsg(Message msg)
            {
                if (OltCommAccessPoint.GetOltConnection(0) != null)
                    return oltMessaging.SendMessage(msg);
                else
                    throw new Exception("Expected a message sender!");
            }

            static public void ClearProvisioning(params MacAddress[] links)
            {
                // The capacity is only a starting size and StringBuilder grows past it as needed;
                // for example, three links start at 10 + 3 * 13 = 49 characters.
                System.Text.StringBuilder sb = new System.Text.StringBuilder(10 + links.Length * 13);
                sb.Append("Clear provisioning: ");
                foreach (MacAddress l in links)
                {
                    sb.Append(l.ToString() + " ");
                    // Each link is cleared before the summary is logged, so if one call throws,
                    // the earlier links stay cleared and no status line is written.
                    ProvLink.ClearProvisioning(l);
                }
                Status(sb.ToString());
            }
            static public void ClearAllOltStaticEntries()
            {
                // With no arguments, the links come from ProvOlt; an empty result makes this a
                // no-op.
                ClearAllOltStaticEntries(ProvOlt.GetLinks());
            }
            static public void ClearAllOltStaticEntries(params MacAddress[] links)
            {
                foreach (MacAddress l in links)
                    ProvLink.ClearAllOltStaticEntries(l);
            }
            static public void ClearAllOltDynamicEntries(params MacAddress[] links)
            {
                foreach (MacAddress l in links)
                    ProvLink.ClearAllOltDynamicEntries(l);
            }

            static public void AddOltStaticEntries(MacAddress link, params MacAddress[] entires)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder(10 + entires.Length * 13);
                sb.Append("Olt Static Entry Add: ");
                foreach (MacAddress e in entires)
                {
                    sb.Append(e.ToString() + " ");
                    ProvLink.AddOltStaticEntries(link, e);
                }
                Status(sb.ToString());
            }

            static public void RemoveOltStaticEntries(MacAddress link, params MacAddress[] entires)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder(10 + entires.Length * 13);
                sb.Append("Olt Static Entry Remove " + entires.Length.ToString() + " entries: ");
                foreach (MacAddress e in entires)
                {
                    sb.Append(e.ToString() + " ");
                    ProvLink.RemoveOltStaticEntries(link, e);
                }
                Status(sb.ToString());
            }

            public static void RediscoverLinks(params MacAddress[] links)
            {
                // tell the OLT to clear those links
                ProvLink.RediscoverLinks(links);

                // ArrayList.Remove drops only the first match, so a MAC passed twice needs two
                // registrations before the list empties.
                ArrayList missing = new ArrayList(links);
                DateTime start = DateTime.Now;
                // The deadline is fixed once here and both polling loops compare against it, so a
                // steady stream of registrations cannot keep the inner loop running past it.
                DateTime maxTime = DateTime.Now.AddMinutes(10);
                // create capture for listening
                AutonomousMessageCapture ams = new AutonomousMessageCapture(oltMessaging);

                try
                {
                    // Captures only link-discovered messages; the finally block stops the capture
                    // on every exit, including the exceptions thrown below.
                    ams.StartCapture(new Type[] { typeof(AutonomousLinkDiscoveredMessage) });
                    // loop until all received or 10 minutes (failsafe) expiration
                    while (missing.Count != 0 && DateTime.Now < maxTime)
                    {
                        // Each pass waits 500 ms and then drains the queue; if links A and B
                        // register at 2 s and 5 s, the outer loop ends on the first pass after 5
                        // s.
                        System.Threading.Thread.Sleep(500);
                        // look for messages
                        while (ams.NumCaptured != 0 && DateTime.Now < maxTime)
                        {
                            AutonomousLinkDiscoveredMessage lnm = ams.GetNext() as AutonomousLinkDiscoveredMessage;
                            Status("Registration: " + lnm.linkMac.ToString());
                            // Registrations for links that were not requested are logged but
                            // otherwise ignored.
                            if (missing.Contains(lnm.linkMac))
                            {
                                missing.Remove(lnm.linkMac);
                                Status("Found: " + lnm.linkMac.ToString());
                            }
                        }
                    }
                    // Reaching the time limit while registrations are still queued throws even if
                    // the last pass emptied the missing list; otherwise the missing links are named.
                    if (DateTime.Now >= maxTime && ams.NumCaptured != 0)
                        throw new Exception("Saw continuous registration for 10 minutes.  Assuming there is a problem with the network and aborting");
                    // Any links still missing are listed in the exception text, separated by
                    // spaces.
                    if (missing.Count > 0)
                    {
                        string ls = "";
                        foreach (MacAddress m in missing)
                            ls += m.ToString() + " ";
                        throw new Exception("Did not see registrations for: " + ls);
                    }
                }
                finally
                {
                    // stop capturing
                    ams.StopCapture();
                }
                TimeSpan duration = DateTime.Now - start; // not accurate because we have 500ms sleep above
                Status("Found all links in: " + duration.ToString());
            }
            static public bool AreLinksRegistered(PortLabel oltEpon, params MacAddress[] links)
            {
                // An empty list is rejected rather than being reported as all registered.
                if (links.Length < 1)
                    throw new ManagementException("No links provided");
                bool result = true;
                // The registered list is fetched once per call, so every link is checked against
                // the same snapshot.
                ArrayList llist = new ArrayList(ManagementOlt.GetLinksRegistered(oltEpon));
                Status("Looking for links registered:");
                // The loop does not stop at the first miss, so every link gets a status line; with
                // A registered and B not, both are logged and the result is false.
                foreach (MacAddress m in links)
                {
                    if(!llist.Contains(m))
                    {
                        result = false;
                        Status(m.ToString() + " is not registered");
                    }
                    else
                    {
                        Status(m.ToString() + " is registered");
                    }
                }
                return result;
            }
        }
    }
}
