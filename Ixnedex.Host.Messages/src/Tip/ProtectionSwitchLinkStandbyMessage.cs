/*
 * Holds the payload of message 32807, a single MAC address that names a logical link, and moves it
 * to and from a binary stream as six bytes. The property setter rejects null and raises
 * PropertyChanged on a change, and equality and cloning work on the MAC value.
 */
using System;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class ProtectionSwitchLinkStandbyMessage : MessageFramework.PackableNotifyBase, MessageFramework.IMessageResponse, ICloneable, IEquatable<ProtectionSwitchLinkStandbyMessage>
    {
        /// <summary>
        /// This is never null, because the constructor sets a new MacAddress and the setter rejects
        /// null.
        /// </summary>
        private MacAddress linkMac;

        public ProtectionSwitchLinkStandbyMessage()
        {
            this.linkMac = new MacAddress();
        }

        #region Properties
        /// <summary>
        /// LinkMac
        /// MacAddress Logical link in question
        /// </summary>
        public MacAddress LinkMac
        {
            get { return this.linkMac; }
            set
            {
                // The equality check comes before the null check, so assigning an equal value
                // returns without raising PropertyChanged.
                if (value == this.LinkMac)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                this.linkMac = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LinkMac"));
            }
        }


        #endregion //Properties
        #region MessageFramework.IMessagePart Members

        ushort MessageFramework.IMessagePart.MessageID
        {
            get { return 32807; }
        }

        #endregion

        #region IEquatable<ProtectionSwitchLinkStandbyMessage> Members

        public bool Equals(ProtectionSwitchLinkStandbyMessage other)
        {
            if (object.ReferenceEquals(other, null))
                return false;
            // Delegates to MacAddress.Equals on the two addresses.
            return this.LinkMac.Equals(other.LinkMac);
        }

        #endregion


        public override void Pack(System.IO.BinaryWriter writer)
        {
            this.LinkMac.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                // Unpacks into the existing MacAddress object without calling the setter, so this
                // message raises no PropertyChanged for it, and any failure is reported as
                // LinkMac.
                this.LinkMac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageFramework.MessageUnpackException("LinkMac");
            }
        }
        #region Utilities.IHasByteLength Members

        public virtual int GetByteLength()
        {
            int length = 0;
            // Counts six bytes, the length of a MAC address.
            length += 6;
            
            return length;
        }

        #endregion

        #region ICloneable<ProtectionSwitchLinkStandbyMessage> Members
        public ProtectionSwitchLinkStandbyMessage Clone()
        {
            ProtectionSwitchLinkStandbyMessage clone = new ProtectionSwitchLinkStandbyMessage();
            // Clones the address so the copy does not share the MacAddress object that Unpack
            // writes into.
            clone.LinkMac = this.LinkMac.Clone();

            return clone;
        }

        #endregion
        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
