using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Holds a list of TELBEZO multicast labels that are user ID and MAC DA.
    /// </summary>
    /// <remarks>
    /// Code Signature: f28d8bc003d9a203cbc56c2204a63d1f
    /// </remarks>
    public sealed class TelbezoMulticastGroupListDa : TelbezoMulticastGroupListBase, IEquatable<TelbezoMulticastGroupListDa>
    {
        /// <summary>
        /// Never null; the Labels setter only accepts a list with the same bounds as this one.
        /// </summary>
        private BoundedList<TelbezoMulticastDa> labels;

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoMulticastGroupListDa"/> class.
        /// </summary>
        public TelbezoMulticastGroupListDa()
        {
            this.labels = new BoundedList<TelbezoMulticastDa>();
            this.LblType = TelbezoMulticastLabelType.IdDa;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoMulticastGroupListDa"/> class.
        /// </summary>
        /// <param name="labels">TELBEZO multicast labels.</param>
        public TelbezoMulticastGroupListDa(IEnumerable<TelbezoMulticastDa> labels) : this()
        {
            // Adds to the empty list the constructor creates; any bounds are enforced by
            // BoundedList.
            this.Labels.AddRange(labels);
        }

        /// <summary>
        /// Gets or sets Labels.
        /// TELBEZO multicast labels
        /// </summary>
        public BoundedList<TelbezoMulticastDa> Labels
        {
            get
            {
                return this.labels;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // Replacing the list must keep the entry limits, so a list with other bounds is
                // rejected.
                if (value.MinimumEntries != this.labels.MinimumEntries || value.MaximumEntries != this.labels.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.labels = value;
            }
        }

        /// <summary>
        /// Gets or sets LblType.
        /// The type of this multicast labels
        /// </summary>
        public override TelbezoMulticastLabelType LblType
        {
            get
            {
                return base.LblType;
            }
            set
            {
                // The classifier is fixed as IdDa.
                if (value != TelbezoMulticastLabelType.IdDa)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from IdDa");
                }
            }
        }

        /// <summary>
        /// Returns if the passed in object is equal to this object.
        /// If other is not null and has matching values for all fields
        /// then this method returns true.
        /// </summary>
        /// <param name="other">Another object to compare to.</param>
        /// <returns>True if objects match, otherwise false.</returns>
        public bool Equals(TelbezoMulticastGroupListDa other)
        {
            if (other == null)
            {
                return false;
            }
            // Compares the entries of both lists, not the list objects.
            return base.Equals(other) && this.Labels.EntriesEqual(other.Labels);
        }

        /// <summary>
        /// Returns if the passed in object is equal to this object.
        /// If other is not null, has the same type as this and has
        /// matching values for all fields then this method
        /// returns true.
        /// </summary>
        /// <param name="other">Another object to compare to.</param>
        /// <returns>True if objects match and are the same type, otherwise false.</returns>
        public override bool Equals(TelbezoMulticastGroupListBase other)
        {
            return other != null && typeof(TelbezoMulticastGroupListDa).IsAssignableFrom(other.GetType()) && this.Equals((TelbezoMulticastGroupListDa)other);
        }

        /// <summary>
        /// Packs this object into the buffer using the provided BinaryWriter.
        /// Assumes that the BinaryWriter's IsBigEndian field is set correctly.
        /// </summary>
        /// <param name="writer">The BinaryWriter to use during packing.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // No count is written, so the reader relies on the end of the stream to find the last
            // label.
            for (int j = 0; j < this.Labels.Count; j++)
            {
                this.Labels[j].Pack(writer);
            }
        }

        /// <summary>
        /// Return a copy of this object as the specific type.
        /// IMPORTANT: This method should not be used if the type of the object is
        /// not known at compile time, use <see cref="PackablePackable.Clone"/>.
        /// </summary>
        /// <returns>A copy of this object.</returns>
        public TelbezoMulticastGroupListDa CloneSpecific()
        {
            TelbezoMulticastGroupListDa retVal = new TelbezoMulticastGroupListDa();
            // The entries are cloned with the list; the bounds match, so the Labels setter accepts
            // it.
            retVal.Labels = this.Labels.Clone();
            return retVal;
        }

        /// <summary>
        /// The sum of each label's length; zero for an empty list.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int byteCount = 0;
            for (int i = 0; i < this.Labels.Count; i++)
            {
                byteCount = byteCount + this.Labels[i].GetByteLength();
            }
            return byteCount;
        }

        /// <summary>
        /// Reads labels until the end of the stream, so the stream must hold only this list. A
        /// partial trailing label will fail inside Unpack.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Clearing first stops earlier entries from being mixed with the ones read from the
            // stream.
            this.Labels.Clear();
            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                TelbezoMulticastDa newItem = new TelbezoMulticastDa();
                newItem.Unpack(reader);
                this.Labels.Add(newItem);
            }
        }

        /// <summary>
        /// Return a copy of this object as the base type.
        /// IMPORTANT: This method should not be used if the type of the object is
        /// not known at compile time, use CloneSpecific.
        /// </summary>
        /// <returns>A copy of this object.</returns>
        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }
}
