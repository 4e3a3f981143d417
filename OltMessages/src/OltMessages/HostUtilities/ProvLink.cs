/*
 * Static helpers for link provisioning and discovery. Each helper builds a host-interface message,
 * sets its type and link fields, and sends it with SendMsg. The get helpers return the entries
 * field of the same message object after SendMsg returns. WaitForRegister instead captures
 * autonomous link-discovered messages and polls them until every listed link has been seen or a
 * deadline passes.
 */
using System;
using System.Collections;
using System.Text;
using System.Net.Sockets;
using System.Threading;

using AutoPacker;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;


namespace OltMessages.HostUtilities
{
	/// <summary>
	/// Used to provide a discovery mechanism for finding register links
	/// </summary>	
	public class ProvLink : ProvBase
	{
		private static void Status(string s)
		{
			ProvBase.Debug("ProvLink: " + s);
		}

		public static void RediscoverLinks(params MacAddress[] links) 
		{
			LinkRediscoveryMessage lm = new LinkRediscoveryMessage();
			// Sets the initial size to 10 characters plus 13 per link, so 3 links give 49; the
			// builder grows beyond that if needed.
			StringBuilder sb = new StringBuilder(10 + links.Length * 13);
			sb.Append("Rediscovering: ");
			foreach(MacAddress m in links)
			{
				sb.Append(m + " ");
				// One message object is reused for every link, and only linkMac changes between
				// sends.
				lm.linkMac = m;
				SendMsg(lm);
			}
			Status(sb.ToString());
		}

		public static void EnableLinks(params MacAddress[] links)
		{
			HostIfLinkEnableDisable lm = new HostIfLinkEnableDisable();
			// The enable type is set once before the loop, so every send in it is an enable.
			lm.SetToEnableMessage();
			StringBuilder sb = new StringBuilder(10 + links.Length * 13);
			sb.Append("Enabling: ");
			foreach(MacAddress m in links)
			{
				sb.Append(m + " ");
				lm.link = m;
				SendMsg(lm);
			}
			Status(sb.ToString());
		}

		/// <summary>
		/// Clear the provisioning data of a given ONU.  Note that the data is not erased
		/// from the ONU's NVRAM and will be returned even if the ONU is reset
		/// </summary>
		public static void ClearProvisioning(MacAddress link) 
		{
			ClearAllProvisioningForLinkMessage clpmsg = new ClearAllProvisioningForLinkMessage();
			clpmsg.llidToSendOn = link;
			SendMsg(clpmsg);	
		}

		public static void ClearAllOltDynamicEntries()
		{
			ClearOltDynamicEntiresMessage cdem = new ClearOltDynamicEntiresMessage();
			SendMsg(cdem);
		}

		public static void ClearAllOltStaticEntries(MacAddress link)
		{
			ClearAllStaticEntriesForLink cds = new ClearAllStaticEntriesForLink();
			cds.link = link;
			// Marks the request as a delete of every static entry for the given link.
			cds.SetToDeleteMessage();
			SendMsg(cds);
		}

		public static void ClearAllOltDynamicEntries(MacAddress link)
		{
			ClearAllDynamicEntriesForLink cde = new ClearAllDynamicEntriesForLink();
			cde.link = link;
			cde.SetToDeleteMessage();
			SendMsg(cde);
		}

		public static void AddOltStaticEntries(MacAddress link, MacAddress entry)
		{
			ManageOltStaticEntriesMessage mse = new ManageOltStaticEntriesMessage();
			mse.SetToAddMessage();
			mse.linkToGet = link;
			mse.macToAddDelete = entry;
			SendMsg(mse);
		}

		public static void RemoveOltStaticEntries(MacAddress link, MacAddress entry)
		{
			ManageOltStaticEntriesMessage mse = new ManageOltStaticEntriesMessage();
			mse.SetToDeleteMessage();
			mse.linkToGet = link;
			mse.macToAddDelete = entry;
			SendMsg(mse);
		}

		public static MacAddress[] GetOltStaticEntries(MacAddress link)
		{
			GetOltStaticEntriesMessage getse = new GetOltStaticEntriesMessage();
			Status("Collected OLT static entries");
			getse.SetToGetMessage();
			getse.linkToGet = link;
			SendMsg(getse);
			// Returns whatever the entries field holds once SendMsg has returned for this message
			// object.
			return getse.entries;
		}

		public static MacAddress[] GetOltDynamicEntries(MacAddress link)
		{
			GetOltDynamicEntriesMessage getde = new GetOltDynamicEntriesMessage();
			Status("Collected OLT dynamic entries");
			getde.linkToGet = link;
			getde.SetToGetMessage();
			SendMsg(getde);
			return getde.entries;
		}

		/// <summary>
		/// Waits up to five minutes for the given links to register
		/// </summary>
		/// <param name="links"></param>
		public static void WaitForRegister(params MacAddress[] links)
		{
			Status("Waiting for links to register");
			// The deadline is fixed once at the start and is not extended when a registration
			// arrives.
			int maxWaitMinutes = 5;
			DateTime maxWait = DateTime.Now.AddMinutes(maxWaitMinutes);
			// Serves as a work list; Remove takes out one occurrence, so a link given twice needs
			// two registrations, and an empty list returns after the first sleep.
			ArrayList remainingLinks = new ArrayList(links);

			// capture link register events
			OltMessaging ap = OltCommAccessPoint.GetOltConnection(0);
			AutonomousMessageCapture amc = new AutonomousMessageCapture(ap);
			// Capture starts before the loop and requests only AutonomousLinkDiscoveredMessage, so
			// registrations that arrive between polls are queued rather than missed.
			amc.StartCapture(new Type[]{typeof(AutonomousLinkDiscoveredMessage)});
			
			while(true)
			{
				// Polls every 100 ms, which gives about 3000 passes over the 5 minutes.
				Thread.Sleep(100);
				if (remainingLinks.Count == 0)
				{
					amc.StopCapture();
					Status("Done waiting for links to register");
					return;
				}
				if (DateTime.Now > maxWait)
				{
					// Capture is stopped before the throw, so the timeout path releases it just as
					// the success path does.
					amc.StopCapture();
					throw new ProvisioningException("Waited " + maxWaitMinutes + 
						" minutes and did  not see expected link registrations");
				}

				// Drains every queued message on each pass; a registration from an unlisted link
				// is only logged.
				while(amc.NumCaptured > 0)
				{						
					AutonomousLinkDiscoveredMessage msg = amc.GetNext() 
                      as AutonomousLinkDiscoveredMessage;
					Status("Saw register: " + msg.linkMac);
					if (remainingLinks.Contains(msg.linkMac))
						remainingLinks.Remove(msg.linkMac);					
				}
			}
		}		
	}
}
