/*
 * Models a multicast control entry holding a user ID, a group MAC address and an IPv6 source
 * address, and moves it to and from a binary stream. Pack writes the 16-bit user ID and then each
 * address's own packing; Unpack reads them back in that order into the existing objects. Unlike
 * the other entry types, this one has no reserved word, so the user ID is followed directly by the
 * MAC address. Setters raise PropertyChanged only on a real change and reject null addresses. The
 * descriptor lists the three fields in wire order.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class TelbezoMulticastControlEntryGdaMacPlusIPSA : PackableNotifyBase,
        ICustomType, IEquatable<TelbezoMulticastControlEntryGdaMacPlusIPSA>
    {
        private ushort userID;
        private MacAddress groupMacAddress;
        private Ipv6Address iPSourceAddress;

        #region Constructor(s)

        /// <summary>
        /// Zeroes the user ID and creates fresh MAC and IPv6 address objects, so every method can
        /// dereference both addresses without null checks.
        /// </summary>
        public TelbezoMulticastControlEntryGdaMacPlusIPSA()
        {
            userID = 0;
            groupMacAddress = new MacAddress();
            iPSourceAddress = new Ipv6Address();
        }

        /// <summary>
        /// Chains to the default constructor, then assigns through the properties; a null for
        /// either address throws ArgumentNullException, and differing values raise PropertyChanged.
        /// </summary>
        public TelbezoMulticastControlEntryGdaMacPlusIPSA(ushort userID, MacAddress groupMacAddress, Ipv6Address iPSourceAddress)
            : this()
        {
            this.UserID = userID;
            this.GroupMacAddress = groupMacAddress;
            this.IPSourceAddress = iPSourceAddress;
        }

        #endregion

        #region Public Properties

        public ushort UserID
        {
            set
            {
                if (value == this.UserID) return;
                userID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UserID"));
            }
            get { return userID; }
        }

        public MacAddress GroupMacAddress
        {
            set
            {
                // Equal values return before the null check, so assigning the current object
                // changes nothing; another null throws and leaves the field as it was.
                if (value == this.GroupMacAddress) return;
                if (value == null) throw new ArgumentNullException();
                groupMacAddress = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GroupMacAddress"));
            }
            get { return groupMacAddress; }
        }

        public Ipv6Address IPSourceAddress
        {
            set
            {
                // Same order of checks as GroupMacAddress: the no-op return comes first, then null
                // is rejected before the field or any listener sees it.
                if (value == this.IPSourceAddress) return;
                if (value == null) throw new ArgumentNullException();
                iPSourceAddress = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IPSourceAddress"));
            }
            get { return iPSourceAddress; }
        }

        #endregion
        /// <summary>
        /// Returns false for null; otherwise it requires an equal user ID and equal addresses, each
        /// compared with its own Equals.
        /// </summary>
        public bool Equals(TelbezoMulticastControlEntryGdaMacPlusIPSA other)
        {
            if ((object)other == null) return false;
            return this.UserID.Equals(other.UserID) && 
                this.GroupMacAddress.Equals(other.GroupMacAddress) && 
                this.IPSourceAddress.Equals(other.IPSourceAddress)
                ;
        }

        #region IPackable

        /// <summary>
        /// Writes the user ID as a 2-byte little-endian UInt16, then the MAC address, then the IPv6
        /// address; Unpack and GetFields must keep this same order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.UserID);
            this.GroupMacAddress.Pack(writer);
            this.IPSourceAddress.Pack(writer);
        }

        /// <summary>
        /// Clones both addresses into a new entry through its setters, so the copy does not share
        /// either address object with the original.
        /// </summary>
        public TelbezoMulticastControlEntryGdaMacPlusIPSA Clone()
        {
            TelbezoMulticastControlEntryGdaMacPlusIPSA clone = new TelbezoMulticastControlEntryGdaMacPlusIPSA();
            clone.UserID = this.UserID;
            clone.GroupMacAddress = this.GroupMacAddress.Clone();
            clone.IPSourceAddress = this.IPSourceAddress.Clone();
            return clone;
        }

        /// <summary>
        /// Returns a fixed 24: 2 bytes for the user ID, 6 counted for the MAC address and 16 for
        /// the IPv6 address.
        /// </summary>
        public int GetByteLength()
        {
            int byteCount = 0;
            byteCount += 2;
            byteCount += 6;
            byteCount += 16;
            return byteCount;
        }

        #endregion

        #region IUnpackable
        /// <summary>
        /// Reads fields in Pack order into this instance; any exception, including end of stream,
        /// is rethrown as MessageUnpackException naming the field, and fields read before it keep
        /// their new values.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try { this.UserID = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("UserID"); }
            // Both addresses unpack into their existing objects, so their setters do not run here.
            try { this.GroupMacAddress.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("GroupMacAddress"); }
            try { this.IPSourceAddress.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("IPSourceAddress"); }
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Explicit ICloneable member that forwards to the typed Clone.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }

    /// <summary>
    /// Describes the entry type with an internal name, a display name, an empty description and
    /// Categories.Misc.
    /// </summary>
    internal class TelbezoMulticastControlEntryGdaMacPlusIPSADescriptor : StructureDescriptor<TelbezoMulticastControlEntryGdaMacPlusIPSA>
    {
        public TelbezoMulticastControlEntryGdaMacPlusIPSADescriptor() : base(
            "TelbezoMulticastControlEntryGdaMacPlusIPSA",   // Name 
            "TELBEZO Multicast Control Entry GDA MAC + IP SA",   // Display Name 
            "",   // Description 
            Categories.Misc)// Category 
        {
        }

        /// <summary>
        /// Builds a new array on each call, with descriptors in the same order as the wire layout.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
				new TelbezoMulticastControlEntryGdaMacPlusIPSA_UserIDFieldDescriptor(),
				new TelbezoMulticastControlEntryGdaMacPlusIPSA_GroupMacAddressFieldDescriptor(),
				new TelbezoMulticastControlEntryGdaMacPlusIPSA_IPSourceAddressFieldDescriptor()
				};
        }


    }

    /// <summary>
    /// SetValue assigns through UserID and so gets its change check and notification.
    /// </summary>
    internal class TelbezoMulticastControlEntryGdaMacPlusIPSA_UserIDFieldDescriptor : FieldDescriptor<ushort, TelbezoMulticastControlEntryGdaMacPlusIPSA>
    {
        public TelbezoMulticastControlEntryGdaMacPlusIPSA_UserIDFieldDescriptor()
            : base("UserID", "User ID", "")
        { }

        public override ushort GetValue(TelbezoMulticastControlEntryGdaMacPlusIPSA parent)
        {
            return parent.UserID;
        }

        public override void SetValue(TelbezoMulticastControlEntryGdaMacPlusIPSA parent, ushort value)
        {
            parent.UserID = value;
        }
    }

    internal class TelbezoMulticastControlEntryGdaMacPlusIPSA_GroupMacAddressFieldDescriptor : FieldDescriptor<MacAddress, TelbezoMulticastControlEntryGdaMacPlusIPSA>
    {
        public TelbezoMulticastControlEntryGdaMacPlusIPSA_GroupMacAddressFieldDescriptor()
            : base("GroupMacAddress", "Group MAC Address", "")
        { }

        public override MacAddress GetValue(TelbezoMulticastControlEntryGdaMacPlusIPSA parent)
        {
            return parent.GroupMacAddress;
        }

        public override void SetValue(TelbezoMulticastControlEntryGdaMacPlusIPSA parent, MacAddress value)
        {
            parent.GroupMacAddress = value;
        }
    }

    /// <summary>
    /// SetValue goes through IPSourceAddress, so a null value throws unless it is == to the current
    /// address.
    /// </summary>
    internal class TelbezoMulticastControlEntryGdaMacPlusIPSA_IPSourceAddressFieldDescriptor : FieldDescriptor<Ipv6Address, TelbezoMulticastControlEntryGdaMacPlusIPSA>
    {
        public TelbezoMulticastControlEntryGdaMacPlusIPSA_IPSourceAddressFieldDescriptor()
            : base("IPSourceAddress", "IP Source Address", "")
        { }

        public override Ipv6Address GetValue(TelbezoMulticastControlEntryGdaMacPlusIPSA parent)
        {
            return parent.IPSourceAddress;
        }

        public override void SetValue(TelbezoMulticastControlEntryGdaMacPlusIPSA parent, Ipv6Address value)
        {
            parent.IPSourceAddress = value;
        }
    }
}
