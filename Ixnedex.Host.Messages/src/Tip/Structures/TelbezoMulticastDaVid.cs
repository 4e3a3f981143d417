using System;
using System.ComponentModel;
using System.IO;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// A holder structure for a multicast group by its DA and VID.
	/// </summary>
	public class TelbezoMulticastDaVid : PackableNotifyBase, ICustomType, IEquatable<TelbezoMulticastDaVid>
	{
		#region data members
		/// <summary>
		/// The wire layout is UserID (2 bytes), Da (6 bytes), then Vid (2 bytes), 10 bytes in
		/// total.
		/// </summary>
		private ushort userID;
		private Utilities.MacAddress da;
		private ushort vid;
		#endregion

		#region constructors
		/// <summary>
		/// Default constructor.
		/// </summary>
		public TelbezoMulticastDaVid()
		{
			this.userID = (ushort)0;
			this.da = new Utilities.MacAddress();
			this.vid = (ushort)0;
		}

		/// <summary>
		/// Partial-data constructor.
		/// </summary>
		public TelbezoMulticastDaVid(ushort userID, Utilities.MacAddress da, ushort vid)
			: this()
		{
			UserID = userID;
			Da = da;
			Vid = vid;
		}
		#endregion

		#region properties
		/// <summary>
		/// Optional ID that may be assigned to this multicast group.
		/// </summary>
		public ushort UserID
		{
			get { return userID; }
			set
			{
				if (value == UserID)
					return;

				userID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("UserID"));
			}
		}

		/// <summary>
		/// Multicast destination address.
		/// </summary>
		public Utilities.MacAddress Da
		{
			get { return da; }
			set
			{
				// Compares references unless MacAddress overloads ==, and then returns early with
				// no notification.
				if (value == Da)
					return;
				if (value == null)
					throw new ArgumentNullException();

				da = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Da"));
			}
		}


		/// <summary>
		/// VLAN ID.
		/// </summary>
		public ushort Vid
		{
			get { return vid; }
			set
			{
				if (value == Vid)
					return;

				vid = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Vid"));
			}
		}

		#endregion

		#region equality overloads and methods
		public bool Equals(TelbezoMulticastDaVid other)
		{
			if (other == null) return false;
			// Two entries are equal only when all three fields match, including UserID.
			return (UserID.Equals(other.UserID) && 
				Da.Equals(other.Da) && 
				Vid.Equals(other.Vid));
		}
		#endregion

		#region IPackable Members

		/// <summary>
		/// Must write fields in the same order that Unpack reads them.
		/// </summary>
		public override void Pack(BinaryWriter writer) // IPackable
		{
			// UserID, UInt16
			writer.Write(UserID);
			// Da, MacAddress
			Da.Pack(writer);
			// Vid, UInt16
			writer.Write(Vid);
		}

		#endregion



		#region ICloneable Members

		public TelbezoMulticastDaVid Clone() // ICloneable
		{
			TelbezoMulticastDaVid result = new TelbezoMulticastDaVid();
			// UserID, UInt16
			result.UserID = this.UserID;
			// Da, MacAddress
			result.Da = this.Da.Clone();
			// Vid, UInt16
			result.Vid = this.Vid;
			return result;
		}
		#endregion

		#region IByteMeasured Members

		public int GetByteLength() // IByteMeasured
		{
			// Totals 2 + 6 + 2 = 10 bytes.
			int count = 0;
			// UserID, UInt16
			count += 2;
			// Da, MacAddress
			count += 6;
			// Vid, UInt16
			count += 2;
			return count;
		}
		#endregion


		public override void Unpack(BinaryReader reader) // IPackable
		{
			// UserID, UInt16
			try {
				UserID = reader.ReadUInt16();
			} catch (Exception) {
				throw new MessageUnpackException("UserID");
			}
			// Da, MacAddress
			try {
				// Fills the existing Da object in place, so a reference taken earlier sees the new
				// value without a notification.
				Da.Unpack(reader);
			} catch (Exception) {
				throw new MessageUnpackException("Da");
			}
			// Vid, UInt16
			try {
				Vid = reader.ReadUInt16();
			} catch (Exception) {
				throw new MessageUnpackException("Vid");
			}
		}
		object ICloneable.Clone() // required ICloneable
		{
			return this.Clone();
		}
	}
}
