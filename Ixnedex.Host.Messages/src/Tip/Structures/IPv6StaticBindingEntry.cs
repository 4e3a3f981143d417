using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// <para>A full IPv6 static binding entry</para>
	/// <para>The entry has the fields:</para>
	/// <para> Duid [Type: <see cref="Duid"/>]
	/// <para>The client's DUID</para>
	/// </para>
	/// <para> PrefixLen [Type: <see cref="System.Byte"/>]
	/// <para>Prefix length (0 indicates the next field is a full IP address, not a prefix)</para>
	/// </para>
	/// <para> Addr [Type: <see cref="Utilities.Ipv6Address"/>]
	/// <para>IPv6 address/prefix</para>
	/// </para>
	/// <para> LinkMac [Type: <see cref="Utilities.MacAddress"/>]
	/// <para>Link MAC address</para>
	/// </para>
	/// <para> SwitchingMac [Type: <see cref="Utilities.MacAddress"/>]
	/// <para>Forwarding MAC address</para>
	/// </para>
	/// </summary>
	public class IPv6StaticBindingEntry : PackableNotifyBase, ICustomType, ICloneable, IEquatable<IPv6StaticBindingEntry>
	{
		#region Declarations
		/// <summary>
		/// Field order here matches the wire order used by Pack and Unpack.
		/// </summary>
		private Duid duid;
		private byte prefixLen;
		private Ipv6Address addr;
		private MacAddress linkMac;
		private MacAddress switchingMac;
		#endregion

		#region Constructors
		/// <summary>
		/// Initializes a new <see cref="IPv6StaticBindingEntry"/> with all fields set to default values
		/// </summary>
		public IPv6StaticBindingEntry()
		{
			// Every reference field starts non-null so Pack, Clone and Equals can dereference them
			// without checks.
			duid = new Duid();
			prefixLen = 0;
			addr = new Ipv6Address();
			linkMac = new MacAddress();
			switchingMac = new MacAddress();
		}

		/// <summary>
		/// Initializes a new <see cref="IPv6StaticBindingEntry"/> with the specified values
		/// </summary>
		public IPv6StaticBindingEntry(Duid duid, byte prefixLen, Ipv6Address addr, MacAddress linkMac, MacAddress switchingMac)
			: this()
		{
			// These assignments go through the property setters, so a null argument throws
			// ArgumentNullException.
			Duid = duid;
			PrefixLen = prefixLen;
			Addr = addr;
			LinkMac = linkMac;
			SwitchingMac = switchingMac;
		}
		#endregion

		#region Public properties

		/// <summary>
		/// The client's <see cref="Duid"/>
		/// </summary>
		public Duid Duid
		{
			get { return duid; }
			set
			{
				// The equality check comes before the null check, so assigning an equal value
				// returns early without raising PropertyChanged.
				if (value == Duid)
					return;

				if (value == null)
					throw new ArgumentNullException();

				duid = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Duid"));
			}
		}

		/// <summary>
		/// Prefix length (0 indicates the next field is a full IP address, not a prefix)
		/// </summary>
		public byte PrefixLen
		{
			get { return prefixLen; }
			set
			{
				// PropertyChanged is raised only when the value actually changes.
				if (value == PrefixLen)
					return;

				prefixLen = value;
				OnPropertyChanged(new PropertyChangedEventArgs("PrefixLen"));
			}
		}

		/// <summary>
		/// IPv6 <see cref="Ipv6Address">address</see>/prefix
		/// </summary>
		public Ipv6Address Addr
		{
			get { return addr; }
			set
			{
				if (value == Addr)
					return;

				// The cast selects the Ipv6Address overload of the comparison operator for the
				// null test.
				if (value == (Ipv6Address)null)
					throw new ArgumentNullException();

				addr = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Addr"));
			}
		}

		/// <summary>
		/// Link <see cref="MacAddress"/>
		/// </summary>
		public MacAddress LinkMac
		{
			get { return linkMac; }
			set
			{
				if (value == LinkMac)
					return;

				if (value == (MacAddress)null)
					throw new ArgumentNullException();

				linkMac = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LinkMac"));
			}
		}

		/// <summary>
		/// Forwarding <see cref="MacAddress"/>
		/// </summary>
		public MacAddress SwitchingMac
		{
			get { return switchingMac; }
			set
			{
				if (value == SwitchingMac)
					return;

				if (value == (MacAddress)null)
					throw new ArgumentNullException();

				switchingMac = value;
				OnPropertyChanged(new PropertyChangedEventArgs("SwitchingMac"));
			}
		}
		#endregion

		#region Comparison

		/// <summary>
		/// Determines if another <see cref="IPv6StaticBindingEntry"/> contains the same data as this one
		/// </summary>
		public bool Equals(IPv6StaticBindingEntry other)
		{
			// Null is never equal to an entry.
			if (other == null)
				return false;

			// All five fields must be equal for a true result; the first mismatch falls through to
			// false.
			if (Duid.Equals(other.Duid))
			if (PrefixLen.Equals(other.PrefixLen))
			if (Addr.Equals(other.Addr))
			if (LinkMac.Equals(other.LinkMac))
			if (SwitchingMac.Equals(other.SwitchingMac))
				return true;

			return false;
		}
		#endregion

		#region Packing

		/// <summary>
		/// Writes the binary data that represents this <see cref="IPv6StaticBindingEntry"/> to a stream, using the given <see cref="BinaryWriter"/>
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			// Write order is Duid, PrefixLen, Addr, LinkMac, SwitchingMac, and Unpack reads them
			// in the same order.
			Duid.Pack(writer);
			writer.Write(PrefixLen);
			Addr.Pack(writer);
			LinkMac.Pack(writer);
			SwitchingMac.Pack(writer);
		}

		/// <summary>
		/// Creates a copy of this <see cref="IPv6StaticBindingEntry"/>
		/// </summary>
		public IPv6StaticBindingEntry Clone()
		{
			// Each reference field is cloned so the copy shares no mutable object with this entry.
			var clone = new IPv6StaticBindingEntry();
			clone.Duid = Duid.Clone();
			clone.PrefixLen = PrefixLen;
			clone.Addr = Addr.Clone();
			clone.LinkMac = LinkMac.Clone();
			clone.SwitchingMac = SwitchingMac.Clone();
			return clone;
		}

		/// <summary>
		/// Calculates the byte length of the packed form of this structure
		/// </summary>
		public int GetByteLength()
		{
			// The total is fixed at 10 + 1 + 16 + 6 + 6 = 39 bytes, independent of the contents.
			int length = 0;

			length += 10;

			length += 1;

			length += 16;

			length += 6;

			length += 6;

			return length;
		}

		/// <summary>
		/// Reads binary data from a stream and uses it to set the properties of this <see cref="IPv6StaticBindingEntry"/>
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			// Each field is read in its own try block so a failure reports the name of the field
			// that failed.
			try
			{
				Duid.Unpack(reader);
			}
			catch (MessageFramework.MessageUnpackException ex)
			{
				// The nested failure path from Duid is carried into the new exception; the other
				// fields report only their own name.
				throw new MessageFramework.MessageUnpackException("Duid", ex.FailurePath);
			}

			try
			{
				// Reading through the property raises PropertyChanged if the value changes.
				PrefixLen = reader.ReadByte();
			}
			catch (Exception)
			{ 
				throw new MessageFramework.MessageUnpackException("PrefixLen");
			}

			try
			{
				Addr.Unpack(reader);
			}
			catch (Exception)
			{ 
				throw new MessageFramework.MessageUnpackException("Addr");
			}

			try
			{
				LinkMac.Unpack(reader);
			}
			catch (Exception)
			{ 
				throw new MessageFramework.MessageUnpackException("LinkMac");
			}

			try
			{
				SwitchingMac.Unpack(reader);
			}
			catch (Exception)
			{ 
				throw new MessageFramework.MessageUnpackException("SwitchingMac");
			}
		}
		#endregion

		#region ICloneable Members

		/// <summary>
		/// The explicit ICloneable implementation returns the strongly typed copy.
		/// </summary>
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
	}
}
