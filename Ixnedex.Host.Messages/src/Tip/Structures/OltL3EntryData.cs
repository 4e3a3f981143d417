/*
 * Holds one OLT L3 entry, made of an IP address, a MAC address, a 16-bit Vid and two 32-bit lease
 * values, and converts it to and from a fixed 20-byte binary record. Pack and Unpack walk the
 * fields in the same order: Ip, Mac, Vid, LeaseTime, LeaseAge. GetByteLength counts the same
 * widths, so these three methods must change together. Unpack fills Ip and Mac in place and
 * assigns the other three through their setters, which raise PropertyChanged only when a value
 * actually changes. OltL3EntryDataDescriptor lists the five field descriptors in that same order.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Collections.Generic;

    using Ixnedex.Host.MessageFramework;
    using Utilities;

    /// <summary>
    ///   Data for one OLT L3 entry
    /// </summary>
    public class OltL3EntryData : PackableNotifyBase, ICustomType, IEquatable<OltL3EntryData>
    {
        private IpAddress ip;
        private MacAddress mac;
        private UInt16 vid;
        private UInt32 leaseTime;
        private UInt32 leaseAge;

        /// <summary>
        ///   Initializes a new instance of the <see cref="OltL3EntryData"/> class.
        /// </summary>
        public OltL3EntryData()
        {
            // Ip and Mac start as fresh objects rather than null, because Pack, Equals, Clone and
            // Unpack all call into them on a default-constructed entry, and Unpack fills these
            // objects in place.
            this.ip = new IpAddress();
            this.mac = new MacAddress();
            this.vid = 0;
            this.leaseTime = 0;
            this.leaseAge = 0;
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref="OltL3EntryData"/> class.
        /// </summary>
        public OltL3EntryData(IpAddress ip, MacAddress mac, UInt16 vid, UInt32 leaseTime, UInt32 leaseAge)
            : this()
        {
            // Assigning through the properties applies the setters' null checks, so a null ip or
            // mac throws ArgumentNullException after this() has already created the defaults.
            Ip = ip;
            Mac = mac;
            Vid = vid;
            LeaseTime = leaseTime;
            LeaseAge = leaseAge;
        }

        public IpAddress Ip
        {
            get
            {
                return this.ip;
            }

            set
            {
                // Equal values return before the null check, so PropertyChanged is raised only on
                // a real change; the other setters follow the same pattern.
                if (value == Ip)
                {
                    return;
                }

                if (null == value)
                {
                    throw new ArgumentNullException();
                }

                this.ip = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Ip"));
            }
        }

        public MacAddress Mac
        {
            get
            {
                return this.mac;
            }

            set
            {
                if (value == Mac)
                {
                    return;
                }

                if (null == value)
                {
                    throw new ArgumentNullException();
                }

                this.mac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Mac"));
            }
        }

        public UInt16 Vid
        {
            get
            {
                return this.vid;
            }

            set
            {
                if (value == Vid)
                {
                    return;
                }

                this.vid = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Vid"));
            }
        }

        public UInt32 LeaseTime
        {
            get
            {
                return this.leaseTime;
            }

            set
            {
                if (value == LeaseTime)
                {
                    return;
                }

                this.leaseTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LeaseTime"));
            }
        }

        public UInt32 LeaseAge
        {
            get
            {
                return this.leaseAge;
            }

            set
            {
                if (value == LeaseAge)
                {
                    return;
                }

                this.leaseAge = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LeaseAge"));
            }
        }

        /// <summary>
        /// A null argument gives false; otherwise all five fields must match, and Ip and Mac are
        /// compared with their own Equals.
        /// </summary>
        public bool Equals(OltL3EntryData other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            return
                Ip.Equals(other.Ip) &&
                Mac.Equals(other.Mac) &&
                Vid.Equals(other.Vid) &&
                LeaseTime.Equals(other.LeaseTime) &&
                LeaseAge.Equals(other.LeaseAge);
        }

        /// <summary>
        /// Writes the fields in wire order: Ip and Mac pack themselves, then BinaryWriter writes
        /// Vid as 2 bytes and each lease value as 4 bytes, little-endian. Unpack must read in
        /// exactly this order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Ip.Pack(writer);
            Mac.Pack(writer);
            writer.Write(Vid);
            writer.Write(LeaseTime);
            writer.Write(LeaseAge);
        }

        /// <summary>
        /// Ip and Mac are given their own Clone copies instead of the same references; the value
        /// fields are copied through the setters.
        /// </summary>
        public OltL3EntryData Clone()
        {
            OltL3EntryData val = new OltL3EntryData();
            val.Ip = Ip.Clone();
            val.Mac = Mac.Clone();
            val.Vid = Vid;
            val.LeaseTime = LeaseTime;
            val.LeaseAge = LeaseAge;
            return val;
        }

        public int GetByteLength()
        {
            int val = 0;
            // The fixed total is 4 + 6 + 2 + 4 + 4 = 20 bytes, and the Ip and Mac widths counted
            // here must match what their Pack methods write.
            val += 4; //'Ip'.Length;
            val += 6; //'Mac'.Length;
            val += 2; //'Vid'.Length;
            val += 4; //'LeaseTime'.Length;
            val += 4; //'LeaseAge'.Length;
            return val;
        }

        /// <summary>
        /// Each field is read in its own try block, so a failure such as the stream ending early
        /// surfaces as a MessageUnpackException naming that field, and the original exception is
        /// dropped. Fields read before the failure keep their new values.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Ip.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Ip");
            }
            try
            {
                Mac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Mac");
            }
            try
            {
                Vid = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Vid");
            }
            try
            {
                LeaseTime = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LeaseTime");
            }
            try
            {
                LeaseAge = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LeaseAge");
            }
        }

        #region ICloneable Members

        /// <summary>
        /// The explicit ICloneable implementation forwards to the typed Clone.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }

    /// <summary>
    ///   StructureDescriptor for OltL3EntryData
    /// </summary>
    class OltL3EntryDataDescriptor : StructureDescriptor<OltL3EntryData>
    {
        /// <summary>
        ///   Initializes a new instance of the <see cref="OltL3EntryDataDescriptor"/> class. 
        ///   Creates a new instance of the StructureDescriptor.
        /// </summary>
        public OltL3EntryDataDescriptor()
            : base(
            "OltL3EntryData",
            "OLT L3 Entry Data",
            "Data for one OLT L3 entry",
            Categories.Layer3,
            null)
        {
        }

        /// <summary>
        /// Returns the descriptors in the same order as Pack and Unpack. This record has no length
        /// prefix, and the base constructor receives null where OltLinkInfoDescriptor passes a
        /// length field info.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
			{
				new OltL3EntryData_IpFieldDescriptor(),
				new OltL3EntryData_MacFieldDescriptor(),
				new OltL3EntryData_VidFieldDescriptor(),
				new OltL3EntryData_LeaseTimeFieldDescriptor(),
				new OltL3EntryData_LeaseAgeFieldDescriptor()
			};
        }
    }
}
