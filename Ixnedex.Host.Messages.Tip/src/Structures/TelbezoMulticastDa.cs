using System;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// TelbezoMulticastDa Structure
	/// </summary>
	public sealed class TelbezoMulticastDa : PackableBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<TelbezoMulticastDa>
	{
		private ushort userID;
		private MacAddress da;

		/// <summary>
		/// Initializes an instance of the TelbezoMulticastDa class
		/// </summary>
		public TelbezoMulticastDa()
			: base()
		{
			userID = 0;
			// Starts with a non-null address so Pack and Unpack work on a default instance.
			da = new MacAddress();
		}
        /// <summary>
        /// Initializes an instance of the TelbezoMulticastDa class with initial values specified
        /// </summary>
        /// <param name="userID">Initialization value for the UserID field</param>
		/// <param name="da">Initialization value for the Da field</param>
		public TelbezoMulticastDa(ushort userID,MacAddress da)
			: this()
		{
			UserID = userID;
			// Goes through the property, so a null address throws ArgumentNullException.
			Da = da;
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
        /// Determines if this instance is equal to anothe instance
        /// </summary>
        /// <param name="other">Other instance to compare</param>
        public bool Equals(TelbezoMulticastDa other)
        {
            if(other == null) { return false; }
            // The address is compared with MacAddress.Equals, not by reference.
            return this.UserID.Equals(other.UserID) && this.Da.Equals(other.Da);
        }

        /// <summary>
        /// Packs this instance of a TelbezoMulticastDa into the provided
        /// BinaryWriter preparing it to be sent over the wire.
        /// </summary>
        /// <param name="writer">The BinaryWriter to pack into. The BigEndian property specifies the byte order.</param>
	    public override void Pack(System.IO.BinaryWriter writer)
	    {
	    	writer.Write(UserID);
	    	// UserID is written before the address; Unpack must read in the same order.
	    	Da.Pack(writer);
	    }

		/// <summary>
		/// Creates a duplicate of this instance of TelbezoMulticastDa. A new
		/// object is created with all the same property values.
		/// </summary>
		/// <returns>A new copy of this object with all the same value</returns> 
        public TelbezoMulticastDa Clone()
         {
			TelbezoMulticastDa value = new TelbezoMulticastDa();
			value.UserID = UserID;
			// The address is cloned so the copy and the original never share it.
			value.Da = Da.Clone();
			return value;
         }
        /// <summary>
        /// Returns the number of bytes used to pack this packable object
        /// </summary>
        public int GetByteLength()
        {
        	int length = 0;
        	length += 2;
        	// Two bytes of UserID plus six of address: 8 bytes in all.
        	length += 6;
		
        	return length;
        }

        /// <summary>
        /// Unpacks a TelbezoMulticastDa to the provided
        /// BinaryReader preparing it to be sent over the wire.
        /// </summary>
        /// <param name="reader">The BinaryReader to unpack from. The BigEndian property specifies the byte order.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
		  UserID = reader.ReadUInt16();
		  // Fills the existing address object in place rather than replacing it.
		  Da.Unpack(reader);
        }
	    object ICloneable.Clone() { return Clone(); }
	}// end of TelbezoMulticastDa class
}// end of Ixnedex.Host.Messages.Tip.Structures namespace
