/*
 * A multicast group list whose label type is fixed at IdDaSa and whose body is a list of
 * TelbezoMulticastDaSa labels. Pack writes the base part first and then each label.
 * UnpackClassifiedFields reads labels until the stream ends, and GetSpecificByteLength counts 14
 * bytes per label. Equality compares the base part and then the labels entry by entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.IO;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    public class TelbezoMulticastGroupListDaSa : TelbezoMulticastGroupListBase, IEquatable<TelbezoMulticastGroupListDaSa>
    {
        BoundedList<TelbezoMulticastDaSa> labels;

        public TelbezoMulticastGroupListDaSa()
        {
            labels = new BoundedList<TelbezoMulticastDaSa>();
            // Sets the type through base.LblType, which bypasses this class's overriding setter.
            base.LblType = TelbezoMulticastLabelType.IdDaSa;
        }

        public TelbezoMulticastGroupListDaSa(IEnumerable<TelbezoMulticastDaSa> labels)
            : this()
        {
            Labels.AddRange(labels);
        }

        public TelbezoMulticastGroupListDaSa(params TelbezoMulticastDaSa[] labels)
            : this()
        {
            Labels.AddRange(labels);
        }

        public BoundedList<TelbezoMulticastDaSa> Labels
        {
            get { return labels; }
            set
            {
                if (value == Labels) return;
                if (value == null) throw new System.ArgumentNullException();
                // A replacement list must have the same entry bounds as the current one, so
                // swapping the list cannot change the allowed entry count.
                if (value.MinimumEntries != labels.MinimumEntries || value.MaximumEntries != labels.MaximumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
                labels = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Labels"));
            }
        }

        public override TelbezoMulticastLabelType LblType
        {
            get
            {
                return base.LblType;
            }
            set
            {
                // The setter only validates: assigning IdDaSa does nothing and any other type
                // throws.
                if (value != TelbezoMulticastLabelType.IdDaSa) { throw new MessageFrameworkOperationException("Classifier value cannot be changed from IdDaSa"); }
            }
        }


        public bool Equals(TelbezoMulticastGroupListDaSa other)
        {
            if ((object)other == null) return false;
            return base.Equals(other) && Labels.EntriesEqual(other.Labels);
        }

        public override bool Equals(TelbezoMulticastGroupListBase other)
        {
            // Base-typed comparison, true only for a non-null instance of this class or a subclass
            // whose base part and labels match.
            return (object)other != null && (typeof(TelbezoMulticastGroupListDaSa)).IsAssignableFrom(other.GetType()) && Equals(other as TelbezoMulticastGroupListDaSa);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            for (int i = 0; i < Labels.Count; i++) Labels[i].Pack(writer);
        }

        public TelbezoMulticastGroupListDaSa CloneSpecific()
        {
            // The new instance's label type comes from its constructor, and the labels are cloned
            // rather than shared.
            TelbezoMulticastGroupListDaSa val = new TelbezoMulticastGroupListDaSa();
            val.Labels = Labels.Clone();
            return val;
        }

        protected override int GetSpecificByteLength()
        {
            int result = 0;
            // For example, three labels give 3 × 14 = 42 bytes.
            result += 14 * Labels.Count;
            return result;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // Clearing first drops labels from an earlier unpack. The loop then reads every
                // remaining byte of the stream as labels, so labels must be the last thing in the
                // data. Only MessageUnpackException is wrapped.
                Labels.Clear();
                while (reader.BaseStream.Position < reader.BaseStream.Length) { TelbezoMulticastDaSa tmpVal = new TelbezoMulticastDaSa(); tmpVal.Unpack(reader); Labels.Add(tmpVal); }
            }
            catch (MessageUnpackException e) { throw new MessageUnpackException("Labels", e.FailurePath); }
        }


        /// <summary>
        /// Returns the typed copy from CloneSpecific.
        /// </summary>
        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
