/*
 * Holds one IGMP VLAN entry, made up of a network VID, an EPON VID and a group limit, and reads or
 * writes it as a fixed five-byte record. Pack and Unpack use the same field order, and
 * GetByteLength returns the matching constant.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	public sealed class OnuOneIgmpVlan : PackableBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<OnuOneIgmpVlan>
	{
		private ushort netVid;
		private ushort eponVid;
		private byte maxGroups;

		public OnuOneIgmpVlan()
		{
			netVid = 0;
			eponVid = 0;
			maxGroups = 0;
		}

		/// <summary>
		/// Chains to the default constructor first, then assigns through the properties, which
		/// store each value unchanged.
		/// </summary>
		public OnuOneIgmpVlan(ushort netVid, ushort eponVid, byte maxGroups)
			: this()
		{
			NetVid = netVid;
			EponVid = eponVid;
			MaxGroups = maxGroups;
		}

		public ushort NetVid
		{
			get { return netVid; }
			set { netVid = value; }
		}

		public ushort EponVid
		{
			get { return eponVid; }
			set { eponVid = value; }
		}

		public byte MaxGroups
		{
			get { return maxGroups; }
			set { maxGroups = value; }
		}

		public bool Equals(OnuOneIgmpVlan other)
		{
			if ((object)other == null) return false;
			return NetVid.Equals(other.NetVid)
				&& EponVid.Equals(other.EponVid)
				&& MaxGroups.Equals(other.MaxGroups);
		}

		/// <summary>
		/// Writes NetVid and then EponVid as two-byte little-endian values, followed by MaxGroups:
		/// 2 + 2 + 1 = 5 bytes, the figure GetByteLength returns.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write(NetVid);
			writer.Write(EponVid);
			writer.Write(MaxGroups);
		}

		public override void Unpack(BinaryReader reader)
		{
			NetVid = reader.ReadUInt16();
			EponVid = reader.ReadUInt16();
			MaxGroups = reader.ReadByte();
		}

		public OnuOneIgmpVlan Clone()
		{
			OnuOneIgmpVlan copy = new OnuOneIgmpVlan();
			copy.NetVid = NetVid;
			copy.EponVid = EponVid;
			copy.MaxGroups = MaxGroups;
			return copy;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		public int GetByteLength()
		{
			return 2 + 2 + 1;
		}
	}

	
}
