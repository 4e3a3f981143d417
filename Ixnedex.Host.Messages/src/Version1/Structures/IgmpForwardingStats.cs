using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// IGMP Forwarding Stats
    /// </summary>
    /// <remarks>
    /// IGMP forwarding statistics information
    /// </remarks>
    public class IgmpForwardingStats : PackableNotifyBase, ICustomType, IEquatable<IgmpForwardingStats>
    {
        #region Constructors / de-serializers. Add code directly above this line.
        /// <summary>
        /// The list bounds chosen here are fixed for the life of the object; the PerVlan setter
        /// refuses any list whose bounds differ.
        /// </summary>
        private BoundedList<IgmpOneVlanStats> perVlan;


        public IgmpForwardingStats()
        {
            // Initialize all member variables
            perVlan = new BoundedList<IgmpOneVlanStats>();
        }

        public IgmpForwardingStats(IEnumerable<IgmpOneVlanStats> perVlan) : this()
        {
            // Both constructors append to the list created by the parameterless constructor, so
            // the bound checks of BoundedList apply to the given entries.
            PerVlan.AddRange(perVlan);
        }
        public IgmpForwardingStats(params IgmpOneVlanStats[] perVlan) : this()
        {
            PerVlan.AddRange(perVlan);
        }

        #endregion

        #region Public methods / properties. Add code directly above this line.
        /// <summary>
        /// Number of PerVlan entries in list
        /// </summary>
        public uint PerVlanCount
        {
            // Derived from the list, so it cannot drift from the entries that Pack writes after
            // it.
            get
            {
                return (uint)PerVlan.Count;
            }
        }

        /// <summary>
        /// IGMP forwarding stats per VLAN
        /// </summary>
        public BoundedList<IgmpOneVlanStats> PerVlan
        {
            get { return perVlan; }
            set
            {
                // Same-instance assignment is skipped before the null and bounds checks run.
                if (ReferenceEquals(value, PerVlan))
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // Code-generation assumes that the list bounds never change after construction.
                // Better make sure that's still the case by throwing an exception if someone tries...
                if (value.MinimumEntries != perVlan.MinimumEntries ||
                    value.MaximumEntries != perVlan.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                perVlan = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PerVlan"));
            }
        }
        #endregion

        #region Utility generated methods.
        public bool Equals(IgmpForwardingStats other)
        {
            if (other == null)
            {
                return false;
            }
            return
                PerVlan.EntriesEqual(other.PerVlan);
        }

        /// <summary>
        /// Layout is a 4-byte count followed by each entry in list order. Unpack relies on the
        /// count coming first to know how many entries follow.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(PerVlanCount);
            for (int index = 0; index < PerVlan.Count; index++)
            {
                PerVlan[index].Pack(writer);
            }
        }

        /// <summary>
        /// Overloaded Clone() method to do a deep copy of this message (copies via value rather than reference when possible).
        /// </summary>
        /// <returns>A IgmpForwardingStats with its member variables copied from this one.</returns>
        public IgmpForwardingStats Clone()
        {
            // The list is cloned and assigned through the setter, so the clone's bounds must equal
            // those of a new list or the setter throws.
            IgmpForwardingStats clone = new IgmpForwardingStats();
            clone.PerVlan = PerVlan.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Each entry is taken as 192 bytes. Example: 3 VLANs give 4 + 3 * 192 = 580 bytes.
        /// </summary>
        public int GetByteLength()
        {
            int totalLen = 0;
            totalLen += 4; // PerVlanCount
            totalLen += 192 * PerVlan.Count; // PerVlan (192 bytes per entry)
            return totalLen;
        }

        public override void Unpack(BinaryReader reader)
        {
            uint perVlanCount = 0;
            try
            {
                // The count is read as unsigned, so a very large value is not rejected here;
                // reading stops only when the stream runs out or the list refuses an entry.
                perVlanCount = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PerVlanCount");
            }

            try
            {
                // Existing entries are cleared first, so a failure part way through leaves only
                // the entries read so far, not the old contents.
                PerVlan.Clear();
                while (PerVlan.Count < perVlanCount)
                {
                    IgmpOneVlanStats item = new IgmpOneVlanStats();
                    item.Unpack(reader);
                    PerVlan.Add(item);
                }
            }
            catch (MessageUnpackException ue)
            {
                // Only MessageUnpackException is wrapped here; an exception from the list itself,
                // such as exceeding its bounds, passes through unchanged.
                throw new MessageUnpackException("PerVlan", ue.FailurePath);
            }
        }
        #endregion
    }

    /// <summary>
    /// This is the IgmpForwardingStats structure's field, description, and attribute definitions.
    /// It inherits from a base type that the descriptor engine provides common and shared functionality
    /// and adds implementations of descriptors that are specific to this structure.  Override or add
    /// to the glue code as needed.
    /// </summary>
    internal class IgmpForwardingStatsDescriptor : StructureDescriptor<IgmpForwardingStats>
    {
        /// <summary>
        /// Builds a IgmpForwardingStats structure descriptor object
        /// </summary>
        public IgmpForwardingStatsDescriptor()
            : base("IgmpForwardingStats", "IGMP Forwarding Stats", "IGMP forwarding statistics information", Categories.Igmp, null)
        {
        }
        
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new IgmpForwardingStats_PerVlanCountFieldDescriptor(),
                new IgmpForwardingStats_PerVlanFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// All of the metadata that describes the [PerVlanCount] field.
    /// </summary>
    internal class IgmpForwardingStats_PerVlanCountFieldDescriptor : FieldDescriptor<uint, IgmpForwardingStats>
    {
        public IgmpForwardingStats_PerVlanCountFieldDescriptor()
            : base("PerVlanCount", "Per Vlan Count", "Number of elements in Per Vlan")
        {
        }

        /// <summary>
        /// The count follows the list, so the descriptor exposes it as read-only.
        /// </summary>
        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }

        public override uint GetValue(IgmpForwardingStats parent)
        {
            return parent.PerVlanCount;
        }
    }

    /// <summary>
    /// All of the metadata that describes the [PerVlan] field.
    /// </summary>
    internal class IgmpForwardingStats_PerVlanFieldDescriptor : FieldDescriptor<BoundedList<IgmpOneVlanStats>, IgmpForwardingStats>
    {
        public IgmpForwardingStats_PerVlanFieldDescriptor()
            : base("PerVlan", "Per Vlan", "IGMP forwarding stats per VLAN")
        {
        }

        /// <summary>
        /// Gets the metadata for a list type field.
        /// </summary>
        /// <returns>The list length restrictions on field.</returns>
        public override IListFieldInfo GetListInfo()
        {
            // Ties the list's length to the PerVlanCount field descriptor; the null arguments
            // leave the remaining limits unset.
            return new ListFieldInfo<IgmpOneVlanStats>(null, null, new IgmpForwardingStats_PerVlanCountFieldDescriptor(), null);
        }

        public override BoundedList<IgmpOneVlanStats> GetValue(IgmpForwardingStats parent)
        {
            return parent.PerVlan;
        }

        public override void SetValue(IgmpForwardingStats parent, BoundedList<IgmpOneVlanStats> value)
        {
            parent.PerVlan = value;
        }
    }
}
