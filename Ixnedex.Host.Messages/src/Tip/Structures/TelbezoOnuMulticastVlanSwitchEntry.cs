using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region TelbezoOnuMulticastVlanSwitchEntry Structure Class

    /// <summary>
    /// TELBEZO ONU Multicast VLAN Switch Entry
    /// </summary>
    public class TelbezoOnuMulticastVlanSwitchEntry : PackableNotifyBase, ICustomType, IEquatable<TelbezoOnuMulticastVlanSwitchEntry>
    {
        /// <summary>
        /// Both tags are created in the constructor and the setters refuse null, so packing never
        /// meets a null field.
        /// </summary>
        private VlanTag multicastVlan;
        private VlanTag iptvUserVlan;

        #region Constructors and Initializers

        /// <summary>
        /// Default constructor providing default values
        /// </summary>
        public TelbezoOnuMulticastVlanSwitchEntry()
        {
            multicastVlan = new VlanTag();
            iptvUserVlan = new VlanTag();
        }

        /// <summary>
        /// Constructor that initializes all fields to the specified value(s)
        /// </summary>
        public TelbezoOnuMulticastVlanSwitchEntry(
            VlanTag multicastVlan,
            VlanTag iptvUserVlan)
            : this()
        {
            // Assigning through the properties applies the null check and raises change
            // notifications.
            MulticastVlan = multicastVlan;
            IptvUserVlan = iptvUserVlan;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Multicast VLAN
        /// </summary>
        public VlanTag MulticastVlan
        {
            get
            {
                return multicastVlan;
            }
            set
            {
                // An equal value returns early, before the null check and before any notification.
                if (value == MulticastVlan) return;
                if (value == null) throw new ArgumentNullException();
                multicastVlan = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MulticastVlan"));
            }
        }

        /// <summary>
        /// IPTV User VLAN
        /// </summary>
        public VlanTag IptvUserVlan
        {
            get
            {
                return iptvUserVlan;
            }
            set
            {
                if (value == IptvUserVlan) return;
                if (value == null) throw new ArgumentNullException();
                iptvUserVlan = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IptvUserVlan"));
            }
        }

        #endregion

        #region Object.Equals support and Cloning methods

        /// <summary>
        /// Used internally by Object.Equals
        /// </summary>
        /// <param name="other">Other TelbezoOnuMulticastVlanSwitchEntry to compare</param>
        /// <returns>True if equal, False otherwise</returns>
        public bool Equals(TelbezoOnuMulticastVlanSwitchEntry other)
        {
            if ((object)other == null) return false;

            // Two entries are equal only when both tags match, compared with VlanTag.Equals.
            return
                MulticastVlan.Equals(other.MulticastVlan) &&
                IptvUserVlan.Equals(other.IptvUserVlan);
        }

        public override void Pack(BinaryWriter writer)
        {
            // The order MulticastVlan then IptvUserVlan must match Unpack and the 4-byte layout.
            MulticastVlan.Pack(writer);
            IptvUserVlan.Pack(writer);
        }

        /// <summary>
        /// Returns a deep copy of this object
        /// </summary>
        public TelbezoOnuMulticastVlanSwitchEntry Clone()
        {
            TelbezoOnuMulticastVlanSwitchEntry item = new TelbezoOnuMulticastVlanSwitchEntry();

            // Each tag is cloned so the copy shares no mutable tag with this entry.
            item.MulticastVlan = MulticastVlan.Clone();
            item.IptvUserVlan = IptvUserVlan.Clone();

            return item;
            
        }

        /// <summary>
        /// Returns the total byte size of the message part.
        /// </summary>
        /// <returns>Length of the message part in bytes</returns>
        public int GetByteLength()
        {
            int length = 0;

            // Two 2-byte VLAN tags give 4 bytes in total.
            length += 2;    // MulticastVlan
            length += 2;    // IptvUserVlan

            return length;
        }

        /// <summary>
        /// Does NOT call OnPropertyChanged
        /// </summary>
        /// <param name="reader">Deserializer to use</param>
        public override void Unpack(BinaryReader reader)
        {
            // Each tag is read in its own try block so the error names the field where reading
            // stopped.
            try
            {
                MulticastVlan.Unpack(reader);
            }
            catch (Exception)
            {

                throw new MessageUnpackException("MulticastVlan");
            }

            try
            {
                IptvUserVlan.Unpack(reader);
            }
            catch (Exception)
            {

                throw new MessageUnpackException("IptvUserVlan");
            }
        }

        object ICloneable.Clone()
        {
            return (object)Clone();
        }

        #endregion

    }
    #endregion
}
