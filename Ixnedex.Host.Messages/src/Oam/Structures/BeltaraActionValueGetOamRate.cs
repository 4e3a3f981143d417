using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// An <see cref="IMessage"/> structure which contains a value for executing an action.
    /// </summary>
    public class BeltaraActionValueGetOamRate : BeltaraActionValueBase, IEquatable<BeltaraActionValueGetOamRate>
    {
        #region Fields

        /// <summary>
        /// The layout matches SetOamRate field for field; only the leaf classifier tells the two
        /// apart.
        /// </summary>
        private byte maxOamRate;
        private byte minOamRate;

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="BeltaraActionValueGetOamRate"/> class.
        /// </summary>
        public BeltaraActionValueGetOamRate()
        {
            maxOamRate = (byte)0;
            minOamRate = (byte)0;
            // The Leaf setter checks for GetOamRate and stores the classifier in the base.
            Leaf = BeltaraLeafAction.GetOamRate;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BeltaraActionValueGetOamRate"/> class.
        /// </summary>
        /// <param name="maxOamRate">The <see cref="byte"/> Max OAM Rate.</param>
        /// <param name="minOamRate">The <see cref="byte"/> Min OAM Rate.</param>
        public BeltaraActionValueGetOamRate(byte maxOamRate, byte minOamRate)
            : this()
        {
            // Assigned through the properties, so PropertyChanged fires only for a nonzero rate.
            MaxOamRate = maxOamRate;
            MinOamRate = minOamRate;
        }


        #endregion

        #region Properties

        /// <summary>
        /// The <see cref="byte"/> Max OAM Rate.
        /// </summary>
        public byte MaxOamRate
        {
            get { return maxOamRate; }
            set
            {
                if (value == MaxOamRate)
                {
                    return;
                }

                maxOamRate = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("MaxOamRate"));
            }
        }


        /// <summary>
        /// <c>true</c> if the field MaxOamRate is present, <c>false</c> otherwise.
        /// </summary>
        public bool HasMaxOamRate
        {
            // Shares the widthCache threshold with HasMinOamRate, so both rates come and go
            // together.
            get { if (widthCache >= 128) return false; else return true; }
        }
        /// <summary>
        /// The <see cref="byte"/> Min OAM Rate.
        /// </summary>
        public byte MinOamRate
        {
            get { return minOamRate; }
            set
            {
                if (value == MinOamRate)
                {
                    return;
                }

                minOamRate = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("MinOamRate"));
            }
        }


        /// <summary>
        /// <c>true</c> if the field MinOamRate is present, <c>false</c> otherwise.
        /// </summary>
        public bool HasMinOamRate
        {
            // Same threshold as HasMaxOamRate: a widthCache of 128 or more removes both bytes.
            get { if (widthCache >= 128) return false; else return true; }
        }

        /// <summary>
        /// The leaf classifier portion.
        /// </summary>
        /// <value>
        /// GetOamRate
        /// </value>
        public override BeltaraLeafAction Leaf
        { 
            get
            {
                return base.Leaf;
            }
            set
            {
                // Any other leaf throws, so a GetOamRate cannot be turned into a SetOamRate.
                if (value != BeltaraLeafAction.GetOamRate)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from GetOamRate");
                }
                base.Leaf = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns a value indicating whether this instance is equal to another instance.
        /// </summary>
        /// <param name="other">Another instance to compare with this instance.</param>
        /// <returns>
        /// <c>true</c> if the current object is equal to the other parameter; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(BeltaraActionValueGetOamRate other)
        {
            if (other == null)
            {
                return false;
            }

            // Equal only when the base, both rates and both presence flags all match.
            if (base.Equals(other))
{ 
                var maxOamRateMemberOther = other.MaxOamRate;
                if (MaxOamRate.Equals(maxOamRateMemberOther))
                {
            if (HasMaxOamRate == other.HasMaxOamRate)
            if (MinOamRate.Equals(other.MinOamRate))
            if (HasMinOamRate == other.HasMinOamRate)
            {
                return true;
            }
                }
            }

            return false;
        }

        /// <summary>
        /// Returns a value indicating whether this instance is equal to another instance.
        /// </summary>
        /// <param name="other">Another instance to compare with this instance.</param>
        /// <returns>
        /// <c>true</c> if the current object is equal to the other parameter; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(BeltaraActionValueBase other)
        {
            // Derived instances pass the type test before the typed comparison runs.
            return other != null && typeof(BeltaraActionValueGetOamRate).IsAssignableFrom(other.GetType()) && Equals((BeltaraActionValueGetOamRate)other);
        }

        /// <summary>
        /// Serializes the instance into its binary representation.
        /// </summary>
        /// <param name="writer">A <see cref="BinaryWriter"/> used to write the instance.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Writes the base, then max, then min, in the order UnpackClassifiedFields reads them
            // back.
            base.Pack(writer);
            if (HasMaxOamRate)
            {
                writer.Write(MaxOamRate);
            }
            if (HasMinOamRate)
            {
                writer.Write(MinOamRate);
            }
}

        /// <summary>
        /// Clones this instance.
        /// </summary>
        public BeltaraActionValueGetOamRate CloneSpecific()
        {
            var result = new BeltaraActionValueGetOamRate();
            result.MaxOamRate = MaxOamRate;
            result.MinOamRate = MinOamRate;
            return result;
        }

        /// <summary>
        /// Returns the number of bytes the instance serializes into or deserializes from.
        /// </summary>
        /// <returns>The number of bytes the instance serializes into or deserializes from.</returns>
        protected override int GetSpecificByteLength()
        {
            // One byte for each present rate, giving 2 or 0.
            int result = 0;
            if (HasMaxOamRate)
            {
                result += 1;
            }
            if (HasMinOamRate)
            {
                result += 1;
            }
            return result;
        }

        /// <summary>
        /// Deserializes the the classified fields of the instance.
        /// </summary>
        /// <param name="reader">The <see cref="BinaryReader"/> used to read the instance.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // A missing byte raises MessageUnpackException naming MaxOamRate.
            try
            {
               if (HasMaxOamRate)
               {
                  MaxOamRate = reader.ReadByte();
               }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MaxOamRate");
            }
            // A stream holding only one byte fails here, naming MinOamRate.
            try
            {
               if (HasMinOamRate)
               {
                  MinOamRate = reader.ReadByte();
               }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MinOamRate");
            }
            // Any remaining bytes are kept as unparsedBytes.
            unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes(unchecked((int)(reader.BaseStream.Length - reader.BaseStream.Position))));
        }

        #region IClassifiedDataBlockStructure Members

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public override object Clone()
        {
            return CloneSpecific();
        }
        #endregion

        #endregion
    }

    /// <summary>
    /// Publishes the two rate fields, in wire order, to generic tooling.
    /// </summary>
    internal class BeltaraActionValueGetOamRateDescriptor : StructureDescriptor<BeltaraActionValueGetOamRate>
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="BeltaraActionValueGetOamRateDescriptor"/> class.
        /// </summary>
        public BeltaraActionValueGetOamRateDescriptor() : base("BeltaraActionValueGetOamRate", "Beltara Action Value Get OAM Rate", "", Categories.Misc, null) { }

        /// <summary>
        /// Enumerates the fields of the Structure.
        /// </summary>
        /// <returns>An <see cref="IEnumerable{IFieldDescriptor}"/> of the Structure's field descriptors.</returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new BeltaraActionValueGetOamRate_MaxOamRateFieldDescriptor(),
                new BeltaraActionValueGetOamRate_MinOamRateFieldDescriptor(),
            };
        }

        #endregion
    }

    /// <summary>
    /// Exposes MaxOamRate to tooling, with writes going through the property.
    /// </summary>
    internal class BeltaraActionValueGetOamRate_MaxOamRateFieldDescriptor : FieldDescriptor<byte, BeltaraActionValueGetOamRate>
    {
        #region Construction
        
        /// <summary>
        /// Initializes a new instance of the <see cref="BeltaraActionValueGetOamRate_MaxOamRateFieldDescriptor"/> class.
        /// </summary>
        public BeltaraActionValueGetOamRate_MaxOamRateFieldDescriptor() : base("MaxOamRate", "Max OAM Rate", "") { }

        #endregion

        /// <summary>
        /// Gets the value of the field.
        /// </summary>
        /// <param name="parent">The Structure which contains the field.</param>
        public override byte GetValue(BeltaraActionValueGetOamRate parent)
        {
            return parent.MaxOamRate;
        }
        
        /// <summary>
        /// Sets the value of the field.
        /// </summary>
        /// <param name="parent">The Structure which contains the field.</param>
        /// <param name="value">The value to set.</param>
        public override void SetValue(BeltaraActionValueGetOamRate parent, byte value)
        {
            parent.MaxOamRate = value;
        }

        /// <summary>
        /// Gets a value indicated whether the optional field has a value in the structure.
        /// </summary>
        /// <param name="parent">The Structure which contains the field.</param>
        public override bool GetHasValue(BeltaraActionValueGetOamRate parent)
        {
            return parent.HasMaxOamRate;
        }
    }

    /// <summary>
    /// Exposes MinOamRate to tooling, with writes going through the property.
    /// </summary>
    internal class BeltaraActionValueGetOamRate_MinOamRateFieldDescriptor : FieldDescriptor<byte, BeltaraActionValueGetOamRate>
    {
        #region Construction
        
        /// <summary>
        /// Initializes a new instance of the <see cref="BeltaraActionValueGetOamRate_MinOamRateFieldDescriptor"/> class.
        /// </summary>
        public BeltaraActionValueGetOamRate_MinOamRateFieldDescriptor() : base("MinOamRate", "Min OAM Rate", "") { }

        #endregion

        /// <summary>
        /// Gets the value of the field.
        /// </summary>
        /// <param name="parent">The Structure which contains the field.</param>
        public override byte GetValue(BeltaraActionValueGetOamRate parent)
        {
            return parent.MinOamRate;
        }
        
        /// <summary>
        /// Sets the value of the field.
        /// </summary>
        /// <param name="parent">The Structure which contains the field.</param>
        /// <param name="value">The value to set.</param>
        public override void SetValue(BeltaraActionValueGetOamRate parent, byte value)
        {
            parent.MinOamRate = value;
        }

        /// <summary>
        /// Gets a value indicated whether the optional field has a value in the structure.
        /// </summary>
        /// <param name="parent">The Structure which contains the field.</param>
        public override bool GetHasValue(BeltaraActionValueGetOamRate parent)
        {
            return parent.HasMinOamRate;
        }
    }

}
