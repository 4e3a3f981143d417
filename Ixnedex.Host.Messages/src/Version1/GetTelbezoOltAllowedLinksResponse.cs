namespace Ixnedex.Host.Messages.Version1
{
    using System;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
	
    /// <summary>Gets a TELBEZO 2.1 OLT Allowed Links response</summary>
	public class GetTelbezoOltAllowedLinksResponse : GetTelbezoOltAllowedLinksResponseBase, IMessageResponse, IEquatable<GetTelbezoOltAllowedLinksResponse>
	{
        #region Constructors and Destructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public GetTelbezoOltAllowedLinksResponse()
        {
        }
        #endregion // Constructors and Destructor

        #region Messaging

        #region IMessagePart Members

        /// <summary>
        /// Must equal the request's ID 293 for the reply to match this type.
        /// </summary>
        UInt16 IMessagePart.MessageID
		{
			get { return 293;}
		}

        #endregion // IMessagePart Members

        #endregion // Messaging

        #region IEquatable<GetTelbezoOltAllowedLinksResponse>

        /// <summary>Determines whether this response is equal to another one</summary>
        public bool Equals(GetTelbezoOltAllowedLinksResponse other)
        {
            if (other == null) { return false; }

            return base.Equals(other); 
        }

        #endregion // IEquatable<GetTelbezoOltAllowedLinksResponse>

        #region Pack Implementation
        /// <summary>Packs the entire response into a binary stream</summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }
        #endregion // Pack Implementation

        #region Unpack Implementation
        /// <summary>Unpacks the entire response from a binary stream</summary>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion // Unpack Implementation

        /// <summary>Returns the byte length of the response</summary>
		public override int GetByteLength()
		{
			int length = 0;
			length += base.GetByteLength();
			return length;
		}

        #region ICloneable Members

        /// <summary>Creates a copy of this response</summary>
        public GetTelbezoOltAllowedLinksResponse Clone()
        {
            GetTelbezoOltAllowedLinksResponse clone = new GetTelbezoOltAllowedLinksResponse();
            
            
            // LinkMacs is cloned so the copy and the original can change their lists
            // independently.
            clone.LinkMacs = this.LinkMacs.Clone();
            return clone;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion // ICloneable Members

        #region Message Conversion

        /// <summary>
        /// Converts a SET request based on this request
        /// </summary>
        public AddTelbezoOltAllowedLinksRequest ToAddRequest()
        {
            AddTelbezoOltAllowedLinksRequest request = new AddTelbezoOltAllowedLinksRequest();
            
            // Cloned so that editing the add request leaves this response's list untouched.
            request.LinkMacs = this.LinkMacs.Clone();
            return request;
        }

        /// <summary>
        /// Converts a DELETE request based on this request
        /// </summary>
        public DeleteTelbezoOltAllowedLinksRequest ToDeleteRequest()
        {
            DeleteTelbezoOltAllowedLinksRequest request = new DeleteTelbezoOltAllowedLinksRequest();
            
            request.LinkMacs = this.LinkMacs.Clone();
            return request;
        }

        #endregion // Message Conversion
    }
}
