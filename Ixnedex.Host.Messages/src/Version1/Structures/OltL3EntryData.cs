using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
	#region Structure Class

	/// <summary>
	/// Data for one OLT L3 entry
	/// </summary>
	public class OltL3EntryData : PackableNotifyBase, ICustomType, IEquatable<OltL3EntryData>, IBytePackable
	{
		private IpAddress ip;
		private MacAddress mac;
		private ushort vid;
		private uint leaseTime;
		private uint leaseAge;
		

		/// <summary>
		/// Construct a new instance of <see cref="OltL3EntryData"/>
		/// </summary>
		public OltL3EntryData()
		{
			// The address fields start as fresh objects rather than null, so Pack, Equals and
			// Clone can dereference them on a new instance.
			ip = new IpAddress();
			mac = new MacAddress();
			vid = 0;
			leaseTime = 0;
			leaseAge = 0;
		}

		/// <summary>
		/// Construct a new instance of <see cref="OltL3EntryData"/>
		/// </summary>
		public OltL3EntryData(IpAddress ip, MacAddress mac, ushort vid, uint leaseTime, uint leaseAge) :
			this()
		{
			Ip = ip;
			Mac = mac;
			Vid = vid;
			LeaseTime = leaseTime;
			LeaseAge = leaseAge;
		}

		#region Properties

		/// <summary>
		/// Gets or sets the IP address
		/// </summary>
		public IpAddress Ip
		{
			get { return this.ip; }
			set
			{
				// Assigning an equal value returns early and raises no PropertyChanged event.
				if (value == this.Ip) return;
				// The equality check runs first, so assigning null when the field already holds
				// null would return quietly instead of throwing; since the constructor never
				// leaves it null, null always throws here.
				if (value == null) throw new ArgumentNullException();

				this.ip = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Ip"));
			}
		}

		/// <summary>
		/// Gets or sets the MAC address
		/// </summary>
		public MacAddress Mac
		{
			get { return this.mac; }
			set
			{
				if (value == this.Mac) return;
				if (value == null) throw new ArgumentNullException();

				this.mac = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Mac"));
			}
		}

		/// <summary>
		/// Gets or sets the network VLAN ID
		/// </summary>
		public ushort Vid
		{
			get { return this.vid; }
			set
			{
				if (value == this.Vid) return;

				this.vid = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Vid"));
			}
		}

		/// <summary>
		/// Gets or sets the lease time (in seconds)
		/// </summary>
		public uint LeaseTime
		{
			get { return this.leaseTime; }
			set
			{
				if (value == this.LeaseTime) return;

				this.leaseTime = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LeaseTime"));
			}
		}

		/// <summary>
		/// Gets or sets the lease age (in seconds)
		/// </summary>
		public uint LeaseAge
		{
			get { return this.leaseAge; }
			set
			{
				if (value == this.LeaseAge) return;

				this.leaseAge = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LeaseAge"));
			}
		}
		
		#endregion

		#region Functional Methods

		/// <summary>
		/// Determines whether or not this instance matches another.
		/// </summary>
		/// <param name="other">The instance of <see cref="OltL3EntryData"/> to compare this one to.</param>
		/// <returns>True if the two are equal, false otherwise</returns>
		public bool Equals(OltL3EntryData other)
		{
			if (other == null) return false;

			// Every field takes part, including the lease counters, so two entries for the same
			// address whose ages differ are not equal.
			return Ip.Equals(other.Ip) &&
				Mac.Equals(other.Mac) &&
				Vid.Equals(other.Vid) &&
				LeaseTime.Equals(other.LeaseTime) &&
				LeaseAge.Equals(other.LeaseAge);
		}

		/// <summary>
		/// Pack this instance of <see cref="OltL3EntryData"/> into a buffer
		/// </summary>
		/// <param name="writer">Writer to use to pack the buffer</param>
		public override void Pack(BinaryWriter writer)
		{
			// Field order here must match Unpack and GetByteLength: IP, MAC, VID, lease time,
			// lease age.
			Ip.Pack(writer);
			Mac.Pack(writer);
			// BinaryWriter writes these integers little-endian.
			writer.Write(Vid);
			writer.Write(LeaseTime);
			writer.Write(LeaseAge);
		}

		/// <summary>
		/// Clone this instance of <see cref="OltL3EntryData"/>, returning a new instance with matching field values
		/// </summary>
		/// <returns>A new instance of <see cref="OltL3EntryData"/> whose field values match this instance</returns>
		public OltL3EntryData Clone()
		{
			OltL3EntryData s = new OltL3EntryData();
			// The addresses are cloned so the copy shares no mutable object with this instance.
			s.Ip = Ip.Clone();
			s.Mac = Mac.Clone();
			s.Vid = Vid;
			s.LeaseTime = LeaseTime;
			s.LeaseAge = LeaseAge;
			return s;
		}

		/// <summary>
		/// Get the length in bytes of this instance in packed form.
		/// </summary>
		/// <returns>The length in bytes of this instance in packed form</returns>
		public int GetByteLength()
		{
			// Fixed size of 4 + 6 + 2 + 4 + 4 = 20 bytes; this assumes IpAddress packs to 4 bytes
			// and MacAddress to 6.
			int totalSize = 0;
			
			// IP (4 bytes)
			totalSize += 4;

			// MAC (6 bytes)
			totalSize += 6;

			// Vid (2 bytes)
			totalSize += 2;

			// LeaseTime (4 bytes)
			totalSize += 4;

			// LeaseAge (4 bytes)
			totalSize += 4;

			return totalSize;
		}

		/// <summary>
		/// Unpack a buffer in to this instance of <see cref="OltL3EntryData"/>.
		/// </summary>
		/// <param name="reader">Reader to use to unpack data from a buffer into this instance</param>
		public override void Unpack(BinaryReader reader)
        {
			try
            {
                // Each field gets its own try block so the exception names the field that failed,
                // for example when the buffer runs out partway.
                Ip.Unpack(reader);
			}
            catch(System.Exception)
            {
                throw new MessageUnpackException("Ip");
            }

			try
            {
                Mac.Unpack(reader);
			}
            catch(System.Exception)
            {
                throw new MessageUnpackException("Mac");
            }

			try {
			// Values are assigned through the properties as they are read, so a failure partway
			// leaves earlier fields updated and raises their change events.
			Vid = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Vid");
			}

			try {
			LeaseTime = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("LeaseTime");
			}

			try {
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

	#endregion
}
