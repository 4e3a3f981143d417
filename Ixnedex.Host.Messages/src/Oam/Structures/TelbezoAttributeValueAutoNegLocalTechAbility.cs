using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Represent a TELBEZO Attribute Value Auto Neg Local Tech Ability
    /// </summary>
    public class TelbezoAttributeValueAutoNegLocalTechAbility : TelbezoAttributeValueBase, IEquatable<TelbezoAttributeValueAutoNegLocalTechAbility>
    {
        /// <summary>
        /// The bounds of this list are fixed at construction; the Technologies setter only accepts
        /// lists with the same bounds.
        /// </summary>
        private BoundedList<uint> technologies;

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoAttributeValueAutoNegLocalTechAbility" /> class.
        /// </summary>
        public TelbezoAttributeValueAutoNegLocalTechAbility()
            : base()
        {
            technologies = new BoundedList<uint>();
            // Assigned through base because this class's Leaf setter only validates and never
            // stores.
            base.Leaf = VarLeafAttribute.AutoNegLocalTechAbility;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoAttributeValueAutoNegLocalTechAbility"/> class.
        /// </summary>
        /// <param name="technologies">The Technologies field value.</param>
        public TelbezoAttributeValueAutoNegLocalTechAbility(IEnumerable<uint> technologies)
            : this()
        {
            Technologies.AddRange(technologies);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoAttributeValueAutoNegLocalTechAbility"/> class.
        /// </summary>
        /// <param name="technologies">The Technologies field value.</param>
        public TelbezoAttributeValueAutoNegLocalTechAbility(params uint[] technologies)
            : this()
        {
            Technologies.AddRange(technologies);
        }

        /// <summary>
        /// Get the number of Technologies.
        /// </summary>
        public uint TechnologiesCount
        {
            // Cast to uint and written as four bytes, unlike the one-byte count in other
            // structures.
            get { return (uint)Technologies.Count; }
        }

        /// <summary>
        /// Get whether TechnologiesCount is present in the structure or whether it should be present in the structure.
        /// </summary>
        public bool HasTechnologiesCount
        {
            get 
            {
                {
                    // When the cached width is 128 or more, neither the count nor the entries are
                    // written, read or counted in the length.
                    if (widthCache >= 128)
                    {
                        return false;
                    }
                    return true;
                }
            }
        }

        /// <summary>
        /// Get or set the Technologies field.
        /// </summary>
        public BoundedList<uint> Technologies
        {
            get { return technologies; }
            set 
            {
                if (value == Technologies)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                if (value.MinimumEntries != technologies.MinimumEntries || value.MaximumEntries != technologies.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                technologies = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Technologies"));
            }
        }

        /// <summary>
        /// Get whether Technologies is present in the structure or whether it should be present in the structure.
        /// </summary>
        public bool HasTechnologies
        {
            get 
            {
                {
                    // Same width test as HasTechnologiesCount, so the count and the entries are
                    // always both present or both absent.
                    if (widthCache >= 128)
                    {
                        return false;
                    }
                    return true;
                }
            }
        }

        /// <summary>
        /// Gets or sets the Leaf field.
        /// </summary>
        public override VarLeafAttribute Leaf
        {
            // The setter below only validates, so the leaf stays AutoNegLocalTechAbility; any
            // other value throws.
            get { return base.Leaf; }
            set
            {
                if (value != VarLeafAttribute.AutoNegLocalTechAbility)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from AutoNegLocalTechAbility");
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
        public bool Equals(TelbezoAttributeValueAutoNegLocalTechAbility other)
        {
            if (other == null)
            {
                return false;
            }
            // Presence flags take part in equality, so equal entries under different widths still
            // compare unequal.
            return (base.Equals(other) && HasTechnologiesCount == other.HasTechnologiesCount && Technologies.EntriesEqual(other.Technologies) && HasTechnologies == other.HasTechnologies);
        }

        /// <summary>
        /// Indicates whether the current object is equal to another same type object.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>
        /// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
        /// </returns>
        public override bool Equals(TelbezoAttributeValueBase other)
        {
            //Check for null and compare run-time types.
            return ((other != null) &&
                (typeof(TelbezoAttributeValueAutoNegLocalTechAbility).IsAssignableFrom(other.GetType())) &&
                Equals((TelbezoAttributeValueAutoNegLocalTechAbility)other));
        }

        /// <summary>
        /// Writes the structure to a binary stream.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);

            // Four-byte count, then four bytes per entry; GetSpecificByteLength uses the same
            // sizes.
            if (HasTechnologiesCount)
            {
                writer.Write(TechnologiesCount);
            }
            
            if (HasTechnologies)
            {
                for (int i = 0; i < Technologies.Count; ++i)
                {
                    writer.Write(Technologies[i]);
                }
            }
            
        }

        /// <summary>
        /// Typed version of clone.
        /// </summary>
        /// <returns>A deep copy of the object on which this method is called.</returns>
        public new TelbezoAttributeValueAutoNegLocalTechAbility CloneSpecific()
        {
            var copy = new TelbezoAttributeValueAutoNegLocalTechAbility();

            copy.Technologies = Technologies.Clone();
            

            return copy;
        }

        /// <summary>
        /// Returns the length of the given classifier specific fields.
        /// </summary>
        /// <returns>The number of bytes required to pack the classifier specific fields.</returns>
        protected override int GetSpecificByteLength()
        {
            int length = 0;

            if (HasTechnologiesCount)
            {
                // Example: a count plus three entries gives 4 + 3 × 4 = 16 bytes.
                length += 4;
            }
            
            if (HasTechnologies)
            {
                length += (4 * Technologies.Count);
            }
            
            return length;
        }

        /// <summary>
        /// Unpacks the classifier specific portion of the structure from binary data read by the given reader.
        /// </summary>
        /// <param name="reader">The reader.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            uint technologiesCount = 0;

            try
            {
                // When the count is absent it stays 0, so the loop below reads no entries.
                if (HasTechnologiesCount)
                {
                    technologiesCount = reader.ReadUInt32();
                
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TechnologiesCount");
            }

            try
            {
                if (HasTechnologies)
                {
                    Technologies.Clear();
                    // Reads exactly the count from the wire. A large count can make this loop run
                    // until the stream ends; that failure surfaces as "Technologies".
                    while (Technologies.Count < technologiesCount)
                    {
                        uint __valueUnpacked = reader.ReadUInt32();
                        Technologies.Add(__valueUnpacked);
                    }
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Technologies");
            }

            // Whatever remains of the stream is kept as unparsed bytes, so the reader must be
            // limited to this value's bytes or it will swallow later data. This needs a seekable
            // stream to get its length and position.
            unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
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
}
