using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Single IPv4 DHCP dynamic binding information
	/// </summary>
	public class IPv4DhcpDynamicBinding : PackableNotifyBase, ICustomType, IEquatable<IPv4DhcpDynamicBinding>
	{

		private IpAddress ip;

		private MacAddress clientMac;

		private MacAddress linkMac;

		private MacAddress forwardingMac;

		private UInt32 validLifetime;

		private UInt32 leaseAge;

		/// <summary>
		/// Constructs a message object with default values.
		/// </summary>
		public IPv4DhcpDynamicBinding()
		{
			ip = new IpAddress();
			clientMac = new MacAddress();
			linkMac = new MacAddress();
			forwardingMac = new MacAddress();
			validLifetime = 0;
			leaseAge = 0;
		}

		/// <summary>
		/// Constructs a message object with the supplied values.
		/// </summary>
		public IPv4DhcpDynamicBinding(IpAddress ip, MacAddress clientMac, MacAddress linkMac, MacAddress forwardingMac, UInt32 validLifetime, UInt32 leaseAge)
			: this()
		{
			Ip = ip;
			ClientMac = clientMac;
			LinkMac = linkMac;
			ForwardingMac = forwardingMac;
			ValidLifetime = validLifetime;
			LeaseAge = leaseAge;
		}

		/// <summary>
		/// IP address
		/// </summary>
		public IpAddress Ip
		{
			get { return ip; }
			set
			{
				// Equal values are skipped before the null check, so no change notification is
				// raised for them.
				if (value == Ip) return;
				if (value == null) throw new ArgumentNullException();
				ip = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Ip"));
			}
		}

		/// <summary>
		/// Client MAC address
		/// </summary>
		public MacAddress ClientMac
		{
			get { return clientMac; }
			set
			{
				if (value == ClientMac) return;
				if (value == null) throw new ArgumentNullException();
				clientMac = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ClientMac"));
			}
		}

		/// <summary>
		/// Logical Link MAC address
		/// </summary>
		public MacAddress LinkMac
		{
			get { return linkMac; }
			set
			{
				if (value == LinkMac) return;
				if (value == null) throw new ArgumentNullException();
				linkMac = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LinkMac"));
			}
		}

		/// <summary>
		/// Forwarding MAC address
		/// </summary>
		public MacAddress ForwardingMac
		{
			get { return forwardingMac; }
			set
			{
				if (value == ForwardingMac) return;
				if (value == null) throw new ArgumentNullException();
				forwardingMac = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ForwardingMac"));
			}
		}

		/// <summary>
		/// Valid lifetime in seconds
		/// </summary>
		public UInt32 ValidLifetime
		{
			get { return validLifetime; }
			set
			{
				if (value == ValidLifetime) return;
				validLifetime = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ValidLifetime"));
			}
		}

		/// <summary>
		/// Lease age in seconds
		/// </summary>
		public UInt32 LeaseAge
		{
			get { return leaseAge; }
			set
			{
				if (value == LeaseAge) return;
				leaseAge = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LeaseAge"));
			}
		}

		#region IEquatable implementation

		/// <summary>
		/// Determines whether the specified <see cref="Ixnedex.Host.Messages.Tip.Structures.IPv4DhcpDynamicBinding" /> is equal to the current <see cref="Ixnedex.Host.Messages.Tip.Structures.IPv4DhcpDynamicBinding"/>.
		/// </summary>
		/// <param name="other">
		/// The <see cref="Ixnedex.Host.Messages.Tip.Structures.IPv4DhcpDynamicBinding" /> to compare with the current <see cref="Ixnedex.Host.Messages.Tip.Structures.IPv4DhcpDynamicBinding"/>.
		/// </param>
		/// <returns>
		/// <c>true</c> if the specified <see cref="Ixnedex.Host.Messages.Tip.Structures.IPv4DhcpDynamicBinding" /> is equal to the current
		/// <see cref="Ixnedex.Host.Messages.Tip.Structures.IPv4DhcpDynamicBinding"/>; otherwise, <c>false</c>.
		/// </returns>
		public bool Equals(IPv4DhcpDynamicBinding other)
		{
			if (ReferenceEquals(other, null)) return false;
			// The address is compared through object equality, while the MAC fields use their own
			// Equals.
			return Ip.Equals((object)other.Ip)
				&& ClientMac.Equals(other.ClientMac)
				&& LinkMac.Equals(other.LinkMac)
				&& ForwardingMac.Equals(other.ForwardingMac)
				&& ValidLifetime.Equals(other.ValidLifetime)
				&& LeaseAge.Equals(other.LeaseAge)
				; 
		}
		#endregion

		#region IPackable implementation

		/// <summary>
		/// Writes the current state of the object to a byte stream.
		/// </summary>
		/// <param name="writer">
		/// A <see cref="System.IO.BinaryWriter"/> used to write the byte
		/// representation of the object to a stream.
		/// </param>
		public override void Pack(BinaryWriter writer)
		{
			// The field order here is the wire order and must match Unpack and GetByteLength.
			Ip.Pack(writer);
			ClientMac.Pack(writer);
			LinkMac.Pack(writer);
			ForwardingMac.Pack(writer);
			writer.Write(ValidLifetime);
			writer.Write(LeaseAge);
		}
		#endregion

		#region ICloneable implementation

		/// <summary>
		/// Creates a clone (deep copy) of the current object.
		/// </summary>
		/// <returns>A clone of the current object.</returns>
		public IPv4DhcpDynamicBinding Clone()
		{
			var other = new IPv4DhcpDynamicBinding();
			// Each address is cloned so the copy shares no mutable address objects with this one.
			other.Ip = Ip.Clone();
			other.ClientMac = ClientMac.Clone();
			other.LinkMac = LinkMac.Clone();
			other.ForwardingMac = ForwardingMac.Clone();
			other.ValidLifetime = ValidLifetime;
			other.LeaseAge = LeaseAge;
			return other;
		}
		#endregion

		#region IHasByteLength implementation

		/// <summary>
		/// Returns the number of bytes that the current object will take when written to a BinaryStream object.
		/// </summary>
		public int GetByteLength()
		{
			// contents of this struct have constant size (all sub-fields are constant size)
			int length = 0;
			length += 4; // Ip
			length += 6; // ClientMac
			length += 6; // LinkMac
			length += 6; // ForwardingMac
			length += 4; // ValidLifetime
			length += 4; // LeaseAge
			return length;
		}
		#endregion

		#region PackableBase implementation

		/// <summary>
		/// Reads the byte stream and populates the fields of the object with the retrieved bytes.
		/// </summary>
		/// <param name="reader">A <see cref="System.IO.BinaryReader"/> used to access the byte stream.</param>
		public override void Unpack(BinaryReader reader)
		{
			// Each field is wrapped separately so a short stream names the first field that could
			// not be read; fields read before it keep their new values.
			try
			{
				Ip.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Ip");
			}
			try
			{
				ClientMac.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("ClientMac");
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
				ForwardingMac.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("ForwardingMac");
			}
			try
			{
				// Assigning through the property raises a change notification when the value
				// differs.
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
		#endregion

		#region System.ICloneable implementation
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

	}
}
