using System;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// TelbezoMulticastDaSa Structure
	/// </summary>
	public sealed class TelbezoMulticastDaSa : PackableBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<TelbezoMulticastDaSa>
	{
		private ushort userID;
		private MacAddress da;
		private MacAddress sa;

		/// <summary>
		/// Initializes an instance of the TelbezoMulticastDaSa class
		/// </summary>
		public TelbezoMulticastDaSa()
			: base()
		{
			userID = 0;
			da = new MacAddress();
			// Both addresses start non-null so a default instance can be packed or unpacked.
			sa = new MacAddress();
		}
        /// <summary>
        /// Initializes an instance of the TelbezoMulticastDaSa class with initial values specified
        /// </summary>
        /// <param name="userID">Initialization value for the UserID field</param>
		/// <param name="da">Initialization value for the Da field</param>
		/// <param name="sa">Initialization value for the Sa field</param>
		public TelbezoMulticastDaSa(ushort userID,MacAddress da,MacAddress sa)
			: this()
		{
			UserID = userID;
			Da = da;
			// Each address goes through its property, so a null argument throws.
			Sa = sa;
		}
        /// <summary>
        /// Access the UserID value. User ID
        /// </summary>
		public ushort UserID
		{
			set { this.userID = value; }
			get { return userID; }
		}
        /// <summary>
        /// Access the Da value. MAC destination address
        /// </summary>
		public MacAddress Da
		{
			set
			{
				if(null == value) { throw new ArgumentNullException(); }
				da = value;
			}
			get { return da; }
		}
        /// <summary>
        /// Access the Sa value. MAC source address
        /// </summary>
		public MacAddress Sa
		{
			set
			{
				if(null == value) { throw new ArgumentNullException(); }
				sa = value;
			}
			get { return sa; }
		}

        /// <summary>
        /// Determines if this instance is equal to anothe instance
        /// </summary>
        /// <param name="other">Other instance to compare</param>
        public bool Equals(TelbezoMulticastDaSa other)
        {
            if(other == null) { return false; }
            // All three fields must match; addresses use MacAddress.Equals.
            return this.UserID.Equals(other.UserID) && this.Da.Equals(other.Da) && this.Sa.Equals(other.Sa);
        }

        /// <summary>
        /// Packs this instance of a TelbezoMulticastDaSa into the provided
        /// BinaryWriter preparing it to be sent over the wire.
        /// </summary>
        /// <param name="writer">The BinaryWriter to pack into. The BigEndian property specifies the byte order.</param>
	    public override void Pack(System.IO.BinaryWriter writer)
	    {
	    	// Wire order is UserID, Da, then Sa; Unpack reads them in the same order.
	    	writer.Write(UserID);
	    	Da.Pack(writer);
	    	Sa.Pack(writer);
	    }

		/// <summary>
		/// Creates a duplicate of this instance of TelbezoMulticastDaSa. A new
		/// object is created with all the same property values.
		/// </summary>
		/// <returns>A new copy of this object with all the same value</returns> 
        public TelbezoMulticastDaSa Clone()
         {
			TelbezoMulticastDaSa value = new TelbezoMulticastDaSa();
			value.UserID = UserID;
			value.Da = Da.Clone();
			// Both addresses are cloned, so no MacAddress is shared with the original.
			value.Sa = Sa.Clone();
			return value;
         }
        /// <summary>
        /// Returns the number of bytes used to pack this packable object
        /// </summary>
        public int GetByteLength()
        {
        	int length = 0;
        	length += 2;
        	length += 6;
        	// 2 + 6 + 6 = 14 bytes: UserID, then destination and source addresses.
        	length += 6;
		
        	return length;
        }

        /// <summary>
        /// Unpacks a TelbezoMulticastDaSa to the provided
        /// BinaryReader preparing it to be sent over the wire.
        /// </summary>
        /// <param name="reader">The BinaryReader to unpack from. The BigEndian property specifies the byte order.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
		  UserID = reader.ReadUInt16();
		  Da.Unpack(reader);
		  // Each address is filled in place from the next six bytes, Da before Sa.
		  Sa.Unpack(reader);
        }
	    object ICloneable.Clone() { return Clone(); }
	}// end of TelbezoMulticastDaSa class
}// end of Ixnedex.Host.Messages.Tip.Structures namespace
