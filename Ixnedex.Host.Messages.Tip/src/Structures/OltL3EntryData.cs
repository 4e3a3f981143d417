/*
 * Holds one layer-3 entry of IP address, MAC address, vid, lease time and lease age, and converts
 * it to and from bytes. Pack and Unpack walk the fields in the same order, and GetByteLength adds
 * up their sizes. Equals and Clone compare and copy field by field.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	public sealed class OltL3EntryData : PackableBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<OltL3EntryData>
	{
		/// <summary>
		/// Ip and Mac start as new objects and their setters reject null, so Pack, Equals and Clone
		/// never meet a null address.
		/// </summary>
		public OltL3EntryData()
		{
			this.ip = new IpAddress();
			this.mac = new MacAddress();
			this.vid = 0;
			this.leaseTime = 0U;
			this.leaseAge = 0U;
		}
		
		IpAddress ip;
		
		public IpAddress Ip
		{
			get { return this.ip; }
			
			set
			{
				if(value == null) { throw new ArgumentNullException(); }
				this.ip = value;
			}
		}
		
		MacAddress mac;
		
		public MacAddress Mac
		{
			get { return this.mac; }
			
			set
			{
				if(value == null) { throw new ArgumentNullException(); }
				this.mac = value;
			}
		}
		
		ushort vid;
		
		public ushort Vid
		{
			get { return this.vid; }
			set { this.vid = value; }
		}
		
		uint leaseTime;
		
		public uint LeaseTime
		{
			get { return this.leaseTime; }
			set { this.leaseTime = value; }
		}
		
		uint leaseAge;
		
		public uint LeaseAge
		{
			get { return this.leaseAge; }
			set { this.leaseAge = value; }
		}
		
		public bool Equals(OltL3EntryData other)
		{
			if(ReferenceEquals(other, null)) { return false; }
			if(!this.Ip.Equals(other.Ip)) { return false; }
			if(!this.Mac.Equals(other.Mac)) { return false; }
			if(!this.Vid.Equals(other.Vid)) { return false; }
			if(!this.LeaseTime.Equals(other.LeaseTime)) { return false; }
			if(!this.LeaseAge.Equals(other.LeaseAge)) { return false; }
			return true;
		}
		
		/// <summary>
		/// BinaryWriter writes the integers little-endian: vid as 2 bytes, then lease time and
		/// lease age as 4 bytes each.
		/// </summary>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			this.Ip.Pack(writer);
			this.Mac.Pack(writer);
			writer.Write(this.Vid);
			writer.Write(this.LeaseTime);
			writer.Write(this.LeaseAge);
		}
		
		public OltL3EntryData Clone()
		{
			var ret = new OltL3EntryData();
			ret.Ip = this.Ip.Clone();
			ret.Mac = this.Mac.Clone();
			ret.Vid = this.Vid;
			ret.LeaseTime = this.LeaseTime;
			ret.LeaseAge = this.LeaseAge;
			return ret;
		}
		
		/// <summary>
		/// Gives a fixed 20 bytes: 4 for IP, 6 for MAC, 2 for vid and 4 each for the two lease
		/// values. It must change together with Pack and Unpack.
		/// </summary>
		public Int32 GetByteLength()
		{
			var ret = 0;
			ret += 4;
			ret += 6;
			ret += 2;
			ret += 4;
			ret += 4;
			return ret;
		}
		
		/// <summary>
		/// Reads fields in the order Pack writes them; Ip and Mac are filled in place rather than
		/// replaced.
		/// </summary>
		public override void Unpack(System.IO.BinaryReader reader)
		{
			this.Ip.Unpack(reader);
			this.Mac.Unpack(reader);
			this.Vid = reader.ReadUInt16();
			this.LeaseTime = reader.ReadUInt32();
			this.LeaseAge = reader.ReadUInt32();
		}
		
		Object ICloneable.Clone() { return this.Clone(); }
	}
}
