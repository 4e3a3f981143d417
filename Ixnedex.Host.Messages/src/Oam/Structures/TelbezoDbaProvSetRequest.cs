using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Utilities.Fields;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Represent a TELBEZO DBA Prov Set Request
    /// </summary>
    public class TelbezoDbaProvSetRequest : TelbezoDbaProvBase, IEquatable<TelbezoDbaProvSetRequest>
    {
        /// <summary>
        /// The bounds of this list are fixed at construction; the QueueSets setter only accepts
        /// lists with the same bounds.
        /// </summary>
        private BoundedList<ConditionalQueueSet> queueSets;

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoDbaProvSetRequest" /> class.
        /// </summary>
        public TelbezoDbaProvSetRequest()
            : base()
        {
            // Assigned through base because this class's DbaCode setter only validates and never
            // stores.
            queueSets = new BoundedList<ConditionalQueueSet>();
            base.DbaCode = TelbezoDbaOpCode.SetRequest;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoDbaProvSetRequest"/> class.
        /// </summary>
        /// <param name="queueSets">The QueueSets field value.</param>
        public TelbezoDbaProvSetRequest(IEnumerable<ConditionalQueueSet> queueSets)
            : this()
        {
            // Appended through the property, so the list's own entry limits apply to each added
            // item.
            QueueSets.AddRange(queueSets);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoDbaProvSetRequest"/> class.
        /// </summary>
        /// <param name="queueSets">The QueueSets field value.</param>
        public TelbezoDbaProvSetRequest(params ConditionalQueueSet[] queueSets)
            : this()
        {
            QueueSets.AddRange(queueSets);
        }

        /// <summary>
        /// Get the number of QueueSets.
        /// </summary>
        public byte QueueSetsCount
        {
            // Truncated to one byte: with 256 entries this reads 0, so the count written to the
            // wire no longer matches the entries that follow.
            get { return (byte)QueueSets.Count; }
        }

        /// <summary>
        /// Get or set the QueueSets field.
        /// </summary>
        public BoundedList<ConditionalQueueSet> QueueSets
        {
            get { return queueSets; }
            set 
            {
                if (value == QueueSets)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // A list with different bounds would change what counts are legal, so it is
                // rejected rather than swapped in.
                if (value.MinimumEntries != queueSets.MinimumEntries || value.MaximumEntries != queueSets.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                queueSets = value;
                OnPropertyChanged(new PropertyChangedEventArgs("QueueSets"));
            }
        }

        /// <summary>
        /// Gets or sets the DbaCode field.
        /// </summary>
        public override TelbezoDbaOpCode DbaCode
        {
            // The setter below only validates, so the opcode stays SetRequest; any other value
            // throws.
            get { return base.DbaCode; }
            set
            {
                if (value != TelbezoDbaOpCode.SetRequest)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from SetRequest");
                }
            }
        }


        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <returns>
        /// true if the current object is equal to the other parameter; otherwise, false.
        /// </returns>
        /// <param name="other">An object to compare with this object.
        /// </param>
        public bool Equals(TelbezoDbaProvSetRequest other)
        {
            if (other == null)
            {
                return false;
            }
            // Compares entries, not list instances, so two requests with equal queue sets are
            // equal.
            return (base.Equals(other) && QueueSets.EntriesEqual(other.QueueSets));
        }

        /// <summary>
        /// Indicates whether the current object is equal to another same type object.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>
        /// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
        /// </returns>
        public override bool Equals(TelbezoDbaProvBase other)
        {
            //Check for null and compare run-time types.
            return ((other != null) &&
                (typeof(TelbezoDbaProvSetRequest).IsAssignableFrom(other.GetType())) &&
                Equals((TelbezoDbaProvSetRequest)other));
        }

        /// <summary>
        /// Writes the structure to a binary stream.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);

            // One-byte count prefix, then each queue set packed in order; GetSpecificByteLength
            // counts the same bytes.
            writer.Write(QueueSetsCount);
            for (int i = 0; i < QueueSets.Count; ++i)
            {
                QueueSets[i].Pack(writer);
            }
            
        }

        /// <summary>
        /// Typed version of clone.
        /// </summary>
        /// <returns>A deep copy of the object on which this method is called.</returns>
        public new TelbezoDbaProvSetRequest CloneSpecific()
        {
            var copy = new TelbezoDbaProvSetRequest();

            copy.QueueSets = QueueSets.Clone();
            

            return copy;
        }

        /// <summary>
        /// Returns the length of the given classifier specific fields.
        /// </summary>
        /// <returns>The number of bytes required to pack the classifier specific fields.</returns>
        protected override int GetSpecificByteLength()
        {
            int length = 0;

            // One byte for the count prefix. Example: two queue sets of 5 bytes each give 1 + 10 =
            // 11.
            length += 1;
            for (int i = 0; i < QueueSets.Count; ++i)
            {
                length += ((IHasByteLength)QueueSets[i]).GetByteLength();
            }
            
            return length;
        }

        /// <summary>
        /// Unpacks the classifier specific portion of the structure from binary data read by the given reader.
        /// </summary>
        /// <param name="reader">The reader.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            byte queueSetsCount = 0;

            try
            {
                // Any read failure, including end of stream, is reported as a failure in
                // QueueSetsCount.
                queueSetsCount = reader.ReadByte();
                
            }
            catch (Exception)
            {
                throw new MessageUnpackException("QueueSetsCount");
            }

            try
            {
                // Cleared first so entries from an earlier unpack are not kept; a count of zero
                // leaves the list empty.
                QueueSets.Clear();
                // Reads exactly the count taken from the wire; each entry reads its own bytes in
                // turn.
                while (QueueSets.Count < queueSetsCount)
                {
                    var __typeUnpacked = new ConditionalQueueSet();
                    __typeUnpacked.Unpack(reader);
                    QueueSets.Add(__typeUnpacked);
                }
                
            }
            catch (Exception)
            {
                // Any failure inside the loop is reported as "QueueSets"; the inner cause and its
                // path are dropped, and the list may stay partly filled.
                throw new MessageUnpackException("QueueSets");
            }

        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }

    internal class TelbezoDbaProvSetRequestDescriptor : StructureDescriptor<TelbezoDbaProvSetRequest>
    {
        public TelbezoDbaProvSetRequestDescriptor()
            :
                base("TelbezoDbaProvSetRequest", "TELBEZO DBA Prov Set Request", "", Categories.Misc, null)
        {
        }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new TelbezoDbaProvSetRequest_QueueSetsCountFieldDescriptor(),
                new TelbezoDbaProvSetRequest_QueueSetsFieldDescriptor(),
            };
        }
    }

    /// <summary>
    /// Read-only in tooling: the count is derived from the list and cannot be set on its own.
    /// </summary>
    internal class TelbezoDbaProvSetRequest_QueueSetsCountFieldDescriptor : FieldDescriptor<byte, TelbezoDbaProvSetRequest>
    {
        public TelbezoDbaProvSetRequest_QueueSetsCountFieldDescriptor()
            :
                base("QueueSetsCount", "Queue Sets Count", "")
        {
        }

        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }

        public override byte GetValue(TelbezoDbaProvSetRequest parent)
        {
            return parent.QueueSetsCount;
        }
    }

    internal class TelbezoDbaProvSetRequest_QueueSetsFieldDescriptor : FieldDescriptor<BoundedList<ConditionalQueueSet>, TelbezoDbaProvSetRequest>
    {
        public TelbezoDbaProvSetRequest_QueueSetsFieldDescriptor()
            :
                base("QueueSets", "Queue Sets", "")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // Links the list to its count field so tooling knows which field holds the number of
            // entries.
            return new ListFieldInfo<ConditionalQueueSet>(null, null, new TelbezoDbaProvSetRequest_QueueSetsCountFieldDescriptor(), null);
        }

        public override BoundedList<ConditionalQueueSet> GetValue(TelbezoDbaProvSetRequest parent)
        {
            return parent.QueueSets;
        }

        public override void SetValue(TelbezoDbaProvSetRequest parent, BoundedList<ConditionalQueueSet> value)
        {
            parent.QueueSets = value;
        }
    }
}
