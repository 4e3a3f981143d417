/*
 * Holds one IPv4 DHCP dynamic binding: an IP address, three MAC addresses and two 32-bit counters.
 * It also turns the binding into bytes and back for the message framework. Pack and Unpack walk
 * the six fields in the same fixed order, and GetByteLength adds their sizes to a constant 30
 * bytes, so the three methods must change together. The constructor fills every reference field
 * and the setters refuse null, which lets Equals, Pack, Unpack and Clone call members on them
 * without checks. The internal descriptor lists the same six fields by name and reads and writes
 * each one through the binding's public properties.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.IO;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// A mutable holder whose equality compares all six fields and whose Clone copies each address
    /// object through its own Clone.
    /// </summary>
    public sealed class IPv4DhcpDynamicBinding : PackableBase, ICustomType, IEquatable<IPv4DhcpDynamicBinding>
    {
        /// <summary>
        /// Set to a new instance by the constructor and kept non-null afterwards, because the Ip
        /// setter rejects null.
        /// </summary>
        private IpAddress ip;
        /// <summary>
        /// The three MAC fields keep the same rule as ip: they are created in the constructor and
        /// guarded against null by their setters. Pack and Unpack handle them in the order client,
        /// link, forwarding.
        /// </summary>
        private MacAddress clientMac;
        private MacAddress linkMac;
        private MacAddress forwardingMac;
        /// <summary>
        /// Both counters are plain uint values with no range check. Pack writes each as four bytes
        /// and Unpack reads it back with ReadUInt32.
        /// </summary>
        private uint validLifetime;
        private uint leaseAge;

        public IPv4DhcpDynamicBinding()
        {
            // Every address object must exist here because Unpack fills the existing instances in
            // place instead of creating new ones, so a newly built binding can be unpacked
            // straight away.
            this.ip = new IpAddress();
            this.clientMac = new MacAddress();
            this.linkMac = new MacAddress();
            this.forwardingMac = new MacAddress();
            this.validLifetime = 0;
            this.leaseAge = 0;
        }

        public IpAddress Ip
        {
            get
            {
                return this.ip;
            }
            set
            {
                // Null is refused because Pack, Unpack, Equals and Clone all call members on this
                // field. The exception thrown here carries no parameter name.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.ip = value;
            }
        }

        public MacAddress ClientMac
        {
            get
            {
                return this.clientMac;
            }
            set
            {
                // This is the same guard as the Ip setter, which keeps clientMac non-null for
                // Pack, Unpack, Equals and Clone.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.clientMac = value;
            }
        }

        public MacAddress LinkMac
        {
            get
            {
                return this.linkMac;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.linkMac = value;
            }
        }

        public MacAddress ForwardingMac
        {
            get
            {
                return this.forwardingMac;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.forwardingMac = value;
            }
        }

        public uint ValidLifetime
        {
            get
            {
                return this.validLifetime;
            }
            set
            {
                // Any uint from 0 to 4294967295 is stored as given.
                this.validLifetime = value;
            }
        }

        public uint LeaseAge
        {
            get
            {
                return this.leaseAge;
            }
            set
            {
                // No comparison with ValidLifetime is made, so any combination of the two counters
                // can be stored.
                this.leaseAge = value;
            }
        }

        #region IEquatable<IPv4DhcpDynamicBinding> Members

        public bool Equals(IPv4DhcpDynamicBinding other)
        {
            // A null argument counts as unequal rather than as an error.
            if (other == null)
            {
                return false;
            }

            // All six fields must match. The address comparisons depend on the Equals of IpAddress
            // and MacAddress, and the && chain stops at the first field that differs.
            if (this.Ip.Equals(other.Ip) &&
                this.ClientMac.Equals(other.ClientMac) &&
                this.LinkMac.Equals(other.LinkMac) &&
                this.ForwardingMac.Equals(other.ForwardingMac) &&
                this.ValidLifetime.Equals(other.ValidLifetime) &&
                this.LeaseAge.Equals(other.LeaseAge))
            {
                return true;
            }

            return false;
        }

        #endregion

        public override void Pack(System.IO.BinaryWriter writer)
        {
            // This write order defines the byte layout: IP, client MAC, link MAC, forwarding MAC,
            // then ValidLifetime and LeaseAge as four-byte little-endian values from BinaryWriter.
            // Unpack must read in exactly this order.
            this.Ip.Pack(writer);
            this.ClientMac.Pack(writer);
            this.LinkMac.Pack(writer);
            this.ForwardingMac.Pack(writer);
            writer.Write(this.ValidLifetime);
            writer.Write(this.LeaseAge);
        }

        public IPv4DhcpDynamicBinding Clone()
        {
            // Each address is copied through its own Clone instead of assigning this binding's
            // references, and the two counters are copied by value.
            IPv4DhcpDynamicBinding clone = new IPv4DhcpDynamicBinding();
            clone.Ip = this.Ip.Clone();
            clone.ClientMac = this.ClientMac.Clone();
            clone.LinkMac = this.LinkMac.Clone();
            clone.ForwardingMac = this.ForwardingMac.Clone();
            clone.ValidLifetime = this.ValidLifetime;
            clone.LeaseAge = this.LeaseAge;
            return clone;
        }

        public int GetByteLength()
        {
            // The result is the constant 4 + 6 + 6 + 6 + 4 + 4 = 30 bytes, whatever the field
            // values. It does not ask the address objects for their lengths, so it agrees with
            // Pack only while an IpAddress packs to 4 bytes and a MacAddress to 6.
            int length = 0;
            length += 4;                // Ip
            length += 6;                // ClientMac
            length += 6;                // LinkMac
            length += 6;                // ForwardingMac
            length += 4;                // ValidLifetime
            length += 4;                // LeaseAge

            return length;
        }

        public override void Unpack(BinaryReader reader)
        {
            // Each address object reads its own bytes into the existing instance, so the reader
            // must be positioned at the IP field. If the stream ends during the counters,
            // ReadUInt32 throws EndOfStreamException after the addresses have already been
            // overwritten.
            this.Ip.Unpack(reader);
            this.ClientMac.Unpack(reader);
            this.LinkMac.Unpack(reader);
            this.ForwardingMac.Unpack(reader);
            this.ValidLifetime = reader.ReadUInt32();
            this.LeaseAge = reader.ReadUInt32();
        }

        #region ICloneable Members

        /// <summary>
        /// This explicit ICloneable implementation forwards to the typed Clone, so a caller that
        /// holds only an ICloneable gets the same copy.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }

    /// <summary>
    /// Describes IPv4DhcpDynamicBinding to the message framework with display names, the Layer3
    /// category and one field descriptor per property.
    /// </summary>
    internal sealed class IPv4DhcpDynamicBindingDescriptor : StructureDescriptor<IPv4DhcpDynamicBinding>
    {
        public override string ShortName
        {
            get { return "IPv4DhcpDynamicBinding"; }
        }

        public override string LongName
        {
            get { return "I Pv4 Dhcp Dynamic Binding"; }
        }

        public override string Description
        {
            get { return "Single IPv4 DHCP dynamic binding information"; }
        }

        public override ICategory Category
        {
            get { return Categories.Layer3; }
        }

        public override ILengthFieldInfo LengthFieldInfo
        {
            // Null here means the structure declares no length field of its own, which fits its
            // fixed 30-byte size.
            get { return null; }
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The fields are listed in the same order Pack writes them, so the listed order
            // matches the byte layout.
            List<IFieldDescriptor> fields = new List<IFieldDescriptor>();

            fields.Add(new IpFieldDescriptor());
            fields.Add(new ClientMacFieldDescriptor());
            fields.Add(new LinkMacFieldDescriptor());
            fields.Add(new ForwardingMacFieldDescriptor());
            fields.Add(new ValidLifetimeFieldDescriptor());
            fields.Add(new LeaseAgeFieldDescriptor());
            return fields;
        }

        private class IpFieldDescriptor : FieldDescriptor<IpAddress>
        {
            public override string ShortName
            {
                get { return "Ip"; }
            }
            public override string LongName
            {
                get { return "IP"; }
            }
            public override string Description
            {
                get { return "IP address"; }
            }
            /// <summary>
            /// A null parent throws ArgumentNullException and any object that is not an
            /// IPv4DhcpDynamicBinding throws ArgumentException. The other five descriptors use the
            /// same pattern in both GetValue and SetValue.
            /// </summary>
            public override IpAddress GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is IPv4DhcpDynamicBinding)
                {
                    return ((IPv4DhcpDynamicBinding)parent).Ip;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// A null value passes the parent checks and then fails in the Ip setter, with an
            /// ArgumentNullException that names no parameter.
            /// </summary>
            public override void SetValue(object parent, IpAddress value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is IPv4DhcpDynamicBinding)
                {
                    ((IPv4DhcpDynamicBinding)parent).Ip = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
        private class ClientMacFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName
            {
                get { return "ClientMac"; }
            }
            public override string LongName
            {
                get { return "Client MAC"; }
            }
            public override string Description
            {
                get { return "Client MAC address"; }
            }
            public override MacAddress GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is IPv4DhcpDynamicBinding)
                {
                    return ((IPv4DhcpDynamicBinding)parent).ClientMac;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// The value goes through the ClientMac setter, so null is rejected there only after
            /// the parent has been checked.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is IPv4DhcpDynamicBinding)
                {
                    ((IPv4DhcpDynamicBinding)parent).ClientMac = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
        private class LinkMacFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName
            {
                get { return "LinkMac"; }
            }
            public override string LongName
            {
                get { return "Link MAC"; }
            }
            public override string Description
            {
                get { return "Logical Link MAC address"; }
            }
            public override MacAddress GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is IPv4DhcpDynamicBinding)
                {
                    return ((IPv4DhcpDynamicBinding)parent).LinkMac;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// The same parent checks apply as for ClientMac, and a null value is then refused by
            /// the LinkMac setter.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is IPv4DhcpDynamicBinding)
                {
                    ((IPv4DhcpDynamicBinding)parent).LinkMac = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
        private class ForwardingMacFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName
            {
                get { return "ForwardingMac"; }
            }
            public override string LongName
            {
                get { return "Forwarding MAC"; }
            }
            public override string Description
            {
                get { return "Forwarding MAC address"; }
            }
            public override MacAddress GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is IPv4DhcpDynamicBinding)
                {
                    return ((IPv4DhcpDynamicBinding)parent).ForwardingMac;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// After the parent checks, the ForwardingMac setter refuses null and stores any other
            /// MacAddress.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is IPv4DhcpDynamicBinding)
                {
                    ((IPv4DhcpDynamicBinding)parent).ForwardingMac = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
        private class ValidLifetimeFieldDescriptor : FieldDescriptor<uint>
        {
            public override string ShortName
            {
                get { return "ValidLifetime"; }
            }
            public override string LongName
            {
                get { return "Valid Lifetime"; }
            }
            public override string Description
            {
                get { return "Valid lifetime in seconds"; }
            }
            /// <summary>
            /// The uint is returned unchanged, with no unit conversion.
            /// </summary>
            public override uint GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is IPv4DhcpDynamicBinding)
                {
                    return ((IPv4DhcpDynamicBinding)parent).ValidLifetime;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Unlike the address descriptors, this SetValue cannot fail on the value itself, since
            /// every uint is accepted. Only a null or wrong-typed parent throws.
            /// </summary>
            public override void SetValue(object parent, uint value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is IPv4DhcpDynamicBinding)
                {
                    ((IPv4DhcpDynamicBinding)parent).ValidLifetime = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
        private class LeaseAgeFieldDescriptor : FieldDescriptor<uint>
        {
            public override string ShortName
            {
                get { return "LeaseAge"; }
            }
            public override string LongName
            {
                get { return "Lease Age"; }
            }
            public override string Description
            {
                get { return "Lease age in seconds"; }
            }
            public override uint GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is IPv4DhcpDynamicBinding)
                {
                    return ((IPv4DhcpDynamicBinding)parent).LeaseAge;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Any uint is stored, and nothing here or in the LeaseAge setter relates it to
            /// ValidLifetime.
            /// </summary>
            public override void SetValue(object parent, uint value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is IPv4DhcpDynamicBinding)
                {
                    ((IPv4DhcpDynamicBinding)parent).LeaseAge = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
    }
}
