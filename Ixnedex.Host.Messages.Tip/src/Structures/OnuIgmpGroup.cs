namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System;
    using System.IO;
    using MessageFramework;
    using Utilities;

    /// <summary>
    /// A structure which represents a single IGMP group.
    /// </summary>
    public sealed class OnuIgmpGroup : PackableBase, ICustomType, IEquatable<OnuIgmpGroup>
    {
        /// <summary>
        /// The IP address of the group.
        /// </summary>
        private IpAddress ip;

        /// <summary>
        /// The ports to which the group applies.
        /// </summary>
        private OnuIgmpPortBitmap ports;

        /// <summary>
        /// The VID associated with the group.
        /// </summary>
        private ushort vid;

        /// <summary>
        /// Initializes a new instance of the <see cref="OnuIgmpGroup"/> class.
        /// </summary>
        public OnuIgmpGroup()
        {
            // Ip starts as a fresh IpAddress rather than null, so Pack, Unpack, Equals and Clone
            // can dereference it on a default-constructed group.
            this.ip = new IpAddress();
            this.ports = OnuIgmpPortBitmap.None;
            this.vid = 0;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OnuIgmpGroup"/> class.
        /// </summary>
        /// <param name="ip">The IP address of the group.</param>
        /// <param name="ports">The ports to which the group applies.</param>
        /// <param name="vid">The VID associated with the group.</param>
        public OnuIgmpGroup(IpAddress ip, OnuIgmpPortBitmap ports, ushort vid) : this()
        {
            // Assigning through the properties, not the fields, applies the null check on Ip to
            // constructor input.
            this.Ip = ip;
            this.Ports = ports;
            this.Vid = vid;
        }

        /// <summary>
        /// Gets or sets the IP address of the group.
        /// </summary>
        public IpAddress Ip
        {
            get
            {
                return this.ip;
            }

            set
            {
                // A null Ip is rejected, so the field keeps a non-null value.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.ip = value;
            }
        }

        /// <summary>
        /// Gets or sets the ports to which the group applies.
        /// </summary>
        public OnuIgmpPortBitmap Ports
        {
            get
            {
                return this.ports;
            }

            set
            {
                this.ports = value;
            }
        }

        /// <summary>
        /// Gets or sets the VID associated with the group.
        /// </summary>
        public ushort Vid
        {
            get
            {
                return this.vid;
            }

            set
            {
                this.vid = value;
            }
        }

        /// <summary>
        /// Determines whether or not this instance and a specified <see cref="OnuIgmpGroup"/>
        /// object have the same value.
        /// </summary>
        /// <param name="other">The object to be compared to this instance.</param>
        /// <returns>
        /// true if the value of this instance is the same as the value of the 
        /// other parameter, otherwise false.
        /// </returns>
        public bool Equals(OnuIgmpGroup other)
        {
            if (other == null)
            {
                return false;
            }

            // Two groups are equal only when IP, port bitmap and VID all match. Ip is never null,
            // so calling Equals on it cannot throw.
            return this.Ip.Equals(other.Ip)
                && this.Ports.Equals(other.Ports)
                && this.Vid.Equals(other.Vid);
        }

        /// <summary>
        /// Writes this instance to a <see cref="BinaryWriter"/> stream.
        /// </summary>
        /// <param name="writer">The writer object to write this instance to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The wire order is IP, then the port bitmap as one byte, then the VID as a ushort.
            // Unpack reads in this same order, so the two methods must change together.
            this.Ip.Pack(writer);
            // The port bitmap takes a single byte on the wire, giving one bit for each of the
            // eight UNI ports.
            writer.Write((byte)this.Ports);
            // BinaryWriter writes the ushort VID as two bytes in little-endian order.
            writer.Write(this.Vid);
        }

        /// <inheritdoc />
        public OnuIgmpGroup Clone()
        {
            var clone = new OnuIgmpGroup();

            // The IP is cloned so the copy does not share its IpAddress instance with the
            // original. Ports and Vid are value types and are copied by assignment.
            clone.Ip = this.Ip.Clone();
            clone.Ports = this.Ports;
            clone.Vid = this.Vid;

            return clone;
        }

        /// <summary>
        /// Retrieves the length of this instance in bytes.
        /// </summary>
        /// <returns>The length of this instance in bytes.</returns>
        public int GetByteLength()
        {
            // The total length is fixed at 4 + 1 + 2 = 7 bytes: four for the IP address, one for
            // the port bitmap and two for the VID. This must stay in step with Pack.
            int length = 0;

            length += 0x4;
            length += sizeof(byte);
            length += sizeof(ushort);

            return length;
        }

        /// <summary>
        /// Reads the contents of a <see cref="BinaryReader"/> object and sets the value of this 
        /// instance to the data read.
        /// </summary>
        /// <param name="reader">The reader object to read the contents from.</param>
        public override void Unpack(BinaryReader reader)
        {
            // The IP is unpacked into the existing IpAddress instance, and the remaining fields
            // are read in the order Pack wrote them.
            this.Ip.Unpack(reader);
            // The byte is cast without any range check, so any bit pattern is accepted as a port
            // bitmap.
            this.Ports = (OnuIgmpPortBitmap)reader.ReadByte();
            this.Vid = reader.ReadUInt16();
        }

        /// <summary>
        /// Returns a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        object ICloneable.Clone()
        {
            // The explicit ICloneable implementation forwards to the typed Clone, so both paths
            // give the same copy.
            return this.Clone();
        }
    }
}
