/*
 * Holds layer-3 DHCP provisioning values on the host and moves them to and from the OLT through
 * ProvOlt.L3. UtilLayer3DhcpParameters and UtilOption82Data keep values in local fields: Set sends
 * those fields, and Get passes the whole object to the provisioning layer. Their internal Update
 * methods replace every field in one call. CollDhcpEntries keeps one DHCP entry array per link MAC
 * and answers lookups on it, throwing UtilityException when a link or entry is absent.
 */
using System.Collections;
using Utilities;
using OltMessages;

namespace OltMessages.HostUtilities
{	
	/// <summary>
	/// The property setters change only local fields; nothing reaches the device until Set is
	/// called.
	/// </summary>
	public class UtilLayer3DhcpParameters : UtilityBase
	{		
		private SharedLayer3Modes mode;
		private ushort maxLearningEntries;
		private ushort dhcpTimerInterval;
		private ushort dhcpResponseTimerTicks;
		private ushort arpReplyTicks;
		/// <summary>
		/// Starts at IpAddress.Default rather than null, so Set has an address to send even before
		/// any Get or assignment.
		/// </summary>
		private IpAddress dhcpRelayAgentIpSa = IpAddress.Default;
		private uint maxDhcpLeaseTime;
		private ExtendedLayer3Options extendedOptionBits;
		private ushort reserved;

		public SharedLayer3Modes Mode
		{
			get { return mode; }
			set { mode = value; }
		}

		public ushort MaxLearningEntries
		{
			get { return maxLearningEntries; }
			set { maxLearningEntries = value; }
		}

		public ushort DhcpTimerInterval
		{
			get { return dhcpTimerInterval; }
			set { dhcpTimerInterval = value; }
		}

		public ushort DhcpResponseTimerTicks
		{
			get { return dhcpResponseTimerTicks; }
			set { dhcpResponseTimerTicks = value; }
		}

		public ushort ArpReplyTicks
		{
			get { return arpReplyTicks; }
			set { arpReplyTicks = value; }
		}

		public IpAddress DhcpRelayAgentIpSa
		{
			get { return dhcpRelayAgentIpSa; }
			set { dhcpRelayAgentIpSa = value; }
		}

		public uint MaxDhcpLeaseTime
		{
			get { return maxDhcpLeaseTime; }
			set { maxDhcpLeaseTime = value; }
		}

		public ExtendedLayer3Options ExtendedOptionBits
		{
			get { return extendedOptionBits; }
			set { extendedOptionBits = value; }
		}

		public ushort Reserved
		{
			get { return reserved; }
			set { reserved = value; }
		}

		/// <summary>
		/// Replaces all nine fields together, so a caller can load a complete parameter set from
		/// one reply.
		/// </summary>
		internal void Update(SharedLayer3Modes mode, ushort maxLearningEntries,
			ushort dhcpTimerInterval, ushort dhcpResponseTimerTicks, 
			ushort arpReplyTicks, IpAddress dhcpRelayAgentIpSa,
			uint maxDhcpLeaseTime, ExtendedLayer3Options extOptBits,
			ushort reserved)
		{
			this.mode = mode;
			this.maxLearningEntries = maxLearningEntries;
			this.dhcpTimerInterval = dhcpTimerInterval;
			this.dhcpResponseTimerTicks = dhcpResponseTimerTicks;
			this.arpReplyTicks = arpReplyTicks;
			this.dhcpRelayAgentIpSa = dhcpRelayAgentIpSa;
			this.maxDhcpLeaseTime = maxDhcpLeaseTime;
			this.extendedOptionBits = extOptBits;
			this.reserved = reserved;
		}

		public void Get()
		{
			ProvOlt.L3.GetLayer3DhcpParameters(this);
		}

		public void Set()
		{
			// Uses VoiceToData as the pre-operation and PublicTrustedData as the post-operation.
			Set(NetworkOperation.VoiceToData, NetworkOperation.PublicTrustedData);
		}

		/// <summary>
		/// Runs preOp, then the set command with the current field values, then postOp; if the
		/// command throws, postOp is skipped.
		/// </summary>
		public void Set(NetworkOperation preOp,
			NetworkOperation postOp)
		{
			// Perform per-network provisioning needed
			ManagementOlt.PerformNetworkOperations(preOp);
			// Do the actual command
			ProvOlt.L3.SetLayer3DhcpParameters(mode, maxLearningEntries,
				dhcpTimerInterval, dhcpResponseTimerTicks, arpReplyTicks,
				dhcpRelayAgentIpSa, maxDhcpLeaseTime, extendedOptionBits,
				reserved);
			// Perform per-network provisioning needed
			ManagementOlt.PerformNetworkOperations(postOp);
		}
	}

	/// <summary>
	/// Keeps the option 82 bytes in a growable list, so AppendBytes can build the payload in pieces
	/// before Set sends it.
	/// </summary>
	public class UtilOption82Data : UtilityBase
	{
		private MacAddress link = MacAddress.Default;
		private ArrayList data = new ArrayList();

		public MacAddress Link
		{
			get { return link; }
			set { link = value; }
		}

		public byte[] Data
		{
			// Each read builds a new byte array from the list, so changing the returned array does
			// not change the stored data.
			get { return (byte[])data.ToArray(typeof(byte)); }
			set 
			{
				data.Clear();
				data.AddRange(value);
			}
		}

		public void AppendBytes(byte[] b)
		{
			data.AddRange(b);
		}

		internal void Update(MacAddress link, byte[] b)
		{
			this.link = link;
			data.Clear();
			data.AddRange(b);
		}

		public void Set()
		{
			// Sends a snapshot taken through Data, for example the 3 bytes left after setting Data
			// to 2 bytes and appending 1.
			ProvOlt.L3.SetDhcpOption82Data(link, Data);
		}

		public void Get()
		{
			ProvOlt.L3.GetDhcpOption82Data(this);
		}
	}

	public class CollDhcpEntries
	{

		/// <summary>
		/// Maps a link MacAddress to its DhcpEntry array, so lookups depend on how MacAddress
		/// compares as a Hashtable key.
		/// </summary>
		private Hashtable ht = new Hashtable();
		
		internal void UpdateEntries(MacAddress link, DhcpEntry[] entries)
		{
			// Replaces any earlier array for the same link instead of merging with it.
			ht[link] = entries;
		}

		public LinkEntry[] GetAllEntries()
		{
			ArrayList objs = new ArrayList();
			LinkEntry le;
			DhcpEntry[] t;
			foreach(MacAddress link in ht.Keys)
			{
				le = new LinkEntry();
				le.Link = link;
				t = (DhcpEntry[])ht[le.Link];
				// The count is the array length cast to ushort, and the order of links follows
				// Hashtable enumeration, which is unspecified.
				le.NumDhcpEntries = (ushort)t.Length;
				le.DhcpEntries = t;
				objs.Add(le);
			}
			return (LinkEntry[])objs.ToArray(typeof(LinkEntry));
		}

		public DhcpEntry[] GetEntries(MacAddress link)
		{
			if (!HasLink(link))
				throw new UtilityException("Link " + link + " not in collection");
			return (DhcpEntry[])ht[link];
		}

		/// <summary>
		/// Returns the first entry whose IP address and VLAN ID both match, and throws if the link
		/// is absent or nothing matches.
		/// </summary>
		public DhcpEntry GetEntry(MacAddress link, IpAddress ip, ushort vid)
		{
			if (!HasLink(link))
				throw new UtilityException("Link " + link + " not in collection");
			foreach(DhcpEntry entry in (DhcpEntry[])ht[link])
			{
				if (entry.IpAddr == ip &&
					entry.VlanId == vid)
				{
					return entry;						
					}
			}
			throw new UtilityException("Entry for " + ip + " VID: " + 
				vid.ToString("X4") + " does not exist in collection");
		}

		public bool HasLink(MacAddress link)
		{
			return ht.ContainsKey(link);
		}

		public bool HasEntry(MacAddress link, IpAddress ip, ushort vid)
		{
			// Throws for an unknown link instead of returning false, so callers that are unsure
			// check HasLink first.
			if (!HasLink(link))
				throw new UtilityException("Link " + link + " not in collection");
			foreach(DhcpEntry entry in (DhcpEntry[])ht[link])
			{
				if (entry.IpAddr == ip &&
					entry.VlanId == vid)
				{
					return true;
				}
			}
			return false;
		}
	}
}
