/*
 * Holds one port's settings in an ONU multicast domain as nine numeric fields and converts them to
 * and from a fixed 11-byte binary layout. Pack and Unpack walk the fields in the same order, and
 * GetByteLength reports the size that order produces. Equals and Clone cover the same nine fields.
 * Each property setter ignores an unchanged value and otherwise raises PropertyChanged. The
 * parameterised constructor, Clone and Unpack all assign through these setters, while the default
 * constructor sets the fields directly.
 */
using System;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip.Structures
{
	public class OnuMulticastDomainPort : PackableNotifyBase, ICustomType, IBytePackable, Utilities.IPackable, Utilities.IHasByteLength, ICloneable, IEquatable<OnuMulticastDomainPort>
	{
		/// <summary>
		/// These backing fields are declared in the same order that Pack writes them and Unpack
		/// reads them.
		/// </summary>
		private byte portNum;
		private byte maxGroups;
		private byte frameRate;
		private byte reserved;
		private ushort eponVid;
		private ushort uniVid;
		private byte upLinkIndex;
		private byte downQueue;
		private byte upQueue;

		/// <summary>
		/// Zeroes every field directly, without going through the setters, so no PropertyChanged is
		/// raised.
		/// </summary>
		public OnuMulticastDomainPort()
		{
			portNum = 0;
			maxGroups = 0;
			frameRate = 0;
			reserved = 0;
			eponVid = 0;
			uniVid = 0;
			upLinkIndex = 0;
			downQueue = 0;
			upQueue = 0;
		}

		/// <summary>
		/// Chains to the zeroing constructor and then assigns through the properties, so an
		/// argument left at 0 hits the unchanged-value check and raises no notification.
		/// </summary>
		public OnuMulticastDomainPort(byte portNum, byte maxGroups, byte frameRate, byte reserved, ushort eponVid, ushort uniVid, byte upLinkIndex, byte downQueue, byte upQueue) : this()
		{
			PortNum = portNum;
			MaxGroups = maxGroups;
			FrameRate = frameRate;
			Reserved = reserved;
			EponVid = eponVid;
			UniVid = uniVid;
			UpLinkIndex = upLinkIndex;
			DownQueue = downQueue;
			UpQueue = upQueue;
		}

		/// <summary>
		/// User port number
		/// </summary>
		public byte PortNum
		{
			get { return this.portNum; }
			set
			{
				// Returning early on an equal value means listeners hear only about real changes;
				// every other setter in this class follows the same pattern.
				if (value == PortNum) return;
				this.portNum = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("PortNum"));
			}
		}

		/// <summary>
		/// Maximum number of multicast groups on this port
		/// </summary>
		public byte MaxGroups
		{
			get { return this.maxGroups; }
			set
			{
				if (value == MaxGroups) return;
				this.maxGroups = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("MaxGroups"));
			}
		}

		/// <summary>
		/// Upstream IPMC control frame rate limit (0 for none)
		/// </summary>
		public byte FrameRate
		{
			get { return this.frameRate; }
			set
			{
				if (value == FrameRate) return;
				this.frameRate = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("FrameRate"));
			}
		}

		/// <summary>
		/// Reserved -- set to 0
		/// </summary>
		public byte Reserved
		{
			get { return this.reserved; }
			set
			{
				if (value == Reserved) return;
				this.reserved = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
			}
		}

		/// <summary>
		/// Upstream EPON VID (0 = no tag)
		/// </summary>
		public ushort EponVid
		{
			get { return this.eponVid; }
			set
			{
				if (value == EponVid) return;
				this.eponVid = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("EponVid"));
			}
		}

		/// <summary>
		/// Upstream UNI VID (0 = no tag)
		/// </summary>
		public ushort UniVid
		{
			get { return this.uniVid; }
			set
			{
				if (value == UniVid) return;
				this.uniVid = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("UniVid"));
			}
		}

		/// <summary>
		/// Upstream link for IGMP/MLD
		/// </summary>
		public byte UpLinkIndex
		{
			get { return this.upLinkIndex; }
			set
			{
				if (value == UpLinkIndex) return;
				this.upLinkIndex = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("UpLinkIndex"));
			}
		}

		/// <summary>
		/// Relative queue for downstream classification
		/// </summary>
		public byte DownQueue
		{
			get { return this.downQueue; }
			set
			{
				if (value == DownQueue) return;
				this.downQueue = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("DownQueue"));
			}
		}

		/// <summary>
		/// Relative queue for upstream traffic
		/// </summary>
		public byte UpQueue
		{
			get { return this.upQueue; }
			set
			{
				if (value == UpQueue) return;
				this.upQueue = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("UpQueue"));
			}
		}
		/// <summary>
		/// Compares the fields one by one in wire order and stops at the first mismatch; a null
		/// argument is never equal.
		/// </summary>
		public bool Equals(OnuMulticastDomainPort other)
		{
			if (other == null) return false;
			if (PortNum.Equals(other.PortNum) == false) return false;
			if (MaxGroups.Equals(other.MaxGroups) == false) return false;
			if (FrameRate.Equals(other.FrameRate) == false) return false;
			if (Reserved.Equals(other.Reserved) == false) return false;
			if (EponVid.Equals(other.EponVid) == false) return false;
			if (UniVid.Equals(other.UniVid) == false) return false;
			if (UpLinkIndex.Equals(other.UpLinkIndex) == false) return false;
			if (DownQueue.Equals(other.DownQueue) == false) return false;
			return UpQueue.Equals(other.UpQueue);
		}
		/// <summary>
		/// BinaryWriter writes each byte as one byte and each ushort as two little-endian bytes, so
		/// this writes 4 + 2 + 2 + 3 = 11 bytes. This order defines the wire layout, and Unpack
		/// must read in the same order.
		/// </summary>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			writer.Write(PortNum);
			writer.Write(MaxGroups);
			writer.Write(FrameRate);
			writer.Write(Reserved);
			writer.Write(EponVid);
			writer.Write(UniVid);
			writer.Write(UpLinkIndex);
			writer.Write(DownQueue);
			writer.Write(UpQueue);
		}

        /// <summary>
        /// Creates an exact copy of this OnuMulticastDomainPort object.
        /// </summary>
        /// <returns>the OnuMulticastDomainPort object this method creates</returns>
		public OnuMulticastDomainPort Clone()
		{
			// Copies all nine values through the setters into a new zeroed instance; they are all
			// value types, so the copy shares no state with this object.
			OnuMulticastDomainPort ret = new OnuMulticastDomainPort();

			ret.PortNum = PortNum;
			ret.MaxGroups = MaxGroups;
			ret.FrameRate = FrameRate;
			ret.Reserved = Reserved;
			ret.EponVid = EponVid;
			ret.UniVid = UniVid;
			ret.UpLinkIndex = UpLinkIndex;
			ret.DownQueue = DownQueue;
			ret.UpQueue = UpQueue;

			return ret;
		}

        /// <summary>
        /// Gets the byte length of this structure.
        /// Used internally.
        /// </summary>
		public int GetByteLength()
    	{
    		// Adds 1 for each of the seven byte fields and 2 for each of the two ushort fields: 7
    		// + 4 = 11. This total must match what Pack writes.
    		int ret = 0;

            ret += 1;   // portNum 
            ret += 1;   // maxGroups 
            ret += 1;   // frameRate 
            ret += 1;   // reserved 
            ret += 2;   // eponVid 
            ret += 2;   // uniVid 
            ret += 1;   // upLinkIndex 
            ret += 1;   // downQueue 
            ret += 1;   // upQueue 

    		return ret;
    	}
		public override void Unpack(System.IO.BinaryReader reader)
		{
			// Each read is wrapped on its own, so a short stream raises a MessageUnpackException
			// that names the field that failed. Fields read before the failure keep their new
			// values, so the object can be left partly updated.
			try
			{
				PortNum = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("PortNum");
			}

			try
			{
				MaxGroups = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("MaxGroups");
			}

			try
			{
				FrameRate = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("FrameRate");
			}

			try
			{
				Reserved = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Reserved");
			}

			try
			{
				// ReadUInt16 takes two little-endian bytes, which matches the
				// BinaryWriter.Write(ushort) call in Pack.
				EponVid = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("EponVid");
			}

			try
			{
				UniVid = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("UniVid");
			}

			try
			{
				UpLinkIndex = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("UpLinkIndex");
			}

			try
			{
				DownQueue = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("DownQueue");
			}

			try
			{
				UpQueue = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("UpQueue");
			}
		}
		/// <summary>
		/// The explicit ICloneable method forwards to the typed Clone, so callers that hold the
		/// concrete type get an OnuMulticastDomainPort without a cast.
		/// </summary>
		object ICloneable.Clone()
		{
			return Clone();
		}
	}
}
