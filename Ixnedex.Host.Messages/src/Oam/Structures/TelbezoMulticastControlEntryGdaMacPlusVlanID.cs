/*
 * Holds one multicast control entry made of a user ID, a multicast VLAN and a group MAC address,
 * and converts it to and from a byte stream. Pack writes the three fields in a fixed order, Unpack
 * reads them back in that same order, and GetByteLength reports 10 bytes for that layout. Each
 * property setter raises PropertyChanged only when the value changes. The constructors, Clone and
 * Unpack all assign through those setters, so any of them may raise events.
 */
using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class TelbezoMulticastControlEntryGdaMacPlusVlanID : PackableNotifyBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<TelbezoMulticastControlEntryGdaMacPlusVlanID>
    {
        private ushort userID;
        private ushort multicastVlan;
        /// <summary>
        /// Never null after construction: the default constructor creates an instance and the
        /// setter rejects null.
        /// </summary>
        private MacAddress groupMacAddress;
        
        public TelbezoMulticastControlEntryGdaMacPlusVlanID()
        : base() {
            userID = 0;
            multicastVlan = 0;
            groupMacAddress = new MacAddress ();
        }
        
        /// <summary>
        /// Chains to the parameterless constructor so the defaults exist first. The setters then
        /// raise PropertyChanged only for arguments that differ from those defaults, and a null MAC
        /// throws.
        /// </summary>
        public TelbezoMulticastControlEntryGdaMacPlusVlanID(ushort userID, ushort multicastVlan, MacAddress groupMacAddress)
        : this() {
            this.UserID = userID;
            this.MulticastVlan = multicastVlan;
            this.GroupMacAddress = groupMacAddress;
        }
        
        public ushort UserID {
            get { return userID; }
            set {
                if (value == UserID) {
                    return;
                }
                
                userID = value;
                OnPropertyChanged (new PropertyChangedEventArgs ("UserID"));
            }
        }
        
        public ushort MulticastVlan {
            get { return multicastVlan; }
            set {
                if (value == MulticastVlan) {
                    return;
                }
                
                multicastVlan = value;
                OnPropertyChanged (new PropertyChangedEventArgs ("MulticastVlan"));
            }
        }
        
        public MacAddress GroupMacAddress {
            get { return groupMacAddress; }
            set {
                // The equality test runs before the null test, so assigning the current value
                // returns quietly with no event.
                if (value == GroupMacAddress) {
                    return;
                }
                
                if (value == null) {
                    throw new ArgumentNullException ();
                }
                
                groupMacAddress = value;
                OnPropertyChanged (new PropertyChangedEventArgs ("GroupMacAddress"));
            }
        }

        #region IEquatable<TelbezoMulticastControlEntryGdaMacPlusVlanID> Members

        public bool Equals(TelbezoMulticastControlEntryGdaMacPlusVlanID other)
        {
            if (other == null) {
                return false;
            }
            
            bool result = UserID.Equals (other.UserID);
            result &= MulticastVlan.Equals (other.MulticastVlan);
            // Uses &= rather than &&, so every field is compared even after a mismatch; the
            // boolean result is the same either way.
            result &= GroupMacAddress.Equals (other.GroupMacAddress);
        
            return result;
        }
        
        #endregion
        
        #region PackableBase Overrides

        /// <summary>
        /// Layout: UserID, then MulticastVlan, each as two little-endian bytes from BinaryWriter,
        /// then the MAC's own packed form. Unpack must read in exactly this order.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            writer.Write (UserID);
            writer.Write (MulticastVlan);
            GroupMacAddress.Pack (writer);
        }
        #endregion
        
        #region TelbezoMulticastControlEntryGdaMacPlusVlanID Methods

        public TelbezoMulticastControlEntryGdaMacPlusVlanID Clone()
        {
            TelbezoMulticastControlEntryGdaMacPlusVlanID result = new TelbezoMulticastControlEntryGdaMacPlusVlanID();
            result.UserID = this.UserID;
            result.MulticastVlan = this.MulticastVlan;
            // Calls Clone on the MAC instead of passing this entry's reference to the new
            // instance.
            result.GroupMacAddress = this.GroupMacAddress.Clone ();
        
            return result;
        }
        
        #endregion
        
        #region IHasByteLength Members

        public int GetByteLength()
        {
            int result = 0;
            result += 2;
            result += 2;
            // 2 + 2 + 6 = 10 bytes: two ushorts plus six counted for the MAC.
            result += 6;
        
            return result;
        }
        #endregion
        
        #region IBytePackable Implementation

        /// <summary>
        /// Each field gets its own try block, so a short or bad stream raises
        /// MessageUnpackException naming the field that failed. For example, a stream holding only
        /// 3 bytes reads UserID from 2 of them, then fails on the 1 byte left and reports
        /// "MulticastVlan".
        /// </summary>
        public override void Unpack(BinaryReader reader) {
            try {
                UserID = reader.ReadUInt16 ();
            } catch (Exception) {
                throw new MessageUnpackException("UserID");
            }
            try {
                MulticastVlan = reader.ReadUInt16 ();
            } catch (Exception) {
                throw new MessageUnpackException("MulticastVlan");
            }
            try {
                // Reads into the existing MAC instance in place rather than replacing it.
                GroupMacAddress.Unpack (reader);
            } catch (Exception) {
                throw new MessageUnpackException("GroupMacAddress");
            }
        }
        #endregion
        
        #region ICloneable Members

        /// <summary>
        /// Explicit interface implementation, so ICloneable callers get the typed Clone result as
        /// object.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone ();
        }
        #endregion
    }
}
