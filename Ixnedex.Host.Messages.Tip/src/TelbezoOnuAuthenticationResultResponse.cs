using System;

using Utilities;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Response to report ONU TELBEZO authentication result
	/// </summary>
    public sealed class TelbezoOnuAuthenticationResultResponse : PackableBase, IMessageResponse, IEquatable<TelbezoOnuAuthenticationResultResponse>, ICloneable
    {
        #region Fields

        /// <summary>
        /// The reply holds only the echoed link MAC.
        /// </summary>
        private MacAddress link;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Construct blank response
        /// </summary>
        public TelbezoOnuAuthenticationResultResponse() : base()
        {
            // Starts non-null so Unpack can fill it in place.
            link = new MacAddress();

        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// Gets or sets target link MAC
        /// </summary>
        public MacAddress Link
        {
            get { return link; }
            set
            {
                // Link must never be null, because Pack, Unpack, Equals and Clone all use it
                // without checking.
                if (value == null) throw new ArgumentNullException();
                link = value;
            }
        }

        #endregion Public Properties

        #region Explicit IMessagePart Interface Properties

        /// <summary>
        /// Must equal the request's ID, 570, so this response is matched to
        /// TelbezoOnuAuthenticationResultRequest.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 570; } }

        #endregion Explicit IMessagePart Interface Properties

        #region IEquatable<TelbezoOnuAuthenticationResultResponse> Interface Methods

        /// <summary>
        /// Compare this response with another one
        /// </summary>
        /// <param name="other">Response to compare with</param>
        /// <returns>True if all fields are equal</returns>
        public bool Equals(TelbezoOnuAuthenticationResultResponse other)
        {
            if (other == null) return false;

            return
                Link.Equals(other.Link);
        }

        #endregion IEquatable<TelbezoOnuAuthenticationResultResponse> Interface Methods

        #region Packing Methods

        /// <summary>
        /// Pack the value in a binary writer
        /// </summary>
        /// <param name="writer">Writer for packing value</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // The whole payload is the 6-byte MAC, which agrees with GetByteLength.
            Link.Pack(writer);
        }

        /// <summary>
        /// Unpack the value from a binary reader
        /// </summary>
        /// <param name="reader">Reader for unpacking value</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Fills the existing MacAddress object in place instead of creating a new one.
            Link.Unpack(reader);
        }

        #endregion Packing Methods

        #region IHasByteLength Members

        /// <summary>
        /// Gets the number of bytes that represents this object
        /// </summary>
        /// <returns>Number of bytes the object takes up</returns>
        public int GetByteLength()
        {
            int retVal = 0;
            // This must equal the bytes written by Pack.
            retVal += 6; // MacAddress

            return retVal;
        }

        #endregion IHasByteLength Members

        #region Public IClonable Implementation

        /// <summary>
        /// Clone this object
        /// </summary>
        /// <returns>A brand new external copy of the object</returns>
        public TelbezoOnuAuthenticationResultResponse Clone()
        {
            TelbezoOnuAuthenticationResultResponse retVal = new TelbezoOnuAuthenticationResultResponse();
            // Link is cloned so the copy and the source never share a MacAddress.
            retVal.Link = Link.Clone();

            return retVal;
        }

        #endregion Public IClonable Implementation

        #region Explicit ICloneable Implementation

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion Explicit ICloneable Implementation
    }
}
