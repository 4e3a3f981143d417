/*
 * Defines a wire structure that pairs a 16-bit destination ID with a nested IPv6 dynamic binding
 * entry, plus a descriptor that exposes both as named fields. Pack writes the ID and then lets the
 * entry pack itself. Unpack reads the same two parts in the same order into the existing entry,
 * and GetByteLength adds 2 to whatever the entry reports. The descriptor's accessor list follows
 * that order, and each accessor reads or writes the live members of a parent after checking its
 * type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Entry is never null, because the default constructor creates one and the setter throws on
    /// null; every method below relies on that.
    /// </summary>
    public sealed class IPv6DestBinding : PackableBase, ICustomType, IEquatable<IPv6DestBinding>
    {
        // --------------------------------------------------------------------------------
        #region Fields (2)

        private ushort destID;
        private IPv6DynamicBindingEntry entry;

        #endregion Fields

        // --------------------------------------------------------------------------------
        #region Constructors (2)

        public IPv6DestBinding()
        {
            destID = 0;
            // A new empty entry gives Unpack an object to fill right after default construction.
            entry = new IPv6DynamicBindingEntry();
        }

        /// <summary>
        /// Runs the default constructor, then keeps the given entry by reference instead of copying
        /// it. A null entry makes construction throw from the Entry setter.
        /// </summary>
        public IPv6DestBinding(ushort destID, IPv6DynamicBindingEntry entry)
            : this()
        {
            DestID = destID;
            Entry = entry;
        }

        #endregion Constructors

        // --------------------------------------------------------------------------------
        #region Public Properties (2)

        public ushort DestID
        {
            get { return destID; }
            set { destID = value; }
        }

        public IPv6DynamicBindingEntry Entry
        {
            get { return entry; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                entry = value;
            }
        }

        #endregion Public Properties

        // --------------------------------------------------------------------------------
        #region Public Methods (7)

        public bool Equals(IPv6DestBinding other)
        {
            if (other == null)
                return false;
            // A null argument compares unequal. Otherwise the ID and the nested entry, compared
            // through its own Equals, must both match.
            return DestID.Equals(other.DestID)
                && Entry.Equals(other.Entry);
        }

        public override void Pack(BinaryWriter writer)
        {
            // Two little-endian bytes for the ID come before the entry, matching the order in
            // which Unpack reads them.
            writer.Write((ushort)DestID);
            Entry.Pack(writer);
        }

        public IPv6DestBinding Clone()
        {
            IPv6DestBinding retObj = new IPv6DestBinding();
            retObj.DestID = this.DestID;
            // Cloning the entry keeps the copy independent of this instance.
            retObj.Entry = this.Entry.Clone();

            return retObj;
        }

        public int GetByteLength()
        {
            int length = 0;
            // For example, an entry that reports 24 bytes gives 2 + 24 = 26.
            length += 2;
            length += this.Entry.GetByteLength();
            return length;
        }

        public override void Unpack(BinaryReader reader)
        {
            this.DestID = reader.ReadUInt16();
            // The entry reads its own bytes from the reader; it must consume exactly as many as it
            // packed, or anything read after this structure will not line up.
            this.Entry.Unpack(reader);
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
    /// Supplies the framework with this structure's names, its Layer3 category and its two field
    /// accessors, building new accessors on each GetFields call.
    /// </summary>
    internal sealed class IPv6DestBindingDescriptor :
        StructureDescriptor<IPv6DestBinding>
    {
        // --------------------------------------------------------------------------------
        #region Overrides of MessageDescriptor<IPv6DestBinding>

        public override string ShortName
        {
            get { return "IPv6DestBinding"; }
        }

        public override string LongName
        {
            get { return "I Pv6 Dest Binding"; }
        }

        public override string Description
        {
            get { return "An IPv6 binding structure along with destination information"; }
        }

        public override ICategory Category
        {
            get { return Categories.Layer3; }
        }

        public override ILengthFieldInfo LengthFieldInfo
        {
            get { return null; }
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The field order matches Pack and Unpack: DestID, then Entry.
            IFieldDescriptor[] fields = 
            { 
                new DestIDFieldDescriptor(),
                new EntryFieldDescriptor()
            };

            return fields;
        }

        #endregion Overrides of MessageDescriptor<IPv6DestBinding>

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
                if ((parent != null) && typeof(IPv6DestBinding).IsAssignableFrom(parent.GetType()))
                    return ((IPv6DestBinding)parent).DestID;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, ushort value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if ((parent != null) && typeof(IPv6DestBinding).IsAssignableFrom(parent.GetType()))
                    ((IPv6DestBinding)parent).DestID = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion Overrides of FieldDescriptor<ushort>
        } // End of Class

        private class EntryFieldDescriptor :
            FieldDescriptor<IPv6DynamicBindingEntry>
        {
            // --------------------------------------------------------------------------------
            #region Overrides of FieldDescriptor<IPv6DynamicBindingEntry>

            public override string ShortName
            {
                get { return "Entry"; }
            }

            public override string LongName
            {
                get { return "Entry"; }
            }

            public override string Description
            {
                get { return "IPv6 binding entry"; }
            }

            public override IPv6DynamicBindingEntry GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                // Returns the live entry rather than a copy, so edits made through it change the
                // parent.
                if ((parent != null) && typeof(IPv6DestBinding).IsAssignableFrom(parent.GetType()))
                    return ((IPv6DestBinding)parent).Entry;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, IPv6DynamicBindingEntry value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                // A null value is rejected by the Entry setter with ArgumentNullException, and the
                // old entry is kept.
                if ((parent != null) && typeof(IPv6DestBinding).IsAssignableFrom(parent.GetType()))
                    ((IPv6DestBinding)parent).Entry = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion Overrides of FieldDescriptor<IPv6DynamicBindingEntry>
        } // End of Class

        #endregion Types
    }
}
