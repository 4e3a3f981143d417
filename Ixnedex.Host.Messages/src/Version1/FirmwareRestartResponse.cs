using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// An empty reply that only confirms the restart request under the same message ID.
    /// </summary>
    public class FirmwareRestartResponse :
        PackableNotifyBase, IMessageResponse, IMessagePart, IBytePackable, IPackable,
        IHasByteLength, ICloneable, IEquatable<FirmwareRestartResponse>
    {
        #region Message ID
        
        /// <summary>
        /// Returns Message ID for a Response.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return (UInt16)Messages.FirmwareRestart; } }

        #endregion

        #region IEquatable<FirmwareRestartResponse> Members

        public bool Equals(FirmwareRestartResponse other)
        {
            if (other == null) return false;
            // There are no fields, so any two non-null instances are equal.
            return true;
        }

        #endregion

        #region IBytePackable Members

        /// <summary>
        /// Unpacks this message from the given transport message.
        /// </summary>
        /// <param name="message">Transport message containing this message's bytes.</param>
        public override void Unpack(BinaryReader message)
        {
        }

        /// <summary>
        /// Packs this message into the given transport message.
        /// </summary>
        /// <param name="message">Transport message to pack this message into</param>
        public override void Pack(BinaryWriter message)
        {
        }

        #endregion

        #region IHasByteLength Members
        public virtual int GetByteLength()
        {
           // Pack writes nothing, so the length is 0.
           int len = 0;
           return len;
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Performs a deep copy of this object.
        /// </summary>
        /// <returns></returns>
        public FirmwareRestartResponse Clone()
        {
            FirmwareRestartResponse retval = new FirmwareRestartResponse();

            return retval;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    
    }
}
