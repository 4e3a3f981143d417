/*
 * Defines the reply half of the link-enable exchange, carrying only the MAC address Target that
 * the request's SendResult compares with its own. It packs, unpacks, compares and clones that
 * single 6-byte field, and shares its message ID with EnableLinkRequest.
 */
using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public class EnableLinkResponse
        : PackableNotifyBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<EnableLinkResponse>
    {        
        #region NonGeneratedMembersOne
        
        /// <summary>
        /// Starts with a fresh MacAddress so Unpack can fill it in place.
        /// </summary>
        public EnableLinkResponse()
        {
            this.target = new Utilities.MacAddress();
        }
        
        #endregion
        

/// <summary>
/// Must match EnableLinkRequest's ID for the exchange to pair.
/// </summary>
ushort IMessagePart.MessageID
        {
            get { return 0x0181; }
        }

        private Utilities.MacAddress target;
        public Utilities.MacAddress Target
        {
            get { return this.target; }
            set
            {
                // An equal value returns early without an event; null is rejected after that
                // check.
                if (value == this.Target) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                this.target = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        #region EqualsMembers
        
        /// <summary>
        /// Only Target decides equality.
        /// </summary>
        public bool Equals(EnableLinkResponse other)
        {
            if (other == null) { return false; }
            return
                   (this.Target.Equals(other.Target))
                ;
        }
        
        #endregion
        #region PackMembers
        
        public override void Pack(BinaryWriter writer)
        {
            this.Target.Pack(writer);
        }
        
        #endregion
        #region UnpackMembers
        
        /// <summary>
        /// Fills the existing MacAddress in place; any failure is rethrown as a
        /// MessageUnpackException naming Target.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try { this.Target.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("Target"); }
        }
        
        #endregion
        #region LengthMembers
        /// <summary>
        /// A fixed 6 bytes, the size counted for a MAC address.
        /// </summary>
        public virtual int GetByteLength()
        {
            int len = 0;
            len += 6;
            return len;
        }
        #endregion

        /// <summary>
        /// Deep-copies Target so the clone shares no MacAddress with this response.
        /// </summary>
        public EnableLinkResponse Clone()
        {
            EnableLinkResponse result = new EnableLinkResponse();
            result.Target = (Utilities.MacAddress)this.Target.Clone();
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
