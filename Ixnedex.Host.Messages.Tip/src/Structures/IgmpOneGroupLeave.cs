/*
 * Holds one IGMP group entry for a leave request: a multicast group label, a flag for generating a
 * leave, and a bounded list of queue labels. It packs the entry to bytes and back. Pack writes the
 * label, a flag byte, a one-byte queue count and then each queue label. Unpack reads the same
 * sequence and uses the count byte to decide how many labels follow, and GetByteLength sums the
 * same parts. The descriptor class lists the four fields by name, with the count read-only because
 * it is derived from the list.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.IO;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class IgmpOneGroupLeave : PackableBase, ICustomType, IEquatable<IgmpOneGroupLeave>
    {
        private MulticastGroupLabel mcastLabel;
        private bool generateLeave;
        /// <summary>
        /// This field is never null. Its bounds are set once in the constructor, and every
        /// replacement list must carry the same MinimumEntries and MaximumEntries.
        /// </summary>
        private BoundedList<OltQueueLabel> queues;

        public IgmpOneGroupLeave()
        {
            this.mcastLabel = new MulticastGroupLabel();
            this.generateLeave = false;
            // These bounds become the reference that the Queues setter checks, so a list built
            // with any other bounds cannot be assigned later.
            this.queues = new BoundedList<OltQueueLabel>(-1, 2);
        }

        /// <summary>
        /// The parameterless constructor runs first, so the McastLabel setter's null check applies.
        /// The queues are added to the already-bounded list rather than replacing it.
        /// </summary>
        public IgmpOneGroupLeave(MulticastGroupLabel mcastLabel, bool generateLeave, IEnumerable<OltQueueLabel> queues) : this()
        {
            this.McastLabel = mcastLabel;
            this.GenerateLeave = generateLeave;

            this.Queues.AddRange(queues);
        }

        public MulticastGroupLabel McastLabel
        {
            get
            {
                return this.mcastLabel;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.mcastLabel = value;
            }
        }

        public bool GenerateLeave
        {
            get
            {
                return this.generateLeave;
            }
            set
            {
                this.generateLeave = value;
            }
        }

        /// <summary>
        /// The count is derived from the list on each read rather than stored, so it always agrees
        /// with Queues. The byte cast keeps the low eight bits of Count, which is exact for any
        /// count up to 255.
        /// </summary>
        public byte QueuesCount
        {
            get
            {
                return (byte)(this.Queues.Count);
            }
        }

        public BoundedList<OltQueueLabel> Queues
        {
            get
            {
                return this.queues;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // Both bounds must equal those of the current list. On a mismatch the setter
                // throws ArgumentException and the old list stays in place.
                if ((value.MinimumEntries != this.queues.MinimumEntries) ||
                    (value.MaximumEntries != this.queues.MaximumEntries))
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.queues = value;
            }
        }

        #region IEquatable<IgmpOneGroupLeave> Members

        public bool Equals(IgmpOneGroupLeave other)
        {
            if (other == null)
            {
                return false;
            }

            // Queues are compared with EntriesEqual rather than with Equals on the two list
            // objects.
            if (this.McastLabel.Equals(other.McastLabel) &&
                this.GenerateLeave.Equals(other.GenerateLeave) &&
                this.Queues.EntriesEqual(other.Queues))
            {
                return true;
            }

            return false;
        }

        #endregion

        public override void Pack(System.IO.BinaryWriter writer)
        {
            this.McastLabel.Pack(writer);
            // BinaryWriter writes a bool as a single byte, 1 for true and 0 for false, which is
            // why GetByteLength counts it as 1.
            writer.Write(this.GenerateLeave);
            // The count byte comes before the items so that Unpack knows how many queue labels to
            // read.
            writer.Write(this.QueuesCount);

            for (int itemIndex = 0; itemIndex < this.Queues.Count; itemIndex++)
            {
                this.Queues[itemIndex].Pack(writer);
            }
        }

        public IgmpOneGroupLeave Clone()
        {
            // The clone's Queues is assigned through the setter, so the cloned list must report
            // the same minimum and maximum as a new instance's list, or the setter throws
            // ArgumentException.
            IgmpOneGroupLeave clone = new IgmpOneGroupLeave();
            clone.McastLabel = this.McastLabel.Clone();
            clone.GenerateLeave = this.GenerateLeave;
            clone.Queues = this.Queues.Clone();
            return clone;
        }

        public int GetByteLength()
        {
            int length = 0;
            // For example, a label of 8 bytes and two queue labels of 4 bytes each give 8 + 1 + 1
            // + 4 + 4 = 18. The sum asks each part for its own length, so it follows Pack whatever
            // the label sizes are.
            length += this.McastLabel.GetByteLength();
            length += 1;                // GenerateLeave is a byte
            length += 1;                // QueuesCount is a byte

            for (int itemIndex = 0; itemIndex < this.Queues.Count; itemIndex++)
            {
                length += this.Queues[itemIndex].GetByteLength();
            }

            return length;
        }

        public override void Unpack(BinaryReader reader)
        {
            // Reading follows Pack's order: label, flag, count, then the queue labels.
            this.McastLabel.Unpack(reader);
            this.GenerateLeave = reader.ReadBoolean();
            // This byte alone decides how many queue labels follow; a value of 0 leaves the list
            // empty.
            byte queuesCount = reader.ReadByte();

            // Existing entries are cleared first, so unpacking into an instance that is already in
            // use replaces its queues instead of appending to them.
            this.Queues.Clear();
            // Each pass unpacks a new OltQueueLabel and adds it, so the loop ends once the list
            // holds queuesCount entries. For a count byte of 2 it runs twice.
            while (this.Queues.Count < queuesCount)
            {
                OltQueueLabel queue = new OltQueueLabel();
                queue.Unpack(reader);
                this.Queues.Add(queue);
            }
        }

        #region ICloneable Members

        /// <summary>
        /// This explicit ICloneable implementation forwards to the typed Clone, so callers that
        /// hold only an ICloneable get the same copy.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }

    /// <summary>
    /// Describes IgmpOneGroupLeave to the message framework with names, the Igmp category and one
    /// descriptor per field.
    /// </summary>
    internal sealed class IgmpOneGroupLeaveDescriptor : StructureDescriptor<IgmpOneGroupLeave>
    {
        public override string ShortName
        {
            get
            {
                return "IgmpOneGroupLeave";
            }
        }

        public override string LongName
        {
            get
            {
                return "IGMP One Group Leave";
            }
        }

        public override string Description
        {
            get
            {
                return "Single IGMP group info for leave operation";
            }
        }

        public override ICategory Category
        {
            get
            {
                return Categories.Igmp;
            }
        }

        public override ILengthFieldInfo LengthFieldInfo
        {
            get
            {
                // Null means the structure declares no length field; its size depends on the
                // number of queues and is computed by GetByteLength.
                return null;
            }
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The fields are listed in Pack's order: label, flag, count, queues.
            List<IFieldDescriptor> fields = new List<IFieldDescriptor>();
            fields.Add(new McastLabelFieldDescriptor());
            fields.Add(new GenerateLeaveFieldDescriptor());
            fields.Add(new QueuesCountFieldDescriptor());
            fields.Add(new QueuesFieldDescriptor());
            return fields;
        }

        private class McastLabelFieldDescriptor : FieldDescriptor<MulticastGroupLabel>
        {
            public override string ShortName
            {
                get
                {
                    return "McastLabel";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Mcast Label";
                }
            }

            public override string Description
            {
                get
                {
                    return "Mutlicast group label";
                }
            }

            /// <summary>
            /// A null parent throws ArgumentNullException and a parent of another type throws
            /// ArgumentException. Every GetValue and SetValue in this descriptor follows the same
            /// pattern.
            /// </summary>
            public override MulticastGroupLabel GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is IgmpOneGroupLeave)
                {
                    return ((IgmpOneGroupLeave)parent).McastLabel;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// A null label passes the parent checks and is then refused by the McastLabel setter
            /// with ArgumentNullException.
            /// </summary>
            public override void SetValue(object parent, MulticastGroupLabel value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is IgmpOneGroupLeave)
                {
                    ((IgmpOneGroupLeave)parent).McastLabel = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        private class GenerateLeaveFieldDescriptor : FieldDescriptor<bool>
        {
            public override string ShortName
            {
                get
                {
                    return "GenerateLeave";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Generate Leave";
                }
            }

            public override string Description
            {
                get
                {
                    return "Do we want to generate a leave frame?";
                }
            }

            public override bool GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is IgmpOneGroupLeave)
                {
                    return ((IgmpOneGroupLeave)parent).GenerateLeave;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Any bool is accepted and stored in GenerateLeave, which Pack writes as one byte.
            /// </summary>
            public override void SetValue(object parent, bool value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is IgmpOneGroupLeave)
                {
                    ((IgmpOneGroupLeave)parent).GenerateLeave = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        private class QueuesCountFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get
                {
                    return "QueuesCount";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Queues Count";
                }
            }

            public override string Description
            {
                get
                {
                    return "Number of elements in Queues";
                }
            }

            /// <summary>
            /// Returning false, with no SetValue override, means the count cannot be written
            /// through this descriptor; it changes only as the Queues list changes.
            /// </summary>
            public override bool CanSetValue
            {
                get
                {
                    return false;
                }
            }

            /// <summary>
            /// The value comes from QueuesCount, which is computed from the list on every read.
            /// </summary>
            public override byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is IgmpOneGroupLeave)
                {
                    return ((IgmpOneGroupLeave)parent).QueuesCount;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        private class QueuesFieldDescriptor : FieldDescriptor<BoundedList<OltQueueLabel>>
        {
            public override string ShortName
            {
                get
                {
                    return "Queues";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Queues";
                }
            }

            public override string Description
            {
                get
                {
                    return "Path/queues that have been joined";
                }
            }

            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<OltQueueLabel>(null, 2, new QueuesFieldDescriptor());
            }

            /// <summary>
            /// The parent's own BoundedList is returned, so adding or removing entries through it
            /// changes the parent's queues and therefore its QueuesCount.
            /// </summary>
            public override BoundedList<OltQueueLabel> GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is IgmpOneGroupLeave)
                {
                    return ((IgmpOneGroupLeave)parent).Queues;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// After the parent checks, the Queues setter refuses a null list or one whose bounds
            /// differ from the current list's.
            /// </summary>
            public override void SetValue(object parent, BoundedList<OltQueueLabel> value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is IgmpOneGroupLeave)
                {
                    ((IgmpOneGroupLeave)parent).Queues = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
    }
}
