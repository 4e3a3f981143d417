using System;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Reply to message 178, with its layout and fields coming from the base.
	/// </summary>
	public class GetL3AllDhcpEntriesResponse : GetL3AllDhcpEntriesResponseBase, IMessageResponse, IEquatable<GetL3AllDhcpEntriesResponse>
	{
        #region Constructor & Initialization

        /// <summary>
		/// Initializes a new instance of the GetL3AllDhcpEntriesResponse class.
		/// </summary>
		public GetL3AllDhcpEntriesResponse()
		{
		}
		
        #endregion

		#region Properties
		

        ushort IMessagePart.MessageID { get { return 178; } }

        #endregion
        
		/// <summary>
		/// Determines a value indicating whether the GetL3AllDhcpEntriesResponse parameter is
		/// considered equal by value to the current GetL3AllDhcpEntriesResponse instance.
		/// </summary>
		/// <param name="other">The GetL3AllDhcpEntriesResponse to compare.</param>
		/// <returns><c>true</c> if the values of all properties are
		/// true if all the properties are considered equal;
		/// otherwise <c>false</c>.</returns>
		public bool Equals(GetL3AllDhcpEntriesResponse other)
		{
			if ((object)other == null) return false;
			return base.Equals((GetL3AllDhcpEntriesResponseBase)other);
		}

        /// <summary>
        /// Sends the message through the BinaryWriter
        /// </summary>
        /// <param name="writer">The BinaryWriter used to send the message.</param>
        public override void Pack(BinaryWriter writer)
        {
            // All the wire data lives in the base.
            base.Pack(writer);
        }

        /// <summary>
        /// Process the fields in the message.
        /// </summary>
        /// <param name="reader">The BinaryReader using to parse the message.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        
        /// <summary>
        /// Returns the length of the message in Bytes.
        /// </summary>
        /// <returns>The length of all the data in that makes up the message.</returns>          
        public override int GetByteLength()
        {
            int __byteLength = base.GetByteLength();
            return __byteLength;
        }

        /// <summary>
        /// Performs a deep copy of this Message instance.
        /// </summary>
        public GetL3AllDhcpEntriesResponse Clone()
        {
            var cloned = new GetL3AllDhcpEntriesResponse();
            cloned.Reserved = Reserved;
            // Copies the list so the clone and the original do not share entries.
            cloned.LinkEntries = LinkEntries.Clone();

            return cloned;
        }

        /// <summary>
        /// Performs an implicit copy of this Message instance.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }

		
        /// <summary>
        /// Converts the GetL3AllDhcpEntriesResponse message to its corresponding SetL3AllDhcpEntriesRequest response message.
        /// </summary>
        /// <returns>The GetL3AllDhcpEntriesResponse as its corresponding SetL3AllDhcpEntriesRequest response message.</returns>
        public SetL3AllDhcpEntriesRequest ToSetRequest()
        {
            // The result is the set request, ID 179, carrying the same table, so a table that was
            // read can be written back.
            var message = new SetL3AllDhcpEntriesRequest();
    message.Reserved = (ushort)Reserved;
    // A copy, so editing the set request leaves this reply unchanged.
    message.LinkEntries = LinkEntries.Clone();    
            return message;
        }
		
	}
}
