/*
 * Models one multicast control entry made of a user ID, a multicast VLAN, a reserved word and an
 * IP multicast address, and moves it to and from a binary stream. Pack writes the three 16-bit
 * numbers in declaration order and then the address's own packing. Unpack reads them back in that
 * same order into the existing instance, so the two methods must change together. Property setters
 * raise PropertyChanged only when a value really changes, and both the constructors and the field
 * descriptors below go through those setters. The structure descriptor lists one field descriptor
 * per property, in the same order as the wire layout.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class TelbezoMulticastControlEntryGdaIPPlusMcastVlanID : PackableNotifyBase,
        ICustomType, IEquatable<TelbezoMulticastControlEntryGdaIPPlusMcastVlanID>
    {
        private ushort userID;
        private ushort multicastVlan;
        private ushort reserved;
        private IpAddress iPMulticastAddress;

        #region Constructor(s)

        /// <summary>
        /// Leaves every number at zero and gives the address a fresh IpAddress, so Pack, Equals,
        /// Clone and Unpack can dereference IPMulticastAddress right after construction.
        /// </summary>
        public TelbezoMulticastControlEntryGdaIPPlusMcastVlanID()
        {
            userID = 0;
            multicastVlan = 0;
            reserved = 0;
            iPMulticastAddress = new IpAddress();
        }

        /// <summary>
        /// Chains to the default constructor first and then assigns through the properties.
        /// PropertyChanged fires for each argument that differs from its default, so a reserved of
        /// 0 raises nothing, and a null address throws ArgumentNullException.
        /// </summary>
        public TelbezoMulticastControlEntryGdaIPPlusMcastVlanID(ushort userID, ushort multicastVlan, ushort reserved, IpAddress iPMulticastAddress)
            : this()
        {
            this.UserID = userID;
            this.MulticastVlan = multicastVlan;
            this.Reserved = reserved;
            this.IPMulticastAddress = iPMulticastAddress;
        }

        #endregion

        #region Public Properties

        public ushort UserID
        {
            set
            {
                // Returning early on an equal value keeps PropertyChanged from firing on no-op
                // assignments, including the ones Unpack makes when the stream holds the current
                // value.
                if (value == this.UserID) return;
                userID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UserID"));
            }
            get { return userID; }
        }

        public ushort MulticastVlan
        {
            set
            {
                if (value == this.MulticastVlan) return;
                multicastVlan = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MulticastVlan"));
            }
            get { return multicastVlan; }
        }

        public ushort Reserved
        {
            set
            {
                if (value == this.Reserved) return;
                reserved = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
            }
            get { return reserved; }
        }

        public IpAddress IPMulticastAddress
        {
            set
            {
                // The equality test runs before the null test. A null that is not == to the
                // current address reaches the throw, and the field keeps its old value.
                if (value == this.IPMulticastAddress) return;
                if (value == null) throw new ArgumentNullException();
                iPMulticastAddress = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IPMulticastAddress"));
            }
            get { return iPMulticastAddress; }
        }

        #endregion
        /// <summary>
        /// Compares all four values and stops at the first mismatch; the address is compared with
        /// its own Equals rather than by reference.
        /// </summary>
        public bool Equals(TelbezoMulticastControlEntryGdaIPPlusMcastVlanID other)
        {
            // Casting to object makes this a plain reference null test that ignores any ==
            // operator.
            if ((object)other == null) return false;
            return 
                this.UserID.Equals(other.UserID) && 
                this.MulticastVlan.Equals(other.MulticastVlan) && 
                this.Reserved.Equals(other.Reserved) && 
                this.IPMulticastAddress.Equals(other.IPMulticastAddress)
                ;
        }

        #region IPackable

        /// <summary>
        /// Writes each number as a 2-byte little-endian UInt16 through BinaryWriter, then hands the
        /// same writer to the address; this order must match Unpack and GetFields.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.UserID);
            writer.Write(this.MulticastVlan);
            writer.Write(this.Reserved);
            this.IPMulticastAddress.Pack(writer);
        }

        /// <summary>
        /// Fills a new entry through its setters, so nonzero values raise PropertyChanged on the
        /// clone, and clones the address so the copy does not share the IpAddress object.
        /// </summary>
        public TelbezoMulticastControlEntryGdaIPPlusMcastVlanID Clone()
        {
            TelbezoMulticastControlEntryGdaIPPlusMcastVlanID clone = new TelbezoMulticastControlEntryGdaIPPlusMcastVlanID();
            clone.UserID = this.UserID;
            clone.MulticastVlan = this.MulticastVlan;
            clone.Reserved = this.Reserved;
            clone.IPMulticastAddress = this.IPMulticastAddress.Clone();
            return clone;
        }

        /// <summary>
        /// Returns a fixed 10 whatever the current values are: 2 + 2 + 2 for the numbers plus 4
        /// counted for the address.
        /// </summary>
        public int GetByteLength()
        {
            int byteCount = 0;
            byteCount += 2;
            byteCount += 2;
            byteCount += 2;
            byteCount += 4;
            return byteCount;
        }

        #endregion

        #region IUnpackable
        /// <summary>
        /// Reads into this instance field by field in Pack order. BinaryReader.ReadUInt16 throws at
        /// end of stream, and each failure is rethrown as MessageUnpackException naming the field;
        /// fields read before the failure keep their new values.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try { this.UserID = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("UserID"); }
            try { this.MulticastVlan = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("MulticastVlan"); }
            try { this.Reserved = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("Reserved"); }
            // The address unpacks into the existing IpAddress object, so the IPMulticastAddress
            // setter does not run for this field.
            try { this.IPMulticastAddress.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("IPMulticastAddress"); }
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Explicit ICloneable member that returns the typed copy from Clone as object.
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
    internal class TelbezoMulticastControlEntryGdaIPPlusMcastVlanIDDescriptor : StructureDescriptor<TelbezoMulticastControlEntryGdaIPPlusMcastVlanID>
    {
        public TelbezoMulticastControlEntryGdaIPPlusMcastVlanIDDescriptor() : base(
            "TelbezoMulticastControlEntryGdaIPPlusMcastVlanID",   // Name 
            "TELBEZO Multicast Control Entry GDA IP + Mcast VLAN ID",   // Display Name 
            "",   // Description 
            Categories.Misc)// Category 
        {
        }

        /// <summary>
        /// Builds a new array on each call, one descriptor per property, in the order Pack writes
        /// them.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
				new TelbezoMulticastControlEntryGdaIPPlusMcastVlanID_UserIDFieldDescriptor(),
				new TelbezoMulticastControlEntryGdaIPPlusMcastVlanID_MulticastVlanFieldDescriptor(),
				new TelbezoMulticastControlEntryGdaIPPlusMcastVlanID_ReservedFieldDescriptor(),
				new TelbezoMulticastControlEntryGdaIPPlusMcastVlanID_IPMulticastAddressFieldDescriptor()
				};
        }


    }

    /// <summary>
    /// Gets and sets UserID through the property, so SetValue has the same change check and
    /// PropertyChanged event as direct assignment.
    /// </summary>
    internal class TelbezoMulticastControlEntryGdaIPPlusMcastVlanID_UserIDFieldDescriptor : FieldDescriptor<ushort, TelbezoMulticastControlEntryGdaIPPlusMcastVlanID>
    {
        public TelbezoMulticastControlEntryGdaIPPlusMcastVlanID_UserIDFieldDescriptor()
            : base("UserID", "User ID", "")
        { }

        public override ushort GetValue(TelbezoMulticastControlEntryGdaIPPlusMcastVlanID parent)
        {
            return parent.UserID;
        }

        public override void SetValue(TelbezoMulticastControlEntryGdaIPPlusMcastVlanID parent, ushort value)
        {
            parent.UserID = value;
        }
    }

    internal class TelbezoMulticastControlEntryGdaIPPlusMcastVlanID_MulticastVlanFieldDescriptor : FieldDescriptor<ushort, TelbezoMulticastControlEntryGdaIPPlusMcastVlanID>
    {
        public TelbezoMulticastControlEntryGdaIPPlusMcastVlanID_MulticastVlanFieldDescriptor()
            : base("MulticastVlan", "Multicast VLAN", "")
        { }

        public override ushort GetValue(TelbezoMulticastControlEntryGdaIPPlusMcastVlanID parent)
        {
            return parent.MulticastVlan;
        }

        public override void SetValue(TelbezoMulticastControlEntryGdaIPPlusMcastVlanID parent, ushort value)
        {
            parent.MulticastVlan = value;
        }
    }

    internal class TelbezoMulticastControlEntryGdaIPPlusMcastVlanID_ReservedFieldDescriptor : FieldDescriptor<ushort, TelbezoMulticastControlEntryGdaIPPlusMcastVlanID>
    {
        public TelbezoMulticastControlEntryGdaIPPlusMcastVlanID_ReservedFieldDescriptor()
            : base("Reserved", "Reserved", "")
        { }

        public override ushort GetValue(TelbezoMulticastControlEntryGdaIPPlusMcastVlanID parent)
        {
            return parent.Reserved;
        }

        public override void SetValue(TelbezoMulticastControlEntryGdaIPPlusMcastVlanID parent, ushort value)
        {
            parent.Reserved = value;
        }
    }

    /// <summary>
    /// SetValue goes through the IPMulticastAddress setter, so a null value throws
    /// ArgumentNullException unless == treats it as equal to the current address.
    /// </summary>
    internal class TelbezoMulticastControlEntryGdaIPPlusMcastVlanID_IPMulticastAddressFieldDescriptor : FieldDescriptor<IpAddress, TelbezoMulticastControlEntryGdaIPPlusMcastVlanID>
    {
        public TelbezoMulticastControlEntryGdaIPPlusMcastVlanID_IPMulticastAddressFieldDescriptor()
            : base("IPMulticastAddress", "IP Multicast Address", "")
        { }

        public override IpAddress GetValue(TelbezoMulticastControlEntryGdaIPPlusMcastVlanID parent)
        {
            return parent.IPMulticastAddress;
        }

        public override void SetValue(TelbezoMulticastControlEntryGdaIPPlusMcastVlanID parent, IpAddress value)
        {
            parent.IPMulticastAddress = value;
        }
    }
}
