/*
 * Holds the four values of message 0x8022, three ushort identifiers and a MAC address, and
 * converts them to and from a 12-byte binary form. Pack and Unpack walk the fields in the same
 * order: DomainID, OldDestID, NewDestID, Mac. GetByteLength sums the same sizes, so all three
 * methods must stay in step. Property setters raise PropertyChanged only when a value actually
 * changes.
 */
using System;
using System.IO;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public class L2AddressDestinationChangeAlertMessage : PackableNotifyBase, IMessageResponse, IEquatable<L2AddressDestinationChangeAlertMessage>
    {
        private ushort domainID;
        private ushort oldDestID;
        private ushort newDestID;
        private MacAddress mac;

        public L2AddressDestinationChangeAlertMessage()
        {
            // Non-nullable members getting default values
            domainID = 0;
            oldDestID = 0;
            newDestID = 0;
            // Mac starts as a new MacAddress, so Pack, Unpack, Equals and Clone do not meet a null
            // Mac. The setter keeps it non-null afterwards.
            mac = new MacAddress();
        }

        public ushort DomainID
        {
            get { return domainID; }
            set
            {
                if (value == DomainID) return;
                domainID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DomainID"));
            }
        }

        public ushort OldDestID
        {
            get { return oldDestID; }
            set
            {
                if (value == OldDestID) return;
                oldDestID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OldDestID"));
            }
        }

        public ushort NewDestID
        {
            get { return newDestID; }
            set
            {
                if (value == NewDestID) return;
                newDestID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NewDestID"));
            }
        }

        public MacAddress Mac
        {
            get { return mac; }
            set
            {
                if (value == Mac) return;
                if (value == null)
                    throw new ArgumentNullException();
                mac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Mac"));
            }
        }
        #region IMessagePart 成员

        UInt16 IMessagePart.MessageID
        {
            get { return 0x8022; }
        }
        #endregion


        public bool Equals(L2AddressDestinationChangeAlertMessage other)
        {
            if (other == null) return false;
            if (!this.DomainID.Equals(other.DomainID)) return false;
            if (!this.OldDestID.Equals(other.OldDestID)) return false;
            if (!this.NewDestID.Equals(other.NewDestID)) return false;
            return this.Mac.Equals(other.Mac);
        }

        /// <summary>
        /// BinaryWriter writes each ushort as two little-endian bytes, so a DomainID of 0x0102
        /// becomes 02 01. The MAC is written last.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write( DomainID );
            writer.Write( OldDestID );
            writer.Write( NewDestID );
            Mac.Pack(writer);
        }

        /// <summary>
        /// Each field has its own try block, so the MessageUnpackException names the field that
        /// failed. Fields read before a failure keep their new values.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                DomainID = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DomainID");
            }
            try
            {
                OldDestID = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OldDestID");
            }
            try
            {
                NewDestID = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("NewDestID");
            }
            try
            {
                // Mac is filled in place, not through its setter, so this object raises no Mac
                // PropertyChanged event.
                Mac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Mac");
            }
        }

        public virtual int GetByteLength()
        {
            int sum;
            sum = 0;
            // The total is 2 + 2 + 2 + 6 = 12 bytes. The 6 is a fixed count for the MAC and has to
            // match what MacAddress.Pack writes.
            sum = sum + sizeof(UInt16); // domainID
            sum = sum + sizeof(UInt16); // oldDestID
            sum = sum + sizeof(UInt16); // newDestID
            sum = sum + 6; // Mac
            return sum;
        }

        #region ICloneable Members

        /// <summary>
        /// Values are copied through the setters onto a fresh instance. Mac gets the result of
        /// MacAddress.Clone instead of this object's reference.
        /// </summary>
        public L2AddressDestinationChangeAlertMessage Clone()
        {
            L2AddressDestinationChangeAlertMessage clone = new L2AddressDestinationChangeAlertMessage();
            clone.DomainID = this.DomainID;
            clone.OldDestID = this.OldDestID;
            clone.NewDestID = this.NewDestID;
            clone.Mac = (MacAddress)this.Mac.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
}
