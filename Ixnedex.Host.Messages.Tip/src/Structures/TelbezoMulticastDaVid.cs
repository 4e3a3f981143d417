/*
 * Holds a user ID, a destination MAC address and a VLAN ID, and converts them to and from a binary
 * stream. Pack and Unpack walk the fields in the same order: UserID, then Da, then Vid.
 * GetByteLength gives the fixed size of that layout. Clone copies the values and clones Da, so a
 * copy shares no MacAddress with the original.
 */
using System;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	public sealed class TelbezoMulticastDaVid : PackableBase, ICustomType, IEquatable<TelbezoMulticastDaVid>
	{
		#region Private Data

		private UInt16 userID;
		private MacAddress da;
		private UInt16 vid;
		#endregion

		#region Construction

		public TelbezoMulticastDaVid()
		{
			this.userID = 0;
			// Da starts as a fresh MacAddress rather than null because Pack, Unpack, Equals and
			// Clone all call methods on it.
			this.da = new MacAddress();
			this.vid = 0;
		}

		public TelbezoMulticastDaVid(UInt16 userID, MacAddress da, UInt16 vid)
			:
			this()
		{
			// Assigns through the property setters, so a null da throws ArgumentNullException
			// after this() has already set the defaults.
			this.UserID = userID;
			this.Da = da;
			this.Vid = vid;
		}

		#endregion

		#region Public Interface

		/// <summary>
		/// Gets or sets a value indicating the UserID referenced by this structure
		/// </summary>
		public UInt16 UserID
		{
			get
			{
				return this.userID;
			}
			set
			{
				this.userID = value;
			}
		}

		/// <summary>
		/// MAC destination address of the multicast group
		/// </summary>
		public MacAddress Da
		{
			get
			{
				return this.da;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}

				this.da = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating the VLAN ID of the multicast group
		/// </summary>
		public UInt16 Vid
		{
			get
			{
				return this.vid;
			}
			set
			{
				this.vid = value;
			}
		}

		public Boolean Equals(TelbezoMulticastDaVid other)
		{
			if (other == null)
			{
				return false;
			}

			return
				this.UserID.Equals(other.UserID) &&
				this.Da.Equals(other.Da) &&
				this.Vid.Equals(other.Vid);
		}

		public override void Pack(System.IO.BinaryWriter writer)
		{
			writer.Write(this.UserID);

this.Da.Pack(writer);

writer.Write(this.Vid);
		}

		public TelbezoMulticastDaVid Clone()
		{
			TelbezoMulticastDaVid other = new TelbezoMulticastDaVid();
			other.UserID = this.UserID;

other.Da = this.Da.Clone();

other.Vid = this.Vid;

			return other;
		}

		public Int32 GetByteLength()
		{
			// Counts 2 bytes for UserID, 6 for Da and 2 for Vid, giving 10; the total must track
			// the layout Pack writes.
			Int32 bytes = 0;

bytes += sizeof(System.UInt16);

bytes += 6;

bytes += sizeof(System.UInt16);

			return bytes;
		}

		public override void Unpack(System.IO.BinaryReader reader)
		{
			this.UserID = reader.ReadUInt16();

// Da is unpacked in place into the existing MacAddress rather than replaced. This relies on Da
// never being null, which the constructor and the Da setter ensure.
this.Da.Unpack(reader);

this.Vid = reader.ReadUInt16();
		}

		/// <summary>
		/// The explicit ICloneable member returns the typed Clone result as Object.
		/// </summary>
		Object ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion
	}
}
