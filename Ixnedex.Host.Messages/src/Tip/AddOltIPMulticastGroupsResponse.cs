using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    #region AddOltIPMulticastGroupsResponse

	/// <summary>
	/// OLT IGMP groups by group add/get
	/// </summary>
	public class AddOltIPMulticastGroupsResponse : AddOltIPMulticastGroupsResponseBase, IMessageResponse, ICloneable, IEquatable<AddOltIPMulticastGroupsResponse>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new AddOltIPMulticastGroupsResponse.
		/// </summary>
		public AddOltIPMulticastGroupsResponse()
		{
		}

		#endregion Constructors

		#region IMessageResponse Members

		/// <summary>
		/// This matches the request's ID of 343.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 343; } }
		#endregion //IMessageResponse Members


        #region IEquatable<AddOltIPMulticastGroupsResponse> Members

        /// <summary>
		/// Returns a value indicating whether this instance is equal to a specific object.
        /// </summary>
		/// <param name="other">The object to compare with this instance.</param>
        /// <returns>true if the value parameter equals the value of this instance; otherwise, false.</returns>
		public bool Equals(AddOltIPMulticastGroupsResponse other)
        {
             if (other == null) return false;
            // Equality, like the byte layout, is left wholly to the base class.
            return base.Equals(other);
        }

        #endregion // IEquatable<AddOltIPMulticastGroupsResponse> Members

        #region byte packing

        /// <summary>
        /// Packs this instance into the specified byte array.
        /// </summary>
        /// <param name="writer">
		/// The BinaryWriter to pack this instance into.
        /// </param>
        public override void Pack(BinaryWriter writer)
        {
// Packing goes through the base class unchanged.
base.Pack(writer);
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
base.Unpack(reader);
}
        
        /// <summary>
        /// Gets the unpacked byte length of this instance.
        /// </summary>
        /// <returns>
        /// An integer describing the length in bytes.
        /// </returns>
        public override int GetByteLength()
        {
            // The byte length comes wholly from the base.
            int length = base.GetByteLength();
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
        public AddOltIPMulticastGroupsResponse Clone()
		{
			// This copies no base fields, so the clone has the defaults of a new response.
			AddOltIPMulticastGroupsResponse c = new AddOltIPMulticastGroupsResponse();
return c;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}
        #endregion // ICloneable Members
        
        #region conversion methods
        
        /// <summary>
        /// Converts this AddOltIPMulticastGroupsResponse into a GetOltIPMulticastGroupsResponse.
        /// </summary>
		/// <returns>
		/// An instance of GetOltIPMulticastGroupsResponse.
		/// </returns>
        public GetOltIPMulticastGroupsResponse ToGetResponse()
        {
            // The result is a new Get response, and no fields are copied from this one.
            GetOltIPMulticastGroupsResponse resp = new GetOltIPMulticastGroupsResponse();
return resp;
        }
        #endregion // conversion methods
    }

    #endregion AddOltIPMulticastGroupsResponse
}
