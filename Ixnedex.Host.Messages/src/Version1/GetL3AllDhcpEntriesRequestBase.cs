using System;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Message 178 sends no fields; this base exists to be shared by the request class.
	/// </summary>
	public class GetL3AllDhcpEntriesRequestBase : PackableNotifyBase, IEquatable<GetL3AllDhcpEntriesRequestBase>
	{
        #region Constructor & Initialization

        public GetL3AllDhcpEntriesRequestBase()
		{
		}
		
        #endregion
		/// <summary>
		/// Determines a value indicating whether the GetL3AllDhcpEntriesRequestBase parameter is
		/// considered equal by value to the current GetL3AllDhcpEntriesRequestBase instance.
		/// </summary>
		/// <param name="other">The GetL3AllDhcpEntriesRequestBase to compare.</param>
		/// <returns><c>true</c> if the values of all properties are
		/// true if all the properties are considered equal;
		/// otherwise <c>false</c>.</returns>
		public bool Equals(GetL3AllDhcpEntriesRequestBase other)
		{
			if ((object)other == null) return false;
			// With no fields, every non-null instance is equal.
			return true;
		}

        /// <summary>
        /// Sends the message through the BinaryWriter
        /// </summary>
        /// <param name="writer">The BinaryWriter used to send the message.</param>
        public override void Pack(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Process the fields in the message.
        /// </summary>
        /// <param name="reader">The BinaryReader using to parse the message.</param>
        public override void Unpack(BinaryReader reader)
        {
        }
        
        /// <summary>
        /// Returns the length of the message in Bytes.
        /// </summary>
        /// <returns>The length of all the data in that makes up the message.</returns>          
        public virtual int GetByteLength()
        {
            // Stays zero, matching the empty Pack.
            int __byteLength = 0;
            return __byteLength;
        }
	}
}
