using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    #region AddOltStaticBridgingEntryWithOverwriteDynamicResponse

	/// <summary>
	/// Manage static bridging entry to a link
	/// </summary>
	public class AddOltStaticBridgingEntryWithOverwriteDynamicResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<AddOltStaticBridgingEntryWithOverwriteDynamicResponse>
	{
		#region Fields
		/// <summary>
		/// This is the only response field, and it is the echo that SendResult compares against the
		/// request's Link.
		/// </summary>
		private MacAddress link;
		#endregion Fields

		#region Constructors
		/// <summary>
		/// Initializes a new AddOltStaticBridgingEntryWithOverwriteDynamicResponse.
		/// </summary>
		public AddOltStaticBridgingEntryWithOverwriteDynamicResponse()
		{
			// The field starts non-null so that Unpack has an instance to fill in.
			this.link = new MacAddress();
		}

		#endregion Constructors

		#region Properties
		/// <summary>
		/// Link to add bridging entry to
		/// </summary>
		public MacAddress Link
		{
			get { return this.link; }
			
			set
			{
				// No change notification when the same instance is assigned again; null throws.
				if (value == this.Link) return;
				if (value == null) throw new ArgumentNullException();
				this.link = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Link"));
			}
		}
		#endregion Properties

		#region IMessageResponse Members

		/// <summary>
		/// This must match the request's ID of 699 and the descriptor's ID.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 699; } }
		#endregion //IMessageResponse Members


        #region IEquatable<AddOltStaticBridgingEntryWithOverwriteDynamicResponse> Members

        /// <summary>
		/// Returns a value indicating whether this instance is equal to a specific object.
        /// </summary>
		/// <param name="other">The object to compare with this instance.</param>
        /// <returns>true if the value parameter equals the value of this instance; otherwise, false.</returns>
		public bool Equals(AddOltStaticBridgingEntryWithOverwriteDynamicResponse other)
        {
             if (other == null) return false;
            // Only Link exists, so equality means the same link address.
            return this.Link.Equals(other.Link);
        }

        #endregion // IEquatable<AddOltStaticBridgingEntryWithOverwriteDynamicResponse> Members

        #region byte packing

        /// <summary>
        /// Packs this instance into the specified byte array.
        /// </summary>
        /// <param name="writer">
		/// The BinaryWriter to pack this instance into.
        /// </param>
        public override void Pack(BinaryWriter writer)
        {
// The reply body is a single MAC address.
this.Link.Pack(writer);
}
        
        /// <summary>
        /// Unpacks this instance from the specified byte array.
        /// </summary>
        /// <param name="reader">        
		/// The BinaryReader to unpack this instance from.
        /// </param>
        /// <exception cref="MessageUnpackException">        
        /// Failed to to unpack data from byte array.
        /// </exception>
        public override void Unpack(BinaryReader reader)
        {
try
{
// Any read failure, such as a short stream, is reported as a MessageUnpackException naming "Link".
this.Link.Unpack(reader);
}
catch(Exception)
{
throw new MessageUnpackException("Link");
}
}
        
        /// <summary>
        /// Gets the unpacked byte length of this instance.
        /// </summary>
        /// <returns>
        /// An integer describing the length in bytes.
        /// </returns>
        public virtual int GetByteLength()
        {
            int length = 0;
// One MAC address gives a total of 6 bytes.
length += 6;
return length;
        }
        #endregion // byte packing
        
        #region ICloneable Members

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>
        /// A clone of this instance that does not reference this instance.
        /// </returns>
        public AddOltStaticBridgingEntryWithOverwriteDynamicResponse Clone()
		{
			AddOltStaticBridgingEntryWithOverwriteDynamicResponse c = new AddOltStaticBridgingEntryWithOverwriteDynamicResponse();
// Link is cloned so that the copy shares no MAC instance with this one.
c.Link = this.Link.Clone();
return c;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}
        #endregion // ICloneable Members
    }

    #endregion AddOltStaticBridgingEntryWithOverwriteDynamicResponse
}
