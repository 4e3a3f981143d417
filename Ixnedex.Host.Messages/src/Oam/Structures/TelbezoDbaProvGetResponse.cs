/*
 * Represents the GetResponse variant of a classified base type: it holds a list of
 * ConditionalQueueSet entries and serializes them after whatever the base writes. The constructors
 * fix the base classifier to GetResponse, and the DbaCode override refuses any other value. On the
 * wire the body is a one-byte entry count followed by each queue set packed in order.
 * UnpackClassifiedFields reads the same layout back, and GetSpecificByteLength sizes it. Equality
 * and cloning compare or copy the queue set list entry by entry.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Utilities.Fields;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class TelbezoDbaProvGetResponse : TelbezoDbaProvBase, IEquatable<TelbezoDbaProvGetResponse>
    {
        /// <summary>
        /// The list is created before anything else, so the other constructors, which chain here,
        /// have a list for their AddRange calls to fill.
        /// </summary>
        public TelbezoDbaProvGetResponse() {
			this.queueSets = new BoundedList<ConditionalQueueSet>();
            // Assigning through base bypasses the override below, whose setter stores nothing, so
            // within this class this is the one place the code is recorded.
            base.DbaCode = TelbezoDbaOpCode.GetResponse;
        }

        public TelbezoDbaProvGetResponse(System.Collections.Generic.IEnumerable<ConditionalQueueSet> queueSets)
            : this() {
            
            this.QueueSets.AddRange(queueSets);
        }

        public TelbezoDbaProvGetResponse(params ConditionalQueueSet[] queueSets)
            : this() {
            
            this.QueueSets.AddRange(queueSets);
        }

        /// <summary>
        /// Cast to byte to match the one-byte count on the wire; if the list ever held more than
        /// 255 entries the cast would keep only the low byte, so 256 entries would be written as 0.
        /// </summary>
        public byte QueueSetsCount {
            get { return (byte)this.QueueSets.Count; }
        }

        private BoundedList<ConditionalQueueSet> queueSets;
        public BoundedList<ConditionalQueueSet> QueueSets {
            get {
                return this.queueSets; }
            // The list can only be replaced by one with the same MinimumEntries and
            // MaximumEntries, so the bounds set at construction stay in force; assigning the same
            // instance returns early without a change notification.
            set {
                if (value == this.QueueSets)
                    return;
                else if (value == null)
                    throw new ArgumentNullException();
                else if (value.MinimumEntries != this.queueSets.MinimumEntries || value.MaximumEntries != this.queueSets.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                else {
                    this.queueSets = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("QueueSets"));
                }
            }
        }

        public override TelbezoDbaOpCode DbaCode {
            get {
                return base.DbaCode;
            }
            // The setter never stores a value: assigning GetResponse is silently accepted and
            // anything else throws.
            set {
                if (value != TelbezoDbaOpCode.GetResponse)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from GetResponse");
            }
        }

        /// <summary>
        /// Base equality runs first, then the queue sets are compared entry by entry rather than by
        /// list reference.
        /// </summary>
        public bool Equals(TelbezoDbaProvGetResponse other) {
            if (other == null)
                return false;

            return base.Equals(other)
                && this.QueueSets.EntriesEqual(other.QueueSets);
        }

        public override bool Equals(TelbezoDbaProvBase other) {
            // IsAssignableFrom accepts this type or a subclass, so a null or a different variant
            // returns false instead of failing the cast.
            if (other == null || !typeof(TelbezoDbaProvGetResponse).IsAssignableFrom(other.GetType()))
                return false;

            return this.Equals((TelbezoDbaProvGetResponse)other);
        }


        public override void Pack(BinaryWriter writer) {
            // The base part is written before the count and the entries.
            base.Pack(writer);
            writer.Write(this.QueueSetsCount);
            for (int i = 0; i < this.QueueSets.Count; ++i) {
                this.QueueSets[i].Pack(writer);
            }
        }

        public TelbezoDbaProvGetResponse CloneSpecific() {
            var toReturn = new TelbezoDbaProvGetResponse();
            // The new instance already carries GetResponse from its constructor, so only the list
            // needs copying.
            toReturn.QueueSets = this.QueueSets.Clone();

            return toReturn;
        }

        protected override int GetSpecificByteLength() {
            int toReturn = 0;
            // One byte for the entry count; each queue set then adds its own length, so an empty
            // list gives 1.
            ++toReturn;
            for (int i = 0; i < this.QueueSets.Count; ++i) {
                toReturn += ((IHasByteLength)this.QueueSets[i]).GetByteLength();
            }

            return toReturn;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader) {
            byte tempQueueSetsCount = 0;
            try {
                tempQueueSetsCount = reader.ReadByte();
            }
            catch (Exception) {
                // A failed read is rethrown as MessageUnpackException naming QueueSetsCount,
                // replacing the original exception.
                throw new MessageUnpackException("QueueSetsCount");
            }

            try {
                // Clearing first makes unpacking replace the list rather than append to it; the
                // loop then reads entries until Count equals the count just read, so a count of 3
                // reads three queue sets.
                this.QueueSets.Clear();
                while (this.QueueSets.Count < tempQueueSetsCount) {
                    ConditionalQueueSet newQueueSets = new ConditionalQueueSet();
                    newQueueSets.Unpack(reader);
                    this.QueueSets.Add( newQueueSets );
                }
            }
            catch (Exception) {
                // Any failure while reading or adding an entry, such as a stream that ends early,
                // surfaces as an unpack error named QueueSets, and entries already added stay in
                // the list.
                throw new MessageUnpackException("QueueSets");
            }
        }

        public override object Clone() {
            return this.CloneSpecific();
        }

    }
}
