/*
 * Pairs a network map of OLTs with a dictionary holding one communication object per OLT, and
 * finds the OLT that carries a given link MAC address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utilities;

using Ixnedex.Utils.Internal;
using OltCommunicationLib;

namespace SharedControls
{
	public class HostNetworkMap
	{
		public NetworkMap Network { get; private set; }
		public Dictionary<NetworkMapOlt, OltCommunication> OltComms { get; private set; }

		public HostNetworkMap()
        {
			Network = new NetworkMap();
			OltComms = new Dictionary<NetworkMapOlt, OltCommunication>();
        }

		public HostNetworkMap(OltCommunication oltComm, NetworkMapOlt netMapOlt)
			: this()
		{
			Network.Olts.Add(netMapOlt);
			OltComms[netMapOlt] = oltComm;
		}

		public NetworkMapOlt GetOltForLink(MacAddress link)
		{

			// Walks each OLT's EPONs, their ONUs and their links, and returns the first OLT with a
			// matching MAC, or the default value if no link matches.
			return Network.Olts.FirstOrDefault(olt => olt.Epons.Any(epon => epon.Onus.Any(onu => onu.Links.Any(l => l.Mac.Equals(link)))));
		}
	}
}
