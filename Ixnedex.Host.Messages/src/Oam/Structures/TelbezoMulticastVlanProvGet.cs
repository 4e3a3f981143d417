using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Description
    /// <summary>
    /// TELBEZO Extended Multicast Vlan Prov for List multicast VLANs
    /// </summary>
    #endregion
    public class TelbezoMulticastVlanProvGet : TelbezoMulticastVlanProv, IEquatable<TelbezoMulticastVlanProvGet>
    {
        #region Fields
        /// <summary>
        /// Holds the listed VLAN tags in wire order; the list has no count prefix on the wire.
        /// </summary>
        private BoundedList<VlanTag> multicastVlans;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor for a new TelbezoMulticastVlanProvGet
        /// </summary>
        public TelbezoMulticastVlanProvGet()
        {
            multicastVlans = new BoundedList<VlanTag>();
            // This sets the base property directly, because the overriding setter below never
            // stores a value.
            base.Operation = TelbezoMulticastVlanOperation.List;
        }

        /// <summary>
        /// Initializing constructor for a new TelbezoMulticastVlanProvGet
        /// </summary>
        /// <param name="multicastVlans">Initial value for MulticastVlans.  Values in this BoundedList will be copied to this new structure.</param>
        public TelbezoMulticastVlanProvGet(IEnumerable<VlanTag> multicastVlans)
            : this()
        {
            // Entries are added to the list this instance already owns, so its bounds stay the
            // same.
            this.MulticastVlans.AddRange(multicastVlans);
        }

        /// <summary>
        /// Initializing constructor for a new TelbezoMulticastVlanProvGet
        /// </summary>
        /// <param name="multicastVlans">Initial value for MulticastVlans</param>
        public TelbezoMulticastVlanProvGet(params VlanTag[] multicastVlans)
            : this()
        {
            this.MulticastVlans.AddRange(multicastVlans);
        }
        #endregion

        #region Common Properties
        /// <summary>
        /// Get/Set MulticastVlans.  Always check the Count property before attempting to read this value.
        /// </summary>
        public BoundedList<VlanTag> MulticastVlans
        {
            get
            {
                return multicastVlans;
            }
            set
            {
                if (value == MulticastVlans)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // A replacement list must carry the same bounds as the current one, so the list
                // limits cannot be changed by swapping the list.
                if (value.MinimumEntries != multicastVlans.MinimumEntries
                    || value.MaximumEntries != multicastVlans.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                multicastVlans = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("MulticastVlans"));
            }
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Get/Set Operation
        /// </summary>
        public override TelbezoMulticastVlanOperation Operation
        {
            get
            {
                return base.Operation;
            }
            set
            {
                // The classifier is fixed to List; assigning List is a no-op and any other value
                // throws.
                if (value != TelbezoMulticastVlanOperation.List)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from List");
                }
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Tests whether two TelbezoMulticastVlanProvGets are the same
        /// </summary>
        /// <param name="other">TelbezoMulticastVlanProvGet being compared to current instance</param>
        /// <returns>True if the TelbezoMulticastVlanProvGets have the same content</returns>
        public bool Equals(TelbezoMulticastVlanProvGet other)
        {
            if (other == null)
            {
                return false;
            }
            if (!base.Equals(other))
            {
                return false;
            }
            // Entries are compared in order by EntriesEqual, not by list reference.
            if (!MulticastVlans.EntriesEqual(other.MulticastVlans))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Tests whether two TelbezoMulticastVlanProvs are the same
        /// </summary>
        /// <param name="other">TelbezoMulticastVlanProv being compared to current instance</param>
        /// <returns>True if the TelbezoMulticastVlanProvs have the same content</returns>
        public override bool Equals(TelbezoMulticastVlanProv other)
        {
            // Any subclass instance of this type is accepted, so two Gets with equal lists compare
            // equal.
            return other != null
                && typeof(TelbezoMulticastVlanProvGet).IsAssignableFrom(other.GetType())
                && Equals((TelbezoMulticastVlanProvGet)other);
        }
        #endregion

        #region IPackable Members
        /// <summary>
        /// Packs this structure into the provided writer.
        /// </summary>
        /// <param name="writer">Writer to pack into</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // Each tag packs itself back to back, with no count and no terminator.
            for (int index = 0; index < MulticastVlans.Count; ++index)
            {
                MulticastVlans[index].Pack(writer);
            }
        }
        #endregion

        #region ICloneable Members
        /// <summary>
        /// Creates a deep copy of this TelbezoMulticastVlanProvGet
        /// </summary>
        /// <returns>Deep copy of this TelbezoMulticastVlanProvGet</returns>
        public TelbezoMulticastVlanProvGet CloneSpecific()
        {
            TelbezoMulticastVlanProvGet clone = new TelbezoMulticastVlanProvGet();
            // The list is cloned rather than shared, so changes to the clone do not reach this
            // instance.
            clone.MulticastVlans = MulticastVlans.Clone();
            return clone;
        }
        #endregion

        /// <summary>
        /// Returns the current length of the variable portion of this structure
        /// </summary>
        /// <returns>Current length of the variable portion of this structure</returns>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            // Each VlanTag is counted as 2 bytes; if VlanTag.Pack ever writes a different size,
            // this count and Pack will disagree.
            length += 2 * MulticastVlans.Count;
            return length;
        }

        /// <summary>
        /// Unpacks the classified fields
        /// </summary>
        /// <param name="reader">Reader from which to get the data</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // Existing entries are cleared so that unpacking again replaces the contents
                // instead of appending.
                MulticastVlans.Clear();
                // Tags are read until the end of the base stream, so this structure must be last
                // in whatever stream holds it. An empty remainder gives an empty list, and a
                // trailing odd byte fails inside VlanTag.Unpack.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    VlanTag item = new VlanTag();
                    item.Unpack(reader);
                    MulticastVlans.Add(item);
                }
            }
            catch (Exception)
            {
                // Any read failure while reading the tags is reported under the field name
                // MulticastVlans.
                throw new MessageFramework.MessageUnpackException("MulticastVlans");
            }
        }

        /// <summary>
        /// Clones the current part of this structure
        /// </summary>
        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    internal class TelbezoMulticastVlanProvGetDescriptor : StructureDescriptor<TelbezoMulticastVlanProvGet>
    {
        public TelbezoMulticastVlanProvGetDescriptor()
            : base("TelbezoMulticastVlanProvGet", "TELBEZO Multicast VLAN Prov Get", "", Categories.Misc, null)
        { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                new TelbezoMulticastVlanProvGet_MulticastVlansFieldDescriptor()
            };
        }
    }

    internal class TelbezoMulticastVlanProvGet_MulticastVlansFieldDescriptor : FieldDescriptor<BoundedList<VlanTag>, TelbezoMulticastVlanProvGet>
    {
        public TelbezoMulticastVlanProvGet_MulticastVlansFieldDescriptor()
            : base("MulticastVlans", "Multicast VLANs", "")
        { }

        public override IListFieldInfo GetListInfo()
        {
            // Null arguments mean no extra list limits are given to the descriptor.
            return new ListFieldInfo<VlanTag>(null, null, null, null);
        }

        public override BoundedList<VlanTag> GetValue(TelbezoMulticastVlanProvGet parent)
        {
            return parent.MulticastVlans;
        }

        public override void SetValue(TelbezoMulticastVlanProvGet parent, BoundedList<VlanTag> value)
        {
            parent.MulticastVlans = value;
        }
    }
}
