/*
 * Models one IPv6 dynamic binding entry as a fixed sequence of fields that can be written to and
 * read from a binary stream, compared field by field and deep-copied. Pack and Unpack walk the
 * fields in one order: Duid, PrefixLen, Addr, LinkMac, SwitchingMac, ValidLifetime, LeaseAge.
 * GetByteLength adds up the sizes of that same sequence, so the three must change together. The
 * descriptor class lists the same seven fields in the same order. Each field has a nested
 * descriptor that casts an object parent back to the entry and goes through its properties.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// The four component fields are never null. The constructor creates default instances and each
    /// reference-typed setter throws on null, so Pack, Unpack, Equals, Clone and GetByteLength call
    /// into them without checks.
    /// </summary>
    public sealed class IPv6DynamicBindingEntry : PackableBase, ICustomType, IEquatable<IPv6DynamicBindingEntry>
    {
        private Duid duid;
        /// <summary>
        /// Any value from 0 to 255 is stored unchecked and packed as a single byte.
        /// </summary>
        private byte prefixLen;
        private Ipv6Address addr;
        private MacAddress linkMac;
        private MacAddress switchingMac;
        /// <summary>
        /// Both counters are unsigned 32-bit values packed as 4 bytes each by BinaryWriter, so each
        /// ranges from 0 to 4294967295.
        /// </summary>
        private UInt32 validLifetime;
        private UInt32 leaseAge;

        /// <summary>
        /// Starts from empty default components and zero numeric fields. A fresh entry can
        /// therefore be packed or compared at once, or filled in place by Unpack.
        /// </summary>
        public IPv6DynamicBindingEntry()
        {
            this.duid = new Duid();
            this.prefixLen = 0;
            this.addr = new Ipv6Address();
            this.linkMac = new MacAddress();
            this.switchingMac = new MacAddress();
            this.validLifetime = 0;
            this.leaseAge = 0;
        }

        public Duid Duid
        {
            get { return this.duid; }
            set
            {
                // Rejecting null here keeps the non-null rule that the serialization and
                // comparison methods rely on; the field descriptors' SetValue calls also pass
                // through this check.
                if (value == null)
                    throw new ArgumentNullException();

                this.duid = value;
            }
        }
        public byte PrefixLen
        {
            get { return this.prefixLen; }
            set { this.prefixLen = value; }
        }
        public Ipv6Address Addr
        {
            get { return this.addr; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();

                this.addr = value;
            }
        }
        public MacAddress LinkMac
        {
            get { return this.linkMac; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();

                this.linkMac = value;
            }
        }
        public MacAddress SwitchingMac
        {
            get { return this.switchingMac; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();

                this.switchingMac = value;
            }
        }
        public UInt32 ValidLifetime
        {
            get { return this.validLifetime; }
            set { this.validLifetime = value; }
        }
        public UInt32 LeaseAge
        {
            get { return this.leaseAge; }
            set { this.leaseAge = value; }
        }


        #region IEquatable Members

        /// <summary>
        /// Compares field by field in packing order and stops at the first difference. A null
        /// argument gives false rather than an exception. Component equality is whatever Duid,
        /// Ipv6Address and MacAddress define in their own Equals.
        /// </summary>
        public bool Equals(IPv6DynamicBindingEntry other)
        {
            if (null == other)
                return false;

            // Calling Equals on this entry's components needs no null check because the
            // constructor and setters keep them non-null.
            if (!this.Duid.Equals(other.Duid))
                return false;
            if (!this.PrefixLen.Equals(other.PrefixLen))
                return false;
            if (!this.Addr.Equals(other.Addr))
                return false;
            if (!this.LinkMac.Equals(other.LinkMac))
                return false;
            if (!this.SwitchingMac.Equals(other.SwitchingMac))
                return false;
            if (!this.ValidLifetime.Equals(other.ValidLifetime))
                return false;
            if (!this.LeaseAge.Equals(other.LeaseAge))
                return false;

            return true;
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Writes the fields back to back with no tags or length prefix, so a reader must consume
        /// them in exactly this order, as Unpack does. Reordering here without matching Unpack,
        /// GetByteLength and the descriptor's field list would misread every later field.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.Duid.Pack(writer);
            writer.Write(this.PrefixLen);
            this.Addr.Pack(writer);
            this.LinkMac.Pack(writer);
            this.SwitchingMac.Pack(writer);
            // BinaryWriter writes each UInt32 as four little-endian bytes, which ReadUInt32 in
            // Unpack reads back the same way.
            writer.Write(this.ValidLifetime);
            writer.Write(this.LeaseAge);
        }

        /// <summary>
        /// Produces a deep copy: reference components are cloned and value fields copied, so
        /// changing a component of the copy leaves the original untouched. The new entry's default
        /// components are replaced through the setters.
        /// </summary>
        public IPv6DynamicBindingEntry Clone()
        {
            var temp = new IPv6DynamicBindingEntry();

            temp.Duid = this.Duid.Clone();
            temp.PrefixLen = this.PrefixLen;
            temp.Addr = this.Addr.Clone();
            temp.LinkMac = this.LinkMac.Clone();
            temp.SwitchingMac = this.SwitchingMac.Clone();
            temp.ValidLifetime = this.ValidLifetime;
            temp.LeaseAge = this.LeaseAge;

            return temp;
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Sums the packed sizes in the same order as Pack. Only the Duid part comes from the
        /// instance; the rest adds 1 + 16 + 6 + 6 + 4 + 4 = 37 bytes. For example, a Duid reporting
        /// 10 bytes gives 10 + 37 = 47.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;

            length += this.Duid.GetByteLength();
            length += 1;			// PrefixLen
            // These constants assume Ipv6Address packs to 16 bytes and MacAddress to 6. If Pack
            // wrote a different amount, this total would no longer match the bytes written.
            length += 16;			// Addr
            length += 6;			// LinkMac
            length += 6;			// SwitchingMac
            length += sizeof(UInt32);			// ValidLifetime
            length += sizeof(UInt32);			// LeaseAge

            return length;
        }

        #endregion

        #region IUnpackable Members

        /// <summary>
        /// Reads the fields back in the order Pack wrote them. The component objects are filled in
        /// place rather than replaced, so references obtained earlier from the getters see the new
        /// values. If the stream ends during ReadByte or ReadUInt32, BinaryReader throws
        /// EndOfStreamException and the fields read before stay overwritten.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            this.Duid.Unpack(reader);
            this.PrefixLen = reader.ReadByte();
            this.Addr.Unpack(reader);
            this.LinkMac.Unpack(reader);
            this.SwitchingMac.Unpack(reader);
            this.ValidLifetime = reader.ReadUInt32();
            this.LeaseAge = reader.ReadUInt32();
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Explicit interface form of Clone, returning the same deep copy as the typed Clone, as an
        /// object.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }

    #region Descriptors

    /// <summary>
    /// Describes the entry's layout to the message framework: names, the Layer3 category, no length
    /// field, and seven field descriptors whose order mirrors Pack.
    /// </summary>
    internal sealed class IPv6DynamicBindingEntryDescriptor : StructureDescriptor<IPv6DynamicBindingEntry>
    {
        #region StructureDescriptor overrides

        public override string ShortName
        {
            get { return "IPv6DynamicBindingEntry"; }
        }

        public override string LongName
        {
            get { return "I Pv6 Dynamic Binding Entry"; }
        }

        public override string Description
        {
            get { return "A full IPv6 dynamic binding entry"; }
        }

        public override ICategory Category
        {
            get { return Categories.Layer3; }
        }

        /// <summary>
        /// Returns null, reporting that the structure has no length field of its own.
        /// </summary>
        public override ILengthFieldInfo LengthFieldInfo
        {
            get { return null; }
        }

        /// <summary>
        /// Builds a new array of fresh descriptor instances on each call, in the same order as Pack
        /// and Unpack.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
                        {
						    new IPv6DynamicBindingEntryDescriptor.DuidFieldDescriptor(),
						    new IPv6DynamicBindingEntryDescriptor.PrefixLenFieldDescriptor(),
						    new IPv6DynamicBindingEntryDescriptor.AddrFieldDescriptor(),
						    new IPv6DynamicBindingEntryDescriptor.LinkMacFieldDescriptor(),
						    new IPv6DynamicBindingEntryDescriptor.SwitchingMacFieldDescriptor(),
						    new IPv6DynamicBindingEntryDescriptor.ValidLifetimeFieldDescriptor(),
						    new IPv6DynamicBindingEntryDescriptor.LeaseAgeFieldDescriptor()
                        };
        }

        #endregion

        /// <summary>
        /// Gives the framework read and write access to Duid. Each nested descriptor below follows
        /// the same pattern for its own property.
        /// </summary>
        private sealed class DuidFieldDescriptor : FieldDescriptor<Duid>
        {
            public override string ShortName
            {
                get { return "Duid"; }
            }

            public override string LongName
            {
                get { return "Duid"; }
            }

            public override string Description
            {
                get { return "Client DUID"; }
            }

            /// <summary>
            /// Throws ArgumentNullException for a null parent and ArgumentException for any other
            /// type. Because the entry class is sealed, IsAssignableFrom passes only for an
            /// IPv6DynamicBindingEntry itself.
            /// </summary>
            public override Duid GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(IPv6DynamicBindingEntry).IsAssignableFrom(parent.GetType()))
                {
                    var temp = (IPv6DynamicBindingEntry)parent;
                    return temp.Duid;
                }
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigns through the Duid property, so once the parent checks pass, a null value
            /// throws ArgumentNullException from the setter.
            /// </summary>
            public override void SetValue(object parent, Duid value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(IPv6DynamicBindingEntry).IsAssignableFrom(parent.GetType()))
                {
                    var temp = (IPv6DynamicBindingEntry)parent;
                    temp.Duid = value;
                }
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Exposes PrefixLen; any byte is accepted since the property has no range check.
        /// </summary>
        private sealed class PrefixLenFieldDescriptor : FieldDescriptor<byte >
        {
            public override string ShortName
            {
                get { return "PrefixLen"; }
            }

            public override string LongName
            {
                get { return "Prefix Len"; }
            }

            public override string Description
            {
                get { return "Prefix length (0 indicates the next field is a full IP address, not a prefix)"; }
            }

            public override byte  GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(IPv6DynamicBindingEntry).IsAssignableFrom(parent.GetType()))
                {
                    var temp = (IPv6DynamicBindingEntry)parent;
                    return temp.PrefixLen;
                }
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Stores the value as is; the byte type already limits it to 0 through 255.
            /// </summary>
            public override void SetValue(object parent, byte  value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(IPv6DynamicBindingEntry).IsAssignableFrom(parent.GetType()))
                {
                    var temp = (IPv6DynamicBindingEntry)parent;
                    temp.PrefixLen = value;
                }
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Exposes Addr; SetValue goes through the property, which rejects null.
        /// </summary>
        private sealed class AddrFieldDescriptor : FieldDescriptor<Ipv6Address >
        {
            public override string ShortName
            {
                get { return "Addr"; }
            }

            public override string LongName
            {
                get { return "Addr"; }
            }

            public override string Description
            {
                get { return "IPv6 address/prefix"; }
            }

            public override Ipv6Address  GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(IPv6DynamicBindingEntry).IsAssignableFrom(parent.GetType()))
                {
                    var temp = (IPv6DynamicBindingEntry)parent;
                    return temp.Addr;
                }
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, Ipv6Address  value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(IPv6DynamicBindingEntry).IsAssignableFrom(parent.GetType()))
                {
                    var temp = (IPv6DynamicBindingEntry)parent;
                    temp.Addr = value;
                }
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Exposes LinkMac with the same parent and null checks as the other descriptors.
        /// </summary>
        private sealed class LinkMacFieldDescriptor : FieldDescriptor<MacAddress >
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
                get { return "Link MAC address"; }
            }

            public override MacAddress  GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(IPv6DynamicBindingEntry).IsAssignableFrom(parent.GetType()))
                {
                    var temp = (IPv6DynamicBindingEntry)parent;
                    return temp.LinkMac;
                }
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, MacAddress  value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(IPv6DynamicBindingEntry).IsAssignableFrom(parent.GetType()))
                {
                    var temp = (IPv6DynamicBindingEntry)parent;
                    temp.LinkMac = value;
                }
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Exposes SwitchingMac, which shares the MacAddress type with LinkMac but reads and writes
        /// a separate property.
        /// </summary>
        private sealed class SwitchingMacFieldDescriptor : FieldDescriptor<MacAddress >
        {
            public override string ShortName
            {
                get { return "SwitchingMac"; }
            }

            public override string LongName
            {
                get { return "Switching MAC"; }
            }

            public override string Description
            {
                get { return "Forwarding MAC address"; }
            }

            public override MacAddress  GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(IPv6DynamicBindingEntry).IsAssignableFrom(parent.GetType()))
                {
                    var temp = (IPv6DynamicBindingEntry)parent;
                    return temp.SwitchingMac;
                }
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, MacAddress  value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(IPv6DynamicBindingEntry).IsAssignableFrom(parent.GetType()))
                {
                    var temp = (IPv6DynamicBindingEntry)parent;
                    temp.SwitchingMac = value;
                }
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Exposes ValidLifetime as a UInt32, so values are limited to 0 through 4294967295 with no
        /// further check.
        /// </summary>
        private sealed class ValidLifetimeFieldDescriptor : FieldDescriptor<UInt32>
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
                get { return "Valid lifetime"; }
            }

            public override UInt32 GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(IPv6DynamicBindingEntry).IsAssignableFrom(parent.GetType()))
                {
                    var temp = (IPv6DynamicBindingEntry)parent;
                    return temp.ValidLifetime;
                }
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, UInt32 value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(IPv6DynamicBindingEntry).IsAssignableFrom(parent.GetType()))
                {
                    var temp = (IPv6DynamicBindingEntry)parent;
                    temp.ValidLifetime = value;
                }
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Exposes LeaseAge, the last field in packing order and in GetFields.
        /// </summary>
        private sealed class LeaseAgeFieldDescriptor : FieldDescriptor<UInt32>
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
                get { return "Lease age"; }
            }

            public override UInt32 GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(IPv6DynamicBindingEntry).IsAssignableFrom(parent.GetType()))
                {
                    var temp = (IPv6DynamicBindingEntry)parent;
                    return temp.LeaseAge;
                }
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// No value check: any UInt32 is stored and later packed as four bytes.
            /// </summary>
            public override void SetValue(object parent, UInt32 value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(IPv6DynamicBindingEntry).IsAssignableFrom(parent.GetType()))
                {
                    var temp = (IPv6DynamicBindingEntry)parent;
                    temp.LeaseAge = value;
                }
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

    }

    #endregion
}
