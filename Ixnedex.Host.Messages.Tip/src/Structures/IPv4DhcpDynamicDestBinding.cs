/*
 * Defines a wire structure that pairs a 16-bit destination ID with a nested IPv4 DHCP dynamic
 * binding, plus a descriptor that exposes those two members as named fields. Pack writes DestID
 * first and then hands the writer to the nested binding. Unpack reads in the same order into the
 * existing nested object, and GetByteLength adds up the same two parts, so all three must change
 * together. The descriptor lists its field accessors in that same order, and each accessor reads
 * or writes the live members of a parent instance after checking its type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Binding is never null, because the default constructor creates one and the setter throws on
    /// null. Pack, Unpack, Equals, Clone and GetByteLength all rely on that and dereference it
    /// without checks.
    /// </summary>
    public sealed class IPv4DhcpDynamicDestBinding : PackableBase, ICustomType, IEquatable<IPv4DhcpDynamicDestBinding>
    {
        // --------------------------------------------------------------------------------
        #region Fields (2)

        private ushort destID;
        private IPv4DhcpDynamicBinding binding;

        #endregion Fields

        // --------------------------------------------------------------------------------
        #region Constructors (2)

        public IPv4DhcpDynamicDestBinding()
        {
            destID = 0;
            // Creating an empty nested binding here lets Unpack fill it in place right after
            // default construction.
            binding = new IPv4DhcpDynamicBinding();
        }

        /// <summary>
        /// Runs the default constructor first, then stores the given binding by reference rather
        /// than a copy, so later changes to the caller's object show through here. A null binding
        /// makes construction throw from the Binding setter.
        /// </summary>
        public IPv4DhcpDynamicDestBinding(ushort destID, IPv4DhcpDynamicBinding binding)
            : this()
        {
            DestID = destID;
            Binding = binding;
        }

        #endregion Constructors

        // --------------------------------------------------------------------------------
        #region Public Properties (2)

        public ushort DestID
        {
            get { return destID; }
            set { destID = value; }
        }

        public IPv4DhcpDynamicBinding Binding
        {
            get { return binding; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                binding = value;
            }
        }

        #endregion Public Properties

        // --------------------------------------------------------------------------------
        #region Public Methods (7)

        public bool Equals(IPv4DhcpDynamicDestBinding other)
        {
            // A null argument compares unequal rather than raising an error. Otherwise both
            // members must match, with the nested binding compared through its own Equals.
            if (other == null)
                return false;
            return DestID.Equals(other.DestID)
                && Binding.Equals(other.Binding);
        }

        public override void Pack(BinaryWriter writer)
        {
            // BinaryWriter emits the ushort as two little-endian bytes, and it must come before
            // the nested binding because Unpack reads it first.
            writer.Write((ushort)DestID);
            Binding.Pack(writer);
        }

        public IPv4DhcpDynamicDestBinding Clone()
        {
            IPv4DhcpDynamicDestBinding retObj = new IPv4DhcpDynamicDestBinding();
            retObj.DestID = this.DestID;
            // The nested binding is cloned as well, so the copy shares no mutable object with this
            // instance.
            retObj.Binding = this.Binding.Clone();

            return retObj;
        }

        public int GetByteLength()
        {
            int length = 0;
            // Two bytes for DestID plus whatever the nested binding reports. For example, a
            // binding that reports 20 bytes gives 2 + 20 = 22 in total.
            length += 2;
            length += this.Binding.GetByteLength();
            return length;
        }

        public override void Unpack(BinaryReader reader)
        {
            // ReadUInt16 consumes two little-endian bytes and throws EndOfStreamException if the
            // stream ends first. The existing nested binding then reads its own part from the same
            // position.
            this.DestID = reader.ReadUInt16();
            this.Binding.Unpack(reader);
        }

        #endregion Public Methods

        // --------------------------------------------------------------------------------
        #region Interface Implementations (2)

        // ICloneable [Interface Method]

        object ICloneable.Clone()
        {
            // Returns the same deep copy as the typed Clone, boxed as object for callers that hold
            // only the interface.
            return Clone();
        }

        #endregion Interface Implementations
    } // End of Class

    /// <summary>
    /// Supplies the framework with this structure's names, its Layer3 category and its ordered
    /// field accessors. It holds no state, and each call to GetFields builds new accessor
    /// instances.
    /// </summary>
    internal sealed class IPv4DhcpDynamicDestBindingDescriptor :
        StructureDescriptor<IPv4DhcpDynamicDestBinding>
    {
        // --------------------------------------------------------------------------------
        #region Overrides of MessageDescriptor<IPv4DhcpDynamicDestBinding>

        public override string ShortName
        {
            get { return "IPv4DhcpDynamicDestBinding"; }
        }

        public override string LongName
        {
            get { return "I Pv4 Dhcp Dynamic Dest Binding"; }
        }

        public override string Description
        {
            get { return "Single IPv4 DHCP dynamic binding information per destination"; }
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
            // The field order matches Pack and Unpack: DestID first, then Binding.
            IFieldDescriptor[] fields = 
            { 
                new DestIDFieldDescriptor(),
                new BindingFieldDescriptor()
            };

            return fields;
        }

        #endregion Overrides of MessageDescriptor<IPv4DhcpDynamicDestBinding>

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

                // Because the structure type is sealed, only instances of exactly that type pass
                // this check, and any other object raises ArgumentException.
                if ((parent != null) && typeof(IPv4DhcpDynamicDestBinding).IsAssignableFrom(parent.GetType()))
                    return ((IPv4DhcpDynamicDestBinding)parent).DestID;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, ushort value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if ((parent != null) && typeof(IPv4DhcpDynamicDestBinding).IsAssignableFrom(parent.GetType()))
                    ((IPv4DhcpDynamicDestBinding)parent).DestID = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion Overrides of FieldDescriptor<ushort>
        } // End of Class

        private class BindingFieldDescriptor :
            FieldDescriptor<IPv4DhcpDynamicBinding>
        {
            // --------------------------------------------------------------------------------
            #region Overrides of FieldDescriptor<IPv4DhcpDynamicBinding>

            public override string ShortName
            {
                get { return "Binding"; }
            }

            public override string LongName
            {
                get { return "Binding"; }
            }

            public override string Description
            {
                get { return "IPv4 DHCP binding"; }
            }

            public override IPv4DhcpDynamicBinding GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                // Returns the live nested binding rather than a copy, so edits made through it
                // change the parent.
                if ((parent != null) && typeof(IPv4DhcpDynamicDestBinding).IsAssignableFrom(parent.GetType()))
                    return ((IPv4DhcpDynamicDestBinding)parent).Binding;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, IPv4DhcpDynamicBinding value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                // A null value reaches the Binding setter, which throws ArgumentNullException and
                // leaves the old binding in place.
                if ((parent != null) && typeof(IPv4DhcpDynamicDestBinding).IsAssignableFrom(parent.GetType()))
                    ((IPv4DhcpDynamicDestBinding)parent).Binding = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion Overrides of FieldDescriptor<IPv4DhcpDynamicBinding>
        } // End of Class

        #endregion Types
    }
}
