/*
 * Models a GdaIPv6PlusMcastVlanID multicast control structure: a one-byte count followed by a list
 * of entries. It also describes the structure's fields and a FEC state enum for the message
 * framework. Pack writes the base fields, then the stored count byte, then each entry in list
 * order. Unpacking reads the count and then parses entries until the reader's stream ends. The
 * count and the list are held separately, and nothing here keeps EntriesCount equal to
 * Entries.Count. Setters raise PropertyChanged only when the stored value changes, and the
 * descriptors expose the two fields in packing order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// The classifier is set to GdaIPv6PlusMcastVlanID by the default constructor, and the Type
    /// override throws on any other value, so an instance keeps that classifier.
    /// </summary>
    public class TelbezoMulticastControlGdaIPv6PlusMcastVlanID : TelbezoMulticastControlBase, IEquatable<TelbezoMulticastControlGdaIPv6PlusMcastVlanID>
    {
        public TelbezoMulticastControlGdaIPv6PlusMcastVlanID() : base()
        {
            this.entriesCount = default(Byte);
            this.entries = new BoundedList<TelbezoMulticastControlEntryGdaIPv6PlusMcastVlanID>();
            this.Type = TelbezoMulticastControlType.GdaIPv6PlusMcastVlanID;
        }

        /// <summary>
        /// EntriesCount is stored as passed, not derived from the entries: passing 2 with three
        /// entries packs a count byte of 2 followed by three entries.
        /// </summary>
        public TelbezoMulticastControlGdaIPv6PlusMcastVlanID(TelbezoMulticastControlAction action, Byte entriesCount, IEnumerable<TelbezoMulticastControlEntryGdaIPv6PlusMcastVlanID> entries) : this()
        {

            this.Action = action;
            this.EntriesCount = entriesCount;
            this.Entries.AddRange(entries);
                    }

        /// <summary>
        /// Works like the enumerable overload: the entries are appended to the empty list that the
        /// default constructor creates.
        /// </summary>
        public TelbezoMulticastControlGdaIPv6PlusMcastVlanID(TelbezoMulticastControlAction action, Byte entriesCount, params TelbezoMulticastControlEntryGdaIPv6PlusMcastVlanID[] entries) : this()
        {

            this.Action = action;
            this.EntriesCount = entriesCount;
            this.Entries.AddRange(entries);
        }

        private Byte entriesCount;
        public Byte EntriesCount
        {
            get { return this.entriesCount; }
            set 
            {
                if (value == this.EntriesCount)
                {
                    return;
                }

                this.entriesCount = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("EntriesCount"));
            }
        }
        private BoundedList<TelbezoMulticastControlEntryGdaIPv6PlusMcastVlanID> entries;
        public BoundedList<TelbezoMulticastControlEntryGdaIPv6PlusMcastVlanID> Entries
        {
            get { return this.entries; }
            set 
            {
                // Assigning the list already held does nothing and raises no event. A replacement
                // must have the same MinimumEntries and MaximumEntries as the current list, so the
                // bounds from the default constructor carry over to every later list.
                if (object.ReferenceEquals(value, this.Entries))
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                if (value.MinimumEntries != this.entries.MinimumEntries
                    || value.MaximumEntries != this.entries.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.entries = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Entries"));
            }
        }
        public override TelbezoMulticastControlType Type
        {
            get
            {
                return base.Type;
            }
            set
            {
                // Only the fixed classifier passes; it is still stored through base.Type so the
                // base class holds it.
                if (value != TelbezoMulticastControlType.GdaIPv6PlusMcastVlanID)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from GdaIPv6PlusMcastVlanID");
                }
                base.Type = value;
            }
        }
        public bool Equals(TelbezoMulticastControlGdaIPv6PlusMcastVlanID other)
        {
            if ((object)other == null)
            {
                return false;
            }
            // Equality needs matching base fields, the same stored count and entry-by-entry equal
            // lists; the nested checks fall through to false at the first mismatch.
            if (base.Equals(other))
            {
            if (this.EntriesCount.Equals(other.EntriesCount))
            {
            return this.Entries.EntriesEqual(other.Entries);
            }
            }
            return false;
        }
        public override bool Equals(TelbezoMulticastControlBase other)
        {
            // Accepts this class or any subclass before delegating to the typed Equals; any other
            // TelbezoMulticastControlBase compares unequal.
            return (object)other != null && typeof(TelbezoMulticastControlGdaIPv6PlusMcastVlanID).IsAssignableFrom(other.GetType()) && this.Equals((TelbezoMulticastControlGdaIPv6PlusMcastVlanID)other);
        }
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // The stored count byte is written here, not Entries.Count.
            writer.Write(EntriesCount);
            for (int i = 0; i < Entries.Count; i++)
            {
                Entries[i].Pack(writer);
            }
        }
        public TelbezoMulticastControlGdaIPv6PlusMcastVlanID CloneSpecific()
        {
            // The new instance gets its Type from the constructor. Entries is replaced through the
            // setter, which throws if the cloned list's bounds differ from the default list's.
            TelbezoMulticastControlGdaIPv6PlusMcastVlanID ret = new TelbezoMulticastControlGdaIPv6PlusMcastVlanID();
            ret.Action = this.Action;
            ret.EntriesCount = this.EntriesCount;
            ret.Entries = this.Entries.Clone();
            return ret;
        }
        protected override int GetSpecificByteLength()
        {
            Int32 sum = 0;
            sum ++;
            // One byte for the count plus 20 per entry, so three entries give 1 + 60 = 61; this
            // figure assumes each entry packs to 20 bytes.
            sum += 20* Entries.Count;
            return sum;
        }
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                this.EntriesCount = reader.ReadByte();
            }
            catch (Exception)
            {
                // Any failure reading the count, such as the end of the stream, is reported as an
                // unpack error on EntriesCount.
                throw new MessageUnpackException("EntriesCount");
            }

            try
            {
                // The count byte does not limit how many entries are read. Any bytes left in the
                // stream after this structure are parsed as further entries.
                Entries.Clear();
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    TelbezoMulticastControlEntryGdaIPv6PlusMcastVlanID tmp = new TelbezoMulticastControlEntryGdaIPv6PlusMcastVlanID();
                    tmp.Unpack(reader);
                    Entries.Add(tmp);
                }
            }
            catch (MessageUnpackException mue)
            {
                // Only MessageUnpackException is rewrapped, with Entries put in front of the inner
                // failure path; other exceptions pass through unchanged.
                throw new MessageUnpackException("Entries", mue.FailurePath);
            }

        }
        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    /// <summary>
    /// Registers the structure's name, display name and category with the framework; no length
    /// field info is supplied.
    /// </summary>
    internal class TelbezoMulticastControlGdaIPv6PlusMcastVlanIDDescriptor : StructureDescriptor<TelbezoMulticastControlGdaIPv6PlusMcastVlanID>
    {
        public TelbezoMulticastControlGdaIPv6PlusMcastVlanIDDescriptor()
            : base("TelbezoMulticastControlGdaIPv6PlusMcastVlanID", "TELBEZO Multicast Control GDA IPv6 + Mcast VLAN ID",
            "", Categories.Misc, null)
        {
        }
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Fields are listed in the same order Pack writes them.
            IFieldDescriptor[] fieldDescriptors = new IFieldDescriptor[2];

            fieldDescriptors[0] = new TelbezoMulticastControlGdaIPv6PlusMcastVlanID_EntriesCountFieldDescriptor();
            fieldDescriptors[1] = new TelbezoMulticastControlGdaIPv6PlusMcastVlanID_EntriesFieldDescriptor();

            return fieldDescriptors;
        }
    }
    internal class TelbezoMulticastControlGdaIPv6PlusMcastVlanID_EntriesCountFieldDescriptor : FieldDescriptor<Byte, TelbezoMulticastControlGdaIPv6PlusMcastVlanID>
    {
        public TelbezoMulticastControlGdaIPv6PlusMcastVlanID_EntriesCountFieldDescriptor() :
            base("EntriesCount", "Entries Count",
            "Number of remaining list elements in all remaining variable containers") { }
        public override Byte GetValue(TelbezoMulticastControlGdaIPv6PlusMcastVlanID parent)
        {
            return parent.EntriesCount;
        }
        public override void SetValue(TelbezoMulticastControlGdaIPv6PlusMcastVlanID parent, Byte value)
        {
            parent.EntriesCount=value;
        }
    }
    internal class TelbezoMulticastControlGdaIPv6PlusMcastVlanID_EntriesFieldDescriptor : FieldDescriptor<BoundedList<TelbezoMulticastControlEntryGdaIPv6PlusMcastVlanID>, TelbezoMulticastControlGdaIPv6PlusMcastVlanID>
    {
        public TelbezoMulticastControlGdaIPv6PlusMcastVlanID_EntriesFieldDescriptor() :
            base("Entries", "Entries",
            "") { }
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<TelbezoMulticastControlEntryGdaIPv6PlusMcastVlanID>(null, null, null, null);
        }
        public override BoundedList<TelbezoMulticastControlEntryGdaIPv6PlusMcastVlanID> GetValue(TelbezoMulticastControlGdaIPv6PlusMcastVlanID parent)
        {
            return parent.Entries;
        }
        public override void SetValue(TelbezoMulticastControlGdaIPv6PlusMcastVlanID parent, BoundedList<TelbezoMulticastControlEntryGdaIPv6PlusMcastVlanID> value)
        {
            parent.Entries = value;
        }
    }

    /// <summary>
    /// Maps the TelbezoFecState names to the UInt32 values 1, 2 and 3; no entry is given for 0.
    /// </summary>
    internal class TelbezoFecStateDescriptor : EnumDescriptor<TelbezoFecState, UInt32>
    {
        public TelbezoFecStateDescriptor() : base("TelbezoFecState", "TELBEZO FEC State", "", Categories.Misc, false) { }
        public override IEnumerable<EnumEntryDescriptor<uint>> GetEntries()
        {
            EnumEntryDescriptor<uint>[] entries = new EnumEntryDescriptor<uint>[3];

            entries[0] = new EnumEntryDescriptor<uint>("Unknown", "Unknown", "", 0x00000001);
            entries[1] = new EnumEntryDescriptor<uint>("Enabled", "Enabled", "", 0x00000002);
            entries[2] = new EnumEntryDescriptor<uint>("Disabled", "Disabled", "", 0x00000003);

            return entries;
        }
    }
}
