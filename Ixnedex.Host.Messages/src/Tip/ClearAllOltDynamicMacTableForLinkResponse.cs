/*
 * Defines the response to message 319, which echoes the Link MAC address. Its 6-byte layout and
 * its equality rules match the request's. It has no send methods of its own; the request's
 * SendResult compares its Link against the one that was sent.
 */
using System;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class ClearAllOltDynamicMacTableForLinkResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<ClearAllOltDynamicMacTableForLinkResponse>
    {
        #region Properties / Members

        /// <summary>
        /// The field is never null: the constructor creates a MacAddress, and the setter rejects
        /// null.
        /// </summary>
        private MacAddress link;
        public MacAddress Link
        {
            get { return link; }
            set
            {
                // An equal value returns early without raising PropertyChanged.
                if (value == Link) return;
                if (value == null)
                    throw new ArgumentNullException();
                link = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Link"));
            }
        }

        #endregion

        #region Constructors

        public ClearAllOltDynamicMacTableForLinkResponse()
        {
            link = new MacAddress();
        }

        #endregion

        #region MessagePart Implementation
        ushort IMessagePart.MessageID
        {
            get { return 319; }
        }
        #endregion
        #region Equals

        public bool Equals(ClearAllOltDynamicMacTableForLinkResponse other)
        {
            if (other == null) return false;
            return Link.Equals(other.Link);
        }

        #endregion

        #region Pack

        public override void Pack(BinaryWriter writer)
        {
            Link.Pack(writer);
        }

        #endregion

        #region Unpack

        /// <summary>
        /// The incoming bytes overwrite the existing MacAddress in place. Any failure becomes
        /// MessageUnpackException naming "Link".
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Link.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Link");
            }
        }

        #endregion

        #region GetByteLength

        /// <summary>
        /// The size is a constant 6 bytes, which matches the MAC address written by Pack.
        /// </summary>
        public virtual int GetByteLength()
        {
            int size = 0;
            size += 6;
            return size;
        }

        #endregion

        #region Clone

        /// <summary>
        /// The copy gets Link.Clone() rather than this response's own Link instance.
        /// </summary>
        public ClearAllOltDynamicMacTableForLinkResponse Clone()
        {
            ClearAllOltDynamicMacTableForLinkResponse clone = new ClearAllOltDynamicMacTableForLinkResponse();
            clone.Link = Link.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
}
