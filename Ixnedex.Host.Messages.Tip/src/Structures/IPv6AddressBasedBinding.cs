/*
 * Defines a wire structure that holds a destination ID, a DUID, a MAC address and two 32-bit
 * counters named for lifetime and age, plus a descriptor exposing all five as named fields. Pack
 * writes DestID, Duid, SwitchingMac, ValidLifetime and LeaseAge in that order, and Unpack reads
 * them back in the same order into the existing objects. GetByteLength sums the matching sizes and
 * asks only the DUID for its own length, since the DUID is the one part whose size is not a
 * constant here. The descriptor lists its accessors in that serialization order too. There is only
 * a default constructor, so instances start empty and are filled through the properties or through
 * Unpack.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Duid and SwitchingMac are never null: the constructor creates both, and their setters throw
    /// on null, so the methods below dereference them freely. The three numeric members accept any
    /// value of their type.
    /// </summary>
    public sealed class IPv6AddressBasedBinding : PackableBase, ICustomType, IEquatable<IPv6AddressBasedBinding>
    {
        // --------------------------------------------------------------------------------
        #region Fields (5)

        private ushort destID;
        private Duid duid;
        private MacAddress switchingMac;
        private uint validLifetime;
        private uint leaseAge;

        #endregion Fields

        // --------------------------------------------------------------------------------
        #region Constructors (1)

        public IPv6AddressBasedBinding()
        {
            destID = 0;
            // New nested objects give Unpack something to fill and keep the non-null rule true
            // from the start.
            duid = new Duid();
            switchingMac = new MacAddress();
            validLifetime = 0;
            leaseAge = 0;
        }

        #endregion Constructors

        // --------------------------------------------------------------------------------
        #region Public Properties (5)

        public ushort DestID
        {
            get { return destID; }
            set { destID = value; }
        }

        public Duid Duid
        {
            get { return duid; }
            set
            {
                // Null is refused here and in the SwitchingMac setter. DestID, ValidLifetime and
                // LeaseAge are value types and need no such check.
                if (value == null)
                    throw new ArgumentNullException();
                duid = value;
            }
        }

        public MacAddress SwitchingMac
        {
            get { return switchingMac; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                switchingMac = value;
            }
        }

        public uint ValidLifetime
        {
            get { return validLifetime; }
            set { validLifetime = value; }
        }

        public uint LeaseAge
        {
            get { return leaseAge; }
            set { leaseAge = value; }
        }

        #endregion Public Properties

        // --------------------------------------------------------------------------------
        #region Public Methods (7)

        public bool Equals(IPv6AddressBasedBinding other)
        {
            if (other == null)
                return false;
            // A null argument compares unequal. Otherwise all five members must match, with the
            // DUID and MAC compared through their own Equals and the integers by value.
            return DestID.Equals(other.DestID)
                && Duid.Equals(other.Duid)
                && SwitchingMac.Equals(other.SwitchingMac)
                && ValidLifetime.Equals(other.ValidLifetime)
                && LeaseAge.Equals(other.LeaseAge);
        }

        public override void Pack(BinaryWriter writer)
        {
            // BinaryWriter writes integers in little-endian order: two bytes for DestID here, and
            // four bytes for each of the two uint fields at the end.
            writer.Write((ushort)DestID);
            // The DUID sits between DestID and the MAC, so its packed length decides where the MAC
            // and the two counters start in the stream.
            Duid.Pack(writer);
            SwitchingMac.Pack(writer);
            writer.Write((uint)ValidLifetime);
            writer.Write((uint)LeaseAge);
        }

        public IPv6AddressBasedBinding Clone()
        {
            // The integers are copied by value and the two nested objects are cloned, so the copy
            // has no mutable state in common with this instance.
            IPv6AddressBasedBinding retObj = new IPv6AddressBasedBinding();
            retObj.DestID = this.DestID;
            retObj.Duid = this.Duid.Clone();
            retObj.SwitchingMac = this.SwitchingMac.Clone();
            retObj.ValidLifetime = this.ValidLifetime;
            retObj.LeaseAge = this.LeaseAge;

            return retObj;
        }

        public int GetByteLength()
        {
            int length = 0;
            // The sum is 2 for DestID, the DUID's own length, 6 for the MAC and 4 for each uint. A
            // DUID that reports 10 bytes gives 2 + 10 + 6 + 4 + 4 = 26; in general the total is 16
            // plus the DUID length.
            length += 2;
            length += this.Duid.GetByteLength();
            length += 6;
            length += 4;
            length += 4;
            return length;
        }

        public override void Unpack(BinaryReader reader)
        {
            // ReadUInt16 and ReadUInt32 consume 2 and 4 little-endian bytes, and each throws
            // EndOfStreamException if the stream runs out first.
            this.DestID = reader.ReadUInt16();
            // The DUID must read exactly as many bytes as it wrote, or the MAC and both counters
            // after it are read from the wrong offset.
            this.Duid.Unpack(reader);
            this.SwitchingMac.Unpack(reader);
            this.ValidLifetime = reader.ReadUInt32();
            this.LeaseAge = reader.ReadUInt32();
        }

        #endregion Public Methods

        // --------------------------------------------------------------------------------
        #region Interface Implementations (2)

        // ICloneable [Interface Method]

        object ICloneable.Clone()
        {
            // Returns the typed deep copy, boxed as object for callers that hold only the
            // interface.
            return Clone();
        }

        #endregion Interface Implementations
    } // End of Class

    /// <summary>
    /// Supplies the framework with this structure's names, its Layer3 category and its five field
    /// accessors. It holds no state, and each GetFields call builds a new array of accessors.
    /// </summary>
    internal sealed class IPv6AddressBasedBindingDescriptor :
        StructureDescriptor<IPv6AddressBasedBinding>
    {
        // --------------------------------------------------------------------------------
        #region Overrides of MessageDescriptor<IPv6AddressBasedBinding>

        public override string ShortName
        {
            get { return "IPv6AddressBasedBinding"; }
        }

        public override string LongName
        {
            get { return "I Pv6 Address Based Binding"; }
        }

        public override string Description
        {
            get { return "An IPv6 binding structure for association with an IPv6 address"; }
        }

        public override ICategory Category
        {
            get { return Categories.Layer3; }
        }

        public override ILengthFieldInfo LengthFieldInfo
        {
            // No length-field information is supplied for this structure.
            get { return null; }
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The accessor order mirrors the byte order in Pack and Unpack: DestID, Duid,
            // SwitchingMac, ValidLifetime, LeaseAge.
            IFieldDescriptor[] fields = 
            { 
                new DestIDFieldDescriptor(),
                new DuidFieldDescriptor(),
                new SwitchingMacFieldDescriptor(),
                new ValidLifetimeFieldDescriptor(),
                new LeaseAgeFieldDescriptor()
            };

            return fields;
        }

        #endregion Overrides of MessageDescriptor<IPv6AddressBasedBinding>

        // --------------------------------------------------------------------------------
        #region Types

        private class DestIDFieldDescriptor :
            FieldDescriptor<ushort>
        {
            // --------------------------------------------------------------------------------
            #region Overrides of FieldDescriptor<ushort>

            public override string ShortName
            {
                get { return "DestID"; }
            }

            public override string LongName
            {
                get { return "Dest I D"; }
            }

            public override string Description
            {
                get { return "Destination ID"; }
            }

            public override ushort GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                // The structure type is sealed, so only an instance of exactly that type passes;
                // any other object raises ArgumentException.
                if ((parent != null) && typeof(IPv6AddressBasedBinding).IsAssignableFrom(parent.GetType()))
                    return ((IPv6AddressBasedBinding)parent).DestID;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, ushort value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if ((parent != null) && typeof(IPv6AddressBasedBinding).IsAssignableFrom(parent.GetType()))
                    ((IPv6AddressBasedBinding)parent).DestID = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion Overrides of FieldDescriptor<ushort>
        } // End of Class

        private class DuidFieldDescriptor :
            FieldDescriptor<Duid>
        {
            // --------------------------------------------------------------------------------
            #region Overrides of FieldDescriptor<Duid>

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

            public override Duid GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if ((parent != null) && typeof(IPv6AddressBasedBinding).IsAssignableFrom(parent.GetType()))
                    return ((IPv6AddressBasedBinding)parent).Duid;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, Duid value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                // A null DUID is rejected by the Duid setter with ArgumentNullException, and the
                // previous DUID stays.
                if ((parent != null) && typeof(IPv6AddressBasedBinding).IsAssignableFrom(parent.GetType()))
                    ((IPv6AddressBasedBinding)parent).Duid = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion Overrides of FieldDescriptor<Duid>
        } // End of Class

        private class SwitchingMacFieldDescriptor :
            FieldDescriptor<MacAddress>
        {
            // --------------------------------------------------------------------------------
            #region Overrides of FieldDescriptor<MacAddress>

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

            public override MacAddress GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                // Returns the stored MAC object itself, so edits made through it change the parent
                // structure.
                if ((parent != null) && typeof(IPv6AddressBasedBinding).IsAssignableFrom(parent.GetType()))
                    return ((IPv6AddressBasedBinding)parent).SwitchingMac;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if ((parent != null) && typeof(IPv6AddressBasedBinding).IsAssignableFrom(parent.GetType()))
                    ((IPv6AddressBasedBinding)parent).SwitchingMac = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion Overrides of FieldDescriptor<MacAddress>
        } // End of Class

        private class ValidLifetimeFieldDescriptor :
            FieldDescriptor<uint>
        {
            // --------------------------------------------------------------------------------
            #region Overrides of FieldDescriptor<uint>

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

            public override uint GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if ((parent != null) && typeof(IPv6AddressBasedBinding).IsAssignableFrom(parent.GetType()))
                    return ((IPv6AddressBasedBinding)parent).ValidLifetime;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, uint value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                // Any uint value is stored as given.
                if ((parent != null) && typeof(IPv6AddressBasedBinding).IsAssignableFrom(parent.GetType()))
                    ((IPv6AddressBasedBinding)parent).ValidLifetime = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion Overrides of FieldDescriptor<uint>
        } // End of Class

        private class LeaseAgeFieldDescriptor :
            FieldDescriptor<uint>
        {
            // --------------------------------------------------------------------------------
            #region Overrides of FieldDescriptor<uint>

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

            public override uint GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if ((parent != null) && typeof(IPv6AddressBasedBinding).IsAssignableFrom(parent.GetType()))
                    return ((IPv6AddressBasedBinding)parent).LeaseAge;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, uint value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                // Any uint value is stored as given, just as for ValidLifetime.
                if ((parent != null) && typeof(IPv6AddressBasedBinding).IsAssignableFrom(parent.GetType()))
                    ((IPv6AddressBasedBinding)parent).LeaseAge = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion Overrides of FieldDescriptor<uint>
        } // End of Class

        #endregion Types
    }
}
