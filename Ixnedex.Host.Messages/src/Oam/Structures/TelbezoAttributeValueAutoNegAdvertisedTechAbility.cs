/*
 * Holds the auto-negotiation advertised technology attribute: a list of 32-bit values that is
 * preceded on the wire by its count. Pack writes the base fields, then the count, then each entry.
 * GetSpecificByteLength mirrors that layout, and UnpackClassifiedFields reads it back in the same
 * order and keeps any bytes that remain as unparsed. Both optional parts depend on one inherited
 * widthCache test, so they are written, counted and read together or not at all. Technologies can
 * be replaced only by a list with the same entry bounds, and CloneSpecific relies on this.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class TelbezoAttributeValueAutoNegAdvertisedTechAbility
        : TelbezoAttributeValueBase, IEquatable<TelbezoAttributeValueAutoNegAdvertisedTechAbility>
    {

        /// <summary>
        /// Backing list for Technologies; it is replaced only through the setter, which keeps its
        /// entry bounds fixed.
        /// </summary>
        private BoundedList<uint> technologies;

        /// <summary>
        /// Class constructor
        /// </summary>
        public TelbezoAttributeValueAutoNegAdvertisedTechAbility()
            : base()
        {
            // Uses the default BoundedList bounds; every later replacement must match them.
            this.technologies = new BoundedList<uint>();
            // Assigns through base.Leaf so the fixed classifier is set without going through this
            // class's guarding override.
            base.Leaf = VarLeafAttribute.AutoNegAdvertisedTechAbility;
        }

        public TelbezoAttributeValueAutoNegAdvertisedTechAbility(IEnumerable<uint> technologies)
            : this()
        {
            // Appends to the empty list created by the chained constructor.
            this.Technologies.AddRange(technologies);
        }

        public TelbezoAttributeValueAutoNegAdvertisedTechAbility(params uint[] technologies)
            : this()
        {
            this.Technologies.AddRange(technologies);
        }


        /// <summary>
        /// Derived from the list length rather than stored, so it always agrees with the entries
        /// that are packed.
        /// </summary>
        public uint TechnologiesCount { get { return (uint)this.Technologies.Count; } }
        public bool HasTechnologiesCount 
        { 
            get 
            {
                // When widthCache is 128 or more, the count is treated as absent and is neither
                // packed nor read.
                if (this.widthCache >= 128) { return false; }
                return true;
            } 
        }

        public BoundedList<uint> Technologies
        {
            get { return this.technologies; }
            set 
            {
                // Assigning the same instance returns early, so no PropertyChanged event is
                // raised.
                if (value == this.Technologies) { return; }

                if (value == null) { throw new ArgumentNullException(); }

                // The bounds must match the current list; a list created with a different minimum
                // or maximum is rejected before any change or event happens.
                if (value.MinimumEntries != this.technologies.MinimumEntries
                    || value.MaximumEntries != this.technologies.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.technologies = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Technologies"));
                
            }
        }
        public bool HasTechnologies 
        {
            get 
            {
                // Uses the same threshold as HasTechnologiesCount, so the list is present exactly
                // when its count is.
                if (this.widthCache >= 128) { return false; }
                return true;
            }
        }
		
		/// <summary>
        /// Classifier value. Must always be AutoNegAdvertisedTechAbility.
        /// </summary>
        public override VarLeafAttribute Leaf 
        { 
            get { return base.Leaf; }
            set 
            {
                // Any other value throws; assigning AutoNegAdvertisedTechAbility again is accepted
                // but stores nothing.
                if (value != VarLeafAttribute.AutoNegAdvertisedTechAbility)
                {
                    throw new MessageFrameworkOperationException(
                            "Classifier value cannot be changed from AutoNegAdvertisedTechAbility"
                        );
                }
            }
        }

        /// <summary>
        /// Determines if specified TelbezoAttributeValueAutoNegAdvertisedTechAbility is equivalent to this one.
        /// </summary>
        /// <param name="other">TelbezoAttributeValueAutoNegAdvertisedTechAbility to compare with this one.</param>
        /// <returns>True if specified object is equal; otherwise, false.</returns>
        public bool Equals(TelbezoAttributeValueAutoNegAdvertisedTechAbility other)
        {
            if (other == null) { return false; }

            // Compares the base fields, both presence flags and the entries in order.
            return (base.Equals(other)
                && (this.HasTechnologiesCount == other.HasTechnologiesCount)
                && this.Technologies.EntriesEqual(other.Technologies)
                && (this.HasTechnologies == other.HasTechnologies)
                );
        }
        

        /// <summary>
        /// Determines if specified TelbezoAttributeValueAutoNegAdvertisedTechAbility is equivalent to this one.
        /// </summary>
        /// <param name="other">TelbezoAttributeValueAutoNegAdvertisedTechAbility to compare with this one.</param>
        /// <returns>True if specified object is equal; otherwise, false.</returns>
        public override bool Equals(TelbezoAttributeValueBase other)
        {
            // Accepts any object whose type is this class or derives from it, then defers to the
            // typed Equals.
            return (other != null
                && typeof(TelbezoAttributeValueAutoNegAdvertisedTechAbility).IsAssignableFrom(other.GetType())
                && Equals((TelbezoAttributeValueAutoNegAdvertisedTechAbility)other)
                );
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
                // The count goes first as a 4-byte uint so that a reader knows how many entries
                // follow.
                if (this.HasTechnologiesCount) { writer.Write(this.TechnologiesCount); }
                if (this.HasTechnologies)
                {
                    for (int i = 0; i < this.Technologies.Count; i++)
                    {
                        writer.Write(this.Technologies[i]);
                    }
                }
        }

        public TelbezoAttributeValueAutoNegAdvertisedTechAbility CloneSpecific()
        {
            TelbezoAttributeValueAutoNegAdvertisedTechAbility answer = new TelbezoAttributeValueAutoNegAdvertisedTechAbility();
            // Goes through the Technologies setter, so the clone must carry the same entry bounds
            // as the new object's default list.
            answer.Technologies = this.Technologies.Clone();
            return answer;
        }
        
        protected override int GetSpecificByteLength()
        {
            int answer = 0;

            // Example: two technologies give 4 bytes for the count plus 2 × 4 for the entries, 12
            // bytes in all; the total is zero when widthCache is 128 or more.
            if (this.HasTechnologiesCount) { answer += 4; }
            if (this.HasTechnologies) { answer += sizeof(UInt32) * this.Technologies.Count; }

            return answer;
        }
        protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
        {
            // Stays zero when the count is absent, so the loop below then reads no entries.
            UInt32 technologiesCount = new UInt32();
            try
            {
                if (this.HasTechnologiesCount)
                {
                    technologiesCount = reader.ReadUInt32();
                }
            }
            catch (Exception)
            {
                // Any read failure, such as a stream too short for four bytes, is reported under
                // the field name.
                throw new MessageUnpackException("TechnologiesCount");
            }
            try
            {
                if (this.HasTechnologies)
                {
                    // Set Technologies to be the same number of cells
                    // as indicated by its count.
                    this.Technologies.Clear();
                    // Reads one uint per counted entry; a count of 3 consumes 12 bytes after the
                    // count.
                    while (this.Technologies.Count < technologiesCount)
                    {
                        UInt32 nextItem = reader.ReadUInt32();
                        this.Technologies.Add(nextItem);
                    }
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Technologies");
            }
            // Whatever the stream still holds after the known fields is kept as unparsed bytes.
            this.unparsedBytes = new ReadOnlyCollection<byte> (reader.ReadBytes(
                    (int)(reader.BaseStream.Length - reader.BaseStream.Position)));

        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }
}
