/*
 * Models a DBA provisioning set-response body as a list of conditional queue sets, and gives the
 * message framework what it needs to serialize, measure, compare, clone and describe it. Pack
 * writes the base fields, then a one-byte set count, then each set in list order.
 * UnpackClassifiedFields reads the count and the sets back in that same order, and
 * GetSpecificByteLength must agree with both. The opcode is set to SetResponse at construction and
 * cannot be changed afterwards. The descriptor classes expose the count as a read-only field and
 * the list as an editable one, linked through the list info.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Utilities.Fields;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class TelbezoDbaProvSetResponse : TelbezoDbaProvBase, IEquatable<TelbezoDbaProvSetResponse>
    {
        public TelbezoDbaProvSetResponse()
            : base()
        {
            // The list is created with BoundedList's default bounds. Every later replacement
            // through the QueueSets setter must match those bounds.
            this.queueSets = new BoundedList<Utilities.Fields.ConditionalQueueSet>();
            // Writing the base property directly skips this class's DbaCode override, whose setter
            // only validates and never stores.
            base.DbaCode = TelbezoDbaOpCode.SetResponse;
        }

        public TelbezoDbaProvSetResponse(
            IEnumerable <Utilities.Fields.ConditionalQueueSet> queueSets)
            : this()
        {
            // Entries are appended to the empty list made by the parameterless constructor rather
            // than replacing it, so the list keeps its default bounds.
            this.QueueSets.AddRange(queueSets);
        }

        public TelbezoDbaProvSetResponse(
            params Utilities.Fields.ConditionalQueueSet[] queueSets)
            : this()
        {
            // Same as the enumerable overload; calling it with no arguments leaves the list empty.
            this.QueueSets.AddRange(queueSets);
        }
        public byte QueueSetsCount
        {
            get
            {
                // Narrowed to a byte because Pack writes it as the single count byte in front of
                // the sets; three sets give 3.
                return (byte)QueueSets.Count;
            }
        }

        public BoundedList<Utilities.Fields.ConditionalQueueSet> QueueSets
        {
            get
            {
                return queueSets;
            }
            set
            {
                // Assigning the list already held does nothing and raises no change event.
                if (value == QueueSets)
                    return;

                if (value == null)
                    throw new ArgumentNullException();
                // A replacement must have the same MinimumEntries and MaximumEntries as the
                // current list. This keeps the construction-time limits across every swap,
                // including those made by CloneSpecific and the field descriptor.
                if (value.MinimumEntries != queueSets.MinimumEntries ||
                    value.MaximumEntries != queueSets.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                queueSets = value;
                OnPropertyChanged(new PropertyChangedEventArgs("QueueSets"));
            }
        }
        private BoundedList<Utilities.Fields.ConditionalQueueSet> queueSets;

        public override TelbezoDbaOpCode DbaCode
        {
            get
            {
                return base.DbaCode;
            }
            // Setting SetResponse does nothing and any other value throws, so the opcode stays
            // fixed.
            set
            {
                if (value != TelbezoDbaOpCode.SetResponse)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from SetResponse");
            }
        }

        public bool Equals(TelbezoDbaProvSetResponse other)
        {
            if ((object)other == null)
                return false;

            // The non-short-circuit & runs both comparisons; the queue sets are compared entry by
            // entry through EntriesEqual.
            return base.Equals(other) & QueueSets.EntriesEqual(other.QueueSets);
        }

        public override bool Equals(TelbezoDbaProvBase other)
        {
            // True only when other is this type or a subclass and the typed overload agrees; null
            // gives false.
            return other != null && typeof(TelbezoDbaProvSetResponse).IsAssignableFrom(other.GetType()) && Equals((TelbezoDbaProvSetResponse)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // The count goes out before the sets because the reader uses it to know how many sets
            // to read.
            writer.Write(QueueSetsCount);
            for (int i = 0; i < QueueSets.Count; i++)
            {
                QueueSets[i].Pack(writer);
            }
        }

        public TelbezoDbaProvSetResponse CloneSpecific()
        {
            TelbezoDbaProvSetResponse newObject = new TelbezoDbaProvSetResponse();
            // The copy goes through the QueueSets setter, so it must have the same bounds as the
            // new object's default list or the setter throws.
            newObject.QueueSets = QueueSets.Clone();
            return newObject;
        }

        protected override int GetSpecificByteLength()
        {
            int length = 0;
            // One byte for the count. For example, two sets of 5 and 7 bytes give 1 + 5 + 7 = 13.
            ++length;
            for (int i = 0; i < QueueSets.Count; i++)
            {
                length += ((IHasByteLength)QueueSets[i]).GetByteLength();
            }
            return length;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            byte queueSetsCount = 0;
            try
            {
                queueSetsCount = reader.ReadByte();
            }
            catch (Exception)
            {
                // Any failure reading the count byte, such as an exhausted stream, is reported as
                // an unpack error naming this field.
                throw new MessageUnpackException("QueueSetsCount");
            }
            try
            {
                // Clearing first means unpacking into a used object replaces its sets instead of
                // appending to them. A count of 0 leaves the list empty.
                QueueSets.Clear();
                while (QueueSets.Count < queueSetsCount)
                {
                    Utilities.Fields.ConditionalQueueSet temp = new Utilities.Fields.ConditionalQueueSet();
                    temp.Unpack(reader);
                    QueueSets.Add(temp);
                }
            }
            catch (Exception)
            {
                // Any failure while reading or adding a set is reported under QueueSets. Sets read
                // before the failure remain in the list.
                throw new MessageUnpackException("QueueSets");
            }
        }
        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    internal class TelbezoDbaProvSetResponseDescriptor : StructureDescriptor<TelbezoDbaProvSetResponse>
    {
        /// <summary>
        /// Registered with no length-field info, because this body has no width byte.
        /// </summary>
        public TelbezoDbaProvSetResponseDescriptor() : base("TelbezoDbaProvSetResponse", "TELBEZO Dba Prov Set Response", @"", Categories.Misc, null) { }
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Fields are listed in wire order: the count, then the sets.
            return new IFieldDescriptor[]{
            new TelbezoDbaProvSetResponse_QueueSetsCountFieldDescriptor(),
            new TelbezoDbaProvSetResponse_QueueSetsFieldDescriptor()
            };
        }
    }

    internal class TelbezoDbaProvSetResponse_QueueSetsCountFieldDescriptor : FieldDescriptor<byte, TelbezoDbaProvSetResponse>
    {
        public TelbezoDbaProvSetResponse_QueueSetsCountFieldDescriptor()
            : base("QueueSetsCount", "Queue Sets Count", "")
        { }

        public override bool CanSetValue
        {
            get
            {
                // The count is derived from the list, so it can only be read.
                return false;
            }
        }

        public override byte GetValue(TelbezoDbaProvSetResponse parent)
        {
            return parent.QueueSetsCount;
        }
    }

    internal class TelbezoDbaProvSetResponse_QueueSetsFieldDescriptor : FieldDescriptor<BoundedList<Utilities.Fields.ConditionalQueueSet>, TelbezoDbaProvSetResponse>
    {
        public TelbezoDbaProvSetResponse_QueueSetsFieldDescriptor()
            : base("QueueSets", "Queue Sets", "")
        { }

        public override IListFieldInfo GetListInfo()
        {
            // Names the count descriptor as the list's count field, linking the byte written by
            // Pack to the list it counts.
            return new ListFieldInfo<Utilities.Fields.ConditionalQueueSet>(null, null, new TelbezoDbaProvSetResponse_QueueSetsCountFieldDescriptor(), null);
        }

        public override BoundedList<Utilities.Fields.ConditionalQueueSet> GetValue(TelbezoDbaProvSetResponse parent)
        {
            return parent.QueueSets;
        }

        public override void SetValue(TelbezoDbaProvSetResponse parent, BoundedList<Utilities.Fields.ConditionalQueueSet> value)
        {
            // Goes through the property setter, so the null and bound-mismatch checks apply.
            parent.QueueSets = value;
        }
    }

}
