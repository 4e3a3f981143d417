using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Response from the ONU that the protection switch has been initiated.
	/// </summary>
	public class ProtectionSwitchOnuResponse : PackableNotifyBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<ProtectionSwitchOnuResponse>
    {
        /// <summary>
        /// Create an instance.
        /// </summary>
		public ProtectionSwitchOnuResponse()
		{
		}


		ushort IMessagePart.MessageID
		{
			// Must equal the request's message ID 662.
			get { return 662; }
		}

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        public bool Equals(ProtectionSwitchOnuResponse other)
        {
            if (other == null) return false;
            // With no fields, any two non-null responses are equal.
            return true;
        }

        #region IPackable Members
        public override void Pack(BinaryWriter writer)
		{
		}
        #endregion

        #region IPackable Members
        public override void Unpack(BinaryReader reader)
		{
		}
        #endregion

        /// <summary>
        /// Gets the byte length of this message part.
        /// Used internally.
        /// </summary>
        public virtual int GetByteLength()
        {
            // Zero-length body, consistent with Pack and Unpack writing and reading nothing.
            int ret = 0;

            return ret;
        }

        /// <summary>
        /// Creates an exact copy of this ProtectionSwitchOnuResponse object.
        /// </summary>
        /// <returns>the ProtectionSwitchOnuResponse object this method creates, cast as an object</returns>
        public ProtectionSwitchOnuResponse Clone()
        {
            ProtectionSwitchOnuResponse ret = new ProtectionSwitchOnuResponse();

            return ret;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
