/*
 * Models a multicast control entry holding a user ID, a reserved word and a group MAC address, and
 * moves it to and from a binary stream. Pack writes the two 16-bit numbers and then the MAC
 * address's own packing, and Unpack reads them back in the same order into this instance. Setters
 * raise PropertyChanged only on a real change, and the constructors and field descriptors all
 * assign through them. The structure descriptor lists the three fields in wire order.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class TelbezoMulticastControlEntryGdaMacOnly : PackableNotifyBase,
        ICustomType, IEquatable<TelbezoMulticastControlEntryGdaMacOnly>
    {
        private ushort userID;
        private ushort reserved;
        private MacAddress groupMacAddress;

        #region Constructor(s)

        /// <summary>
        /// Zeroes both numbers and creates a fresh MacAddress, so the address can be dereferenced
        /// by Pack, Equals, Clone or Unpack straight away.
        /// </summary>
        public TelbezoMulticastControlEntryGdaMacOnly()
        {
            userID = 0;
            reserved = 0;
            groupMacAddress = new MacAddress();
        }

        /// <summary>
        /// Runs the default constructor first and then assigns through the properties, so differing
        /// arguments raise PropertyChanged and a null MAC address throws ArgumentNullException.
        /// </summary>
        public TelbezoMulticastControlEntryGdaMacOnly(ushort userID, ushort reserved, MacAddress groupMacAddress)
            : this()
        {
            this.UserID = userID;
            this.Reserved = reserved;
            this.GroupMacAddress = groupMacAddress;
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

        public MacAddress GroupMacAddress
        {
            set
            {
                // The equality check comes first, so assigning the current address is a silent
                // no-op; any other null reaches the throw and leaves the field unchanged.
                if (value == this.GroupMacAddress) return;
                if (value == null) throw new ArgumentNullException();
                groupMacAddress = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GroupMacAddress"));
            }
            get { return groupMacAddress; }
        }

        #endregion
        /// <summary>
        /// A null argument gives false; otherwise both numbers and the MAC address must match, the
        /// address being compared with its own Equals.
        /// </summary>
        public bool Equals(TelbezoMulticastControlEntryGdaMacOnly other)
        {
            if ((object)other == null) return false;
            return 
                this.UserID.Equals(other.UserID) && 
                this.Reserved.Equals(other.Reserved) && 
                this.GroupMacAddress.Equals(other.GroupMacAddress)
                ;
        }

        #region IPackable

        /// <summary>
        /// Writes UserID and Reserved as 2-byte little-endian UInt16 values, then hands the writer
        /// to the MAC address; Unpack and GetFields depend on this order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.UserID);
            writer.Write(this.Reserved);
            this.GroupMacAddress.Pack(writer);
        }

        /// <summary>
        /// Copies the numbers and clones the MAC address through the setters of a new entry, so the
        /// copy does not share the MacAddress object with the original.
        /// </summary>
        public TelbezoMulticastControlEntryGdaMacOnly Clone()
        {
            TelbezoMulticastControlEntryGdaMacOnly clone = new TelbezoMulticastControlEntryGdaMacOnly();
            clone.UserID = this.UserID;
            clone.Reserved = this.Reserved;
            clone.GroupMacAddress = this.GroupMacAddress.Clone();
            return clone;
        }

        /// <summary>
        /// Returns a fixed 10: 2 bytes for UserID, 2 for Reserved and 6 counted for the MAC
        /// address.
        /// </summary>
        public int GetByteLength()
        {
            int byteCount = 0;
            byteCount += 2;
            byteCount += 2;
            byteCount += 6;
            return byteCount;
        }

        #endregion

        #region IUnpackable
        /// <summary>
        /// Reads into this instance in Pack order and turns any failure, such as end of stream,
        /// into MessageUnpackException naming the field that failed; fields already read keep their
        /// new values.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try { this.UserID = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("UserID"); }
            try { this.Reserved = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("Reserved"); }
            // Unpacks into the existing MacAddress object, so the GroupMacAddress setter does not
            // run for this field.
            try { this.GroupMacAddress.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("GroupMacAddress"); }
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
    internal class TelbezoMulticastControlEntryGdaMacOnlyDescriptor : StructureDescriptor<TelbezoMulticastControlEntryGdaMacOnly>
    {
        public TelbezoMulticastControlEntryGdaMacOnlyDescriptor() : base(
            "TelbezoMulticastControlEntryGdaMacOnly",   // Name 
            "TELBEZO Multicast Control Entry GDA MAC Only",   // Display Name 
            "",   // Description 
            Categories.Misc)// Category 
        {
        }

        /// <summary>
        /// Builds a new array on each call, listing the descriptors in wire order.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
				new TelbezoMulticastControlEntryGdaMacOnly_UserIDFieldDescriptor(),
				new TelbezoMulticastControlEntryGdaMacOnly_ReservedFieldDescriptor(),
				new TelbezoMulticastControlEntryGdaMacOnly_GroupMacAddressFieldDescriptor()
				};
        }


    }

    /// <summary>
    /// SetValue assigns through UserID, so it gets the property's change check and PropertyChanged
    /// event.
    /// </summary>
    internal class TelbezoMulticastControlEntryGdaMacOnly_UserIDFieldDescriptor : FieldDescriptor<ushort, TelbezoMulticastControlEntryGdaMacOnly>
    {
        public TelbezoMulticastControlEntryGdaMacOnly_UserIDFieldDescriptor()
            : base("UserID", "User ID", "")
        { }

        public override ushort GetValue(TelbezoMulticastControlEntryGdaMacOnly parent)
        {
            return parent.UserID;
        }

        public override void SetValue(TelbezoMulticastControlEntryGdaMacOnly parent, ushort value)
        {
            parent.UserID = value;
        }
    }

    internal class TelbezoMulticastControlEntryGdaMacOnly_ReservedFieldDescriptor : FieldDescriptor<ushort, TelbezoMulticastControlEntryGdaMacOnly>
    {
        public TelbezoMulticastControlEntryGdaMacOnly_ReservedFieldDescriptor()
            : base("Reserved", "Reserved", "")
        { }

        public override ushort GetValue(TelbezoMulticastControlEntryGdaMacOnly parent)
        {
            return parent.Reserved;
        }

        public override void SetValue(TelbezoMulticastControlEntryGdaMacOnly parent, ushort value)
        {
            parent.Reserved = value;
        }
    }

    /// <summary>
    /// SetValue goes through GroupMacAddress, so it has that setter's null check and change
    /// notification.
    /// </summary>
    internal class TelbezoMulticastControlEntryGdaMacOnly_GroupMacAddressFieldDescriptor : FieldDescriptor<MacAddress, TelbezoMulticastControlEntryGdaMacOnly>
    {
        public TelbezoMulticastControlEntryGdaMacOnly_GroupMacAddressFieldDescriptor()
            : base("GroupMacAddress", "Group MAC Address", "")
        { }

        public override MacAddress GetValue(TelbezoMulticastControlEntryGdaMacOnly parent)
        {
            return parent.GroupMacAddress;
        }

        public override void SetValue(TelbezoMulticastControlEntryGdaMacOnly parent, MacAddress value)
        {
            parent.GroupMacAddress = value;
        }
    }
}
