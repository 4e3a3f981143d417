/*
 * Holds one IPv6 dynamic binding record: a DUID, a prefix length, an IPv6 address, two MAC
 * addresses and two 32-bit counters, with change notification on each property. Pack writes the
 * fields in a fixed order and Unpack reads them back in the same order; GetByteLength states the
 * resulting fixed size. Reference-typed fields start as fresh objects and their setters reject
 * null, so Pack, Equals and Clone use them without null checks. Clone copies each nested value
 * through its own Clone, so the copy shares no mutable parts.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using ICloneable = System.ICloneable;
using IPackable = Utilities.IPackable;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	public class IPv6DynamicBindingEntry : PackableNotifyBase, ICustomType, IHasByteLength, ICloneable, IEquatable<IPv6DynamicBindingEntry>
	{
		#region Construction
		private Duid duid;
		private byte prefixLen;
		private Ipv6Address addr;
		private MacAddress linkMac;
		private MacAddress switchingMac;
		private uint validLifetime;
		private uint leaseAge;

		public IPv6DynamicBindingEntry()
		{
			duid = new Duid();
			prefixLen = 0;
			addr = new Ipv6Address();
			linkMac = new MacAddress();
			switchingMac = new MacAddress();
			validLifetime = 0;
			leaseAge = 0;
		}

		/// <summary>
		/// Chains to the default constructor so each setter compares against an initialized field;
		/// any null reference argument throws ArgumentNullException.
		/// </summary>
		public IPv6DynamicBindingEntry(Duid duid, byte prefixLen, Ipv6Address addr, MacAddress linkMac, MacAddress switchingMac, uint validLifetime, uint leaseAge)
			: this()
		{
			Duid = duid;
			PrefixLen = prefixLen;
			Addr = addr;
			LinkMac = linkMac;
			SwitchingMac = switchingMac;
			ValidLifetime = validLifetime;
			LeaseAge = leaseAge;
		}
		#endregion

		#region Properties
		public Duid Duid
		{
			get { return duid; }
			set
			{
				// Assigning the current value returns early without an event; otherwise null is
				// rejected before the field changes.
				if (value == Duid) return;
				if (value == null) throw new ArgumentNullException();
				duid = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Duid"));
			}
		}

		public byte PrefixLen
		{
			get { return prefixLen; }
			set
			{
				if (value == PrefixLen) return;
				prefixLen = value;
				OnPropertyChanged(new PropertyChangedEventArgs("PrefixLen"));
			}
		}

		public Ipv6Address Addr
		{
			get { return addr; }
			set
			{
				if (value == Addr) return;
				if (value == null) throw new ArgumentNullException();
				addr = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Addr"));
			}
		}

		public MacAddress LinkMac
		{
			get { return linkMac; }
			set
			{
				if (value == LinkMac) return;
				if (value == null) throw new ArgumentNullException();
				linkMac = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LinkMac"));
			}
		}

		public MacAddress SwitchingMac
		{
			get { return switchingMac; }
			set
			{
				if (value == SwitchingMac) return;
				if (value == null) throw new ArgumentNullException();
				switchingMac = value;
				OnPropertyChanged(new PropertyChangedEventArgs("SwitchingMac"));
			}
		}

		public uint ValidLifetime
		{
			get { return validLifetime; }
			set
			{
				if (value == ValidLifetime) return;
				validLifetime = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ValidLifetime"));
			}
		}

		public uint LeaseAge
		{
			get { return leaseAge; }
			set
			{
				if (value == LeaseAge) return;
				leaseAge = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LeaseAge"));
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// True only when all seven fields are equal by their own Equals; a null argument gives
		/// false.
		/// </summary>
		public bool Equals(IPv6DynamicBindingEntry other)
		{
			if (ReferenceEquals(other, null)) return false;
			if (
				Duid.Equals(other.Duid)
				&& PrefixLen.Equals(other.PrefixLen)
				&& Addr.Equals(other.Addr)
				&& LinkMac.Equals(other.LinkMac)
				&& SwitchingMac.Equals(other.SwitchingMac)
				&& ValidLifetime.Equals(other.ValidLifetime)
				&& LeaseAge.Equals(other.LeaseAge)
				)
				return true;
			return false;
		}

		/// <summary>
		/// BinaryWriter writes the two uint values little-endian, four bytes each.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			Duid.Pack(writer);
			writer.Write(PrefixLen);
			Addr.Pack(writer);
			LinkMac.Pack(writer);
			SwitchingMac.Pack(writer);
			writer.Write(ValidLifetime);
			writer.Write(LeaseAge);
		}

		public IPv6DynamicBindingEntry Clone()
		{
			IPv6DynamicBindingEntry c = new IPv6DynamicBindingEntry();
			c.Duid = Duid.Clone();
			c.PrefixLen = PrefixLen;
			c.Addr = Addr.Clone();
			c.LinkMac = LinkMac.Clone();
			c.SwitchingMac = SwitchingMac.Clone();
			c.ValidLifetime = ValidLifetime;
			c.LeaseAge = LeaseAge;
			return c;
		}

		/// <summary>
		/// Sums fixed sizes: 10 + 1 + 16 + 6 + 6 + 4 + 4 = 47 bytes. This matches Pack only while
		/// each nested type packs to the size listed here.
		/// </summary>
		public int GetByteLength()
		{
			int length = 0;
			length += 10; // Duid
			length += 1; // PrefixLen
			length += 16; // Addr
			length += 6; // LinkMac
			length += 6; // SwitchingMac
			length += 4; // ValidLifetime
			length += 4; // LeaseAge
			return length;
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// Duid, Addr and both MAC addresses are unpacked into the existing objects, so no
				// PropertyChanged is raised for them here. Only PrefixLen, ValidLifetime and
				// LeaseAge go through their setters and may raise events.
				Duid.Unpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				// Only the Duid failure keeps the inner FailurePath; the other fields catch any
				// exception and report just their own name.
				throw new MessageUnpackException("Duid", ex.FailurePath);
			}

			try
			{
				PrefixLen = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("PrefixLen");
			}

			try
			{
				Addr.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Addr");
			}

			try
			{
				LinkMac.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("LinkMac");
			}

			try
			{
				SwitchingMac.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("SwitchingMac");
			}

			try
			{
				// ReadUInt32 reads four little-endian bytes and throws at end of stream, which the
				// catch turns into a MessageUnpackException.
				ValidLifetime = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("ValidLifetime");
			}

			try
			{
				LeaseAge = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("LeaseAge");
			}
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
	}
}
