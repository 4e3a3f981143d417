/*
 * Holds the reply to message 54, whose only content is the PortToClear label the device echoes
 * back. The request's send methods pass a new instance of this type to olt.Send, and the request's
 * SendResult then checks that this PortToClear equals the request's. Packing, unpacking, length,
 * equality and cloning all work on that one field.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Clear all of the dynamic bridging entries
    /// </summary>
    public class ClearOnuDynamicMacTableResponse : PackableNotifyBase,
        IMessageResponse,
        IMessagePart,
        IBytePackable,
        ICloneable,
        IEquatable<ClearOnuDynamicMacTableResponse>
    {
        public ClearOnuDynamicMacTableResponse()
        {
            // Starts with a new PortLabel so PortToClear is never null and Unpack has an instance
            // to fill in place.
            this.portToClear = new PortLabel();
        }
        
        private PortLabel portToClear;
        /// <summary>
        /// ONU port to clear learned entries from
        /// </summary>
        public PortLabel PortToClear
        {
            get
            {
                return this.portToClear;
            }
            set
            {
                // An assignment equal to the current value under == returns early without raising
                // PropertyChanged; null is rejected only after that check.
                if (value == this.PortToClear)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.portToClear = value;
                this.OnPropertyChanged(
                    new PropertyChangedEventArgs("PortToClear"));
            }
        }

        #region Send Functions

        ushort IMessagePart.MessageID
        {
			get { return 54; }
        }

        #endregion

        #region IEquatable<ClearOnuDynamicMacTableResponse> Members

        /// <summary>
        /// Determines whether the specified
        /// ClearOnuDynamicMacTableResponse is equal to the current
        /// ClearOnuDynamicMacTableResponse.
        /// </summary>
        public bool Equals(ClearOnuDynamicMacTableResponse other)
        {
            if ((object)other == null)
            {
                return false;
            }
			
            return (
                this.PortToClear.Equals(other.PortToClear));
        }

        #endregion

        #region PackableNotifyBase Members

        public override void Pack(BinaryWriter writer)
        {
            this.PortToClear.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Any failure while reading is replaced by a MessageUnpackException naming
                // PortToClear; the original exception is not passed on.
                this.PortToClear.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PortToClear");
            }
        }

        #endregion

        #region IHasByteLength Members

        public virtual int GetByteLength()
        {
            int byteCount = 0;
            // A fixed count of 8 bytes for PortToClear, the only value Pack writes. This count
            // must track the label's packed size.
            byteCount += 8;
            return byteCount;
        }

        #endregion

        #region ICloneable Member

        public ClearOnuDynamicMacTableResponse Clone()
        {
            ClearOnuDynamicMacTableResponse result =
                new ClearOnuDynamicMacTableResponse();
            
            // The label is cloned so the copy and the original do not share one PortLabel
            // instance.
            result.PortToClear = this.PortToClear.Clone();

            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
