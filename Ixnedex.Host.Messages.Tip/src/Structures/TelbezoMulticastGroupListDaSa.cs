using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Holds a list of TELBEZO multicast labels that are user ID, MAC DA and MAC SA.
    /// </summary>
    /// <remarks>
    /// Code Signature: 0944ca7af60d3b076146b9bea3d95e9f
    /// </remarks>
    public sealed class TelbezoMulticastGroupListDaSa : TelbezoMulticastGroupListBase, IEquatable<TelbezoMulticastGroupListDaSa>
    {
        /// <summary>
        /// Never null; the setter keeps the bounds unchanged.
        /// </summary>
        private BoundedList<TelbezoMulticastDaSa> labels;

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoMulticastGroupListDaSa"/> class.
        /// </summary>
        public TelbezoMulticastGroupListDaSa()
        {
            this.labels = new BoundedList<TelbezoMulticastDaSa>();
            this.LblType = TelbezoMulticastLabelType.IdDaSa;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoMulticastGroupListDaSa"/> class.
        /// </summary>
        /// <param name="labels">TELBEZO multicast labels.</param>
        public TelbezoMulticastGroupListDaSa(IEnumerable<TelbezoMulticastDaSa> labels) : this()
        {
            // Adds to the empty list the constructor creates.
            this.Labels.AddRange(labels);
        }

        /// <summary>
        /// Gets or sets Labels.
        /// TELBEZO multicast labels
        /// </summary>
        public BoundedList<TelbezoMulticastDaSa> Labels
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
                // A list with other entry limits is rejected.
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
                // The classifier is fixed as IdDaSa.
                if (value != TelbezoMulticastLabelType.IdDaSa)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from IdDaSa");
                }
                base.LblType = value;
            }
        }

        /// <summary>
        /// Returns if the passed in object is equal to this object.
        /// If other is not null and has matching values for all fields
        /// then this method returns true.
        /// </summary>
        /// <param name="other">Another object to compare to.</param>
        /// <returns>True if objects match, otherwise false.</returns>
        public bool Equals(TelbezoMulticastGroupListDaSa other)
        {
            if (other == null)
            {
                return false;
            }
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
            return other != null && typeof(TelbezoMulticastGroupListDaSa).IsAssignableFrom(other.GetType()) && this.Equals((TelbezoMulticastGroupListDaSa)other);
        }

        /// <summary>
        /// Packs this object into the buffer using the provided BinaryWriter.
        /// Assumes that the BinaryWriter's IsBigEndian field is set correctly.
        /// </summary>
        /// <param name="writer">The BinaryWriter to use during packing.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // No count is written, so unpacking reads until the end of the stream.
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
        public TelbezoMulticastGroupListDaSa CloneSpecific()
        {
            TelbezoMulticastGroupListDaSa retVal = new TelbezoMulticastGroupListDaSa();
            // A deep copy of the entries with the same bounds.
            retVal.Labels = this.Labels.Clone();
            return retVal;
        }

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
        /// Consumes the rest of the stream, so this list must come last in its buffer.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Clears old entries before reading new ones.
            this.Labels.Clear();
            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                TelbezoMulticastDaSa newItem = new TelbezoMulticastDaSa();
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
