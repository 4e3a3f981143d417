using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Pair of VLAN tags, multicast then user, each packed as two bytes, four bytes total.
    /// </summary>
    public class TelbezoIptvVlanEntry : PackableNotifyBase, ICustomType, IBytePackable, IHasByteLength, ICloneable,
                                    IEquatable<TelbezoIptvVlanEntry>
    {
        private Utilities.VlanTag multicastVlan;
        private Utilities.VlanTag iptvUserVlan;

        public TelbezoIptvVlanEntry()
        {
            multicastVlan = new Utilities.VlanTag();
            iptvUserVlan = new Utilities.VlanTag();
        }

        /// <summary>
        /// Goes through the setters, so null for either tag throws ArgumentNullException.
        /// </summary>
        public TelbezoIptvVlanEntry(Utilities.VlanTag multicastVlan, Utilities.VlanTag iptvUserVlan) : this()
        {
            MulticastVlan = multicastVlan;
            IptvUserVlan = iptvUserVlan;
        }

        public Utilities.VlanTag MulticastVlan
        {
            get { return multicastVlan; }
            set
            {
                // Same-reference check comes before the null check, so a null is only rejected
                // once it differs from the current value.
                if (value == MulticastVlan)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                multicastVlan = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MulticastVlan"));
            }
        }

        public Utilities.VlanTag IptvUserVlan
        {
            get { return iptvUserVlan; }
            set
            {
                if (value == IptvUserVlan)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                iptvUserVlan = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IptvUserVlan"));
            }
        }

        #region IEquatable<TelbezoIptvVlanEntry> Members

        /// <summary>
        /// Returns true if the late passed in object is equal to this one
        /// </summary>
        /// <param name="other">Object to verify for equality</param>
        /// <returns>True if the two objects are equal</returns>
        public bool Equals(TelbezoIptvVlanEntry other)
        {
            if ((object) other == null)
            {
                return false;
            }

            // Safe to dereference because the setters never let either tag become null.
            return MulticastVlan.Equals(other.MulticastVlan) && IptvUserVlan.Equals(other.IptvUserVlan);
        }

        #endregion

        /// <summary>
        /// Packs the Packable object into the BinaryWriter.
        /// </summary>
        /// <param name="writer">Writer to store the packed data into</param>
        public override void Pack(BinaryWriter writer)
        {
            // Multicast tag must be written before the user tag; Unpack reads them in this order.
            MulticastVlan.Pack(writer);
            IptvUserVlan.Pack(writer);
        }

        public TelbezoIptvVlanEntry Clone()
        {
            var retVal = new TelbezoIptvVlanEntry();
            // Tags are cloned so the copy does not share mutable tags with this entry.
            retVal.MulticastVlan = MulticastVlan.Clone();
            retVal.IptvUserVlan = IptvUserVlan.Clone();

            return retVal;
        }

        /// <summary>
        /// Gets the byte length.
        /// </summary>
        public int GetByteLength()
        {
            var retVal = 0;
            // Assumes each VlanTag packs to exactly two bytes.
            retVal += 2; //MulticastVlan
            retVal += 2; //IptvUserVlan
            return retVal;
        }

        /// <summary>
        /// Re-populates the value of this object based upon the current state of the reader.
        /// </summary>
        /// <param name="reader">Binary reader with the object's layout to be unpacked.</param>
        /// <exception cref="MessageUnpackException">Occurs if a failure happens trying to unpack data from reader.</exception>
        /// <exception cref="EndOfStreamException">Occurs if the reader runs out of data</exception>
        /// <exception cref="IOException">Generic IO failure occured</exception>
        public override void Unpack(BinaryReader reader)
        {
            // Each tag gets its own try block so the failure names the field that ran short.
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
            return Clone();
        }
    }
}
