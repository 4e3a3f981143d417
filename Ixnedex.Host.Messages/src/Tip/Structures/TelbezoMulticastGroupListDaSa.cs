/*
 * Holds a multicast label list whose label type is fixed at IdDaSa, with each entry a
 * TelbezoMulticastDaSa. The constructor writes the classifier straight to the base, and the
 * overridden LblType then refuses any other value. Packing writes the base fields followed by each
 * label. Unpacking reads labels until the stream ends, so this list must occupy the rest of the
 * stream.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class TelbezoMulticastGroupListDaSa : TelbezoMulticastGroupListBase, IEquatable<TelbezoMulticastGroupListDaSa>
    {
        private BoundedList<TelbezoMulticastDaSa> labels;

        public TelbezoMulticastGroupListDaSa()
        {
            labels = new BoundedList<TelbezoMulticastDaSa>();
            // Set through base to skip the override below, whose setter never stores a value.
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

        /// <summary>
        /// Multicast labels
        /// </summary>
        public BoundedList<TelbezoMulticastDaSa> Labels
        {
            get { return labels; }
            set
            {
                if (value == Labels)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                // A replacement list must keep the same entry bounds as the current one, so a
                // caller cannot widen or narrow the allowed count by swapping lists.
                if (value.MinimumEntries != labels.MinimumEntries || value.MaximumEntries != labels.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                labels = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Labels"));
            }
        }

        public override Ixnedex.Host.Messages.Tip.Structures.TelbezoMulticastLabelType LblType
        {
            get
            {
                return base.LblType;
            }
            set
            {
                // Setting IdDaSa is accepted and does nothing, since the value is already fixed;
                // any other value throws MessageFrameworkOperationException.
                if (value != TelbezoMulticastLabelType.IdDaSa)
                    throw new MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from IdDaSa");
            }
        }

        /// <summary>
        /// Compares this object to another
        /// </summary>
        /// <param name="other">A TelbezoMulticastGroupListDaSa object to compare to</param>
        /// <returns>True if all fields are equal.</returns>
        public bool Equals(TelbezoMulticastGroupListDaSa other)
        {
            if (other == null)
                return false;

            return base.Equals(other)
                && Labels.EntriesEqual(other.Labels);
        }



        public override bool Equals(TelbezoMulticastGroupListBase other)
        {
            if (other == null)
                return false;
            // Returns false for a list of any other type, even one with equal base fields, before
            // the typed Equals compares entries.
            return (typeof(TelbezoMulticastGroupListDaSa).IsAssignableFrom(other.GetType()) && Equals((TelbezoMulticastGroupListDaSa)other));
        }

        /// <summary>
        /// Pack this object to a stream.
        /// </summary>
        /// <param name="writer">Written to stream.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            for (int i = 0; i < Labels.Count; ++i)
                Labels[i].Pack(writer);
        }

        
        public TelbezoMulticastGroupListDaSa CloneSpecific()
        {
            TelbezoMulticastGroupListDaSa returnMe = new TelbezoMulticastGroupListDaSa();
            returnMe.Labels = Labels.Clone();
            return returnMe;
        }

        protected override int GetSpecificByteLength()
        {
            int length = 0;
            // Each label counts as 14 bytes, so three labels give 42; base fields are not included
            // here.
            length += 14 * Labels.Count;
            return length;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // Cleared first so unpacking into an existing object replaces its labels rather
                // than appending to them.
                Labels.Clear();
                // With no bytes left in the stream, the list stays empty.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    TelbezoMulticastDaSa label = new TelbezoMulticastDaSa();
                    label.Unpack(reader);
                    Labels.Add(label);
                }
            }
            catch (MessageUnpackException ex)
            {
                // Prefixes the failure path with Labels so the caller sees which field failed.
                throw new MessageUnpackException("Labels", ex.FailurePath);
            }
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
