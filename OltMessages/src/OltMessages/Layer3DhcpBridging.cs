/*
 * Messages for layer-3 DHCP bridging entries. DhcpEntry holds one lease (IP, MAC, VLAN, lease time
 * and age). LinkEntry groups entries under a link MAC, with a count field that sizes the entry
 * array through SizeBasedOnFieldName. Each Host message gets a fixed type and id from its
 * constructor to set, add, get or delete these lists. Only LinkEntry's params constructor derives
 * its count; elsewhere the counts start at 0 and must be set to match the arrays.
 */
namespace OltMessages
{
	using System;

	using AutoPacker;
	using Utilities;

	public class DhcpEntry : AutoPackable
	{
		[MessageField(PackAttributes.Client)]
		public IpAddress IpAddr = IpAddress.Default;

		[MessageField(PackAttributes.Client)]
		public MacAddress mac = MacAddress.Default;

		[MessageField(PackAttributes.Client)]
		public ushort VlanId;

		[MessageField(PackAttributes.Client)]
		public uint LeaseTime;
		[MessageField(PackAttributes.Client)]
		public uint LeaseAge;

		public DhcpEntry()
		{
		}

		/// <summary>
		/// Copies all five values as given.
		/// </summary>
		public DhcpEntry(IpAddress IpAddr, MacAddress mac, ushort VlanId, uint LeaseTime, uint LeaseAge)
		{
			this.IpAddr = IpAddr;
			this.mac = mac;
			this.VlanId = VlanId;
			this.LeaseTime = LeaseTime;
			this.LeaseAge = LeaseAge;
		}
	}

	public class LinkEntry : AutoPackable
	{
		[MessageField(PackAttributes.Client)]
		public MacAddress Link = MacAddress.Default;

		[MessageField(PackAttributes.Client | PackAttributes.E16Bit)]
		public ushort NumDhcpEntries;

		/// <summary>
		/// SizeBasedOnFieldName refers to NumDhcpEntries by a string, so renaming that field means
		/// updating this string too.
		/// </summary>
		[MessageField(PackAttributes.Client, SizeBasedOnFieldName = "NumDhcpEntries")]
		public DhcpEntry[] DhcpEntries = new DhcpEntry[] { };

		public LinkEntry()
		{
		}

		/// <summary>
		/// Sets NumDhcpEntries from entries.Length cast to ushort and keeps the caller's array. For
		/// example, new LinkEntry(mac) with no entries gives a count of 0 and an empty array.
		/// </summary>
		public LinkEntry(MacAddress link, params DhcpEntry[] entries)
		{
			Link = link;
			NumDhcpEntries = (ushort)entries.Length;
			DhcpEntries = entries;
		}
	}


	/// <summary>
	/// Unlike the get form, links here has no SizeBasedOnFieldName, and nothing in this class sets
	/// linkCount from links. linkCount is a byte, so it holds at most 255.
	/// </summary>
	public class HostIfSetAllL3IpBridgingEntries : AutoPackMessage
	{
		[MessageField(PackAttributes.Client | PackAttributes.E8Bit)]
		public byte sequenceNum = 0;

		[MessageField(PackAttributes.Client | PackAttributes.E8Bit)]
		public byte moreToCome = 0;

		[MessageField(PackAttributes.Client | PackAttributes.E16Bit)]
		public byte linkCount = 0;

		[MessageField(PackAttributes.Client | PackAttributes.E8Bit)]
		public LinkEntry[] links = new LinkEntry[] { };

		public HostIfSetAllL3IpBridgingEntries()
		{
			SetType(MessageTypes.Set, MessageIds.SetAllLayer3DhcpEntries);
		}
	}


	/// <summary>
	/// entries is sized by entryCount, which is named here by a string.
	/// </summary>
	public class HostIfGetL3StaticEntries : AutoPackMessage
	{
		[MessageField(PackAttributes.Client | PackAttributes.E8Bit)]
		public UInt16 reserved = 0;

		[MessageField(PackAttributes.Client | PackAttributes.E16Bit)]
		public UInt16 entryCount = 0;

		[MessageField(PackAttributes.Client)]
		public MacAddress link = MacAddress.Default;

		[MessageField(PackAttributes.Client | PackAttributes.E8Bit, SizeBasedOnFieldName = "entryCount")]
		public DhcpEntry[] entries = new DhcpEntry[] { };

		public HostIfGetL3StaticEntries()
		{
			SetType(MessageTypes.Get, MessageIds.GetLayer3DhcpStaticEntries);
		}
	}

	/// <summary>
	/// Carries only the link MAC; the constructor pairs the SetAck type with the delete id.
	/// </summary>
	public class HostIfDeleteL3StaticEntries : AutoPackMessage
	{
		[MessageField(PackAttributes.Client)]
		public MacAddress link = MacAddress.Default;
		public HostIfDeleteL3StaticEntries()
		{
			SetType(MessageTypes.SetAck, MessageIds.DeleteLayer3DhcpStaticEntries);
		}
	}

	/// <summary>
	/// Same pattern as the set form, but reserved comes first and links is sized by linkCount.
	/// </summary>
	public class HostIfGetAllL3IpBridgingEntries : AutoPackMessage
	{
		[MessageField(PackAttributes.Client | PackAttributes.E8Bit)]
		public UInt16 reserved = 0;

		[MessageField(PackAttributes.Client | PackAttributes.E16Bit)]
		public byte linkCount = 0;

		[MessageField(PackAttributes.Client | PackAttributes.E8Bit, SizeBasedOnFieldName = "linkCount")]
		public LinkEntry[] links = new LinkEntry[] { };

		public HostIfGetAllL3IpBridgingEntries()
		{
			SetType(MessageTypes.Get, MessageIds.GetAllLayer3DhcpEntries);
		}
	}

	/// <summary>
	/// Carries only linkCount and links, and again nothing here ties the count to the array length.
	/// </summary>
	public class HostIfAddL3IpBridgingEntries : AutoPackMessage
	{
		[MessageField(PackAttributes.Client | PackAttributes.E16Bit)]
		public byte linkCount = 0;

		[MessageField(PackAttributes.Client | PackAttributes.E8Bit)]
		public LinkEntry[] links = new LinkEntry[] { };

		public HostIfAddL3IpBridgingEntries()
		{
			SetType(MessageTypes.Add, MessageIds.AddDhcpEntries);
		}
	}
}
