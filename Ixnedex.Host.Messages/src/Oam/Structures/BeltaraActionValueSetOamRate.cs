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
    public class BeltaraActionValueSetOamRate : BeltaraActionValueBase, IEquatable<BeltaraActionValueSetOamRate>
    {
        #region Fields

        /// <summary>
        /// The two rates are independent bytes; nothing here requires the minimum to be at most the
        /// maximum.
        /// </summary>
        private byte maxOamRate;
        private byte minOamRate;

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="BeltaraActionValueSetOamRate"/> class.
        /// </summary>
        public BeltaraActionValueSetOamRate()
        {
            maxOamRate = (byte)0;
            minOamRate = (byte)0;
            // The Leaf setter checks for SetOamRate and stores the classifier in the base.
            Leaf = BeltaraLeafAction.SetOamRate;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BeltaraActionValueSetOamRate"/> class.
        /// </summary>
        /// <param name="maxOamRate">The <see cref="byte"/> Max OAM Rate.</param>
        /// <param name="minOamRate">The <see cref="byte"/> Min OAM Rate.</param>
        public BeltaraActionValueSetOamRate(byte maxOamRate, byte minOamRate)
            : this()
        {
            // Max is assigned before Min, so when both change PropertyChanged fires for MaxOamRate
            // first.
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
                // An unchanged value returns early, so no PropertyChanged is raised.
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
            // Both rate fields share the same widthCache test, so they are always present or
            // absent together.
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
            // Same threshold as HasMaxOamRate: a widthCache of 128 or more drops both bytes.
            get { if (widthCache >= 128) return false; else return true; }
        }

        /// <summary>
        /// The leaf classifier portion.
        /// </summary>
        /// <value>
        /// SetOamRate
        /// </value>
        public override BeltaraLeafAction Leaf
        { 
            get
            {
                return base.Leaf;
            }
            set
            {
                // Any leaf other than SetOamRate throws, so the type always carries this
                // classifier.
                if (value != BeltaraLeafAction.SetOamRate)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from SetOamRate");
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
        public bool Equals(BeltaraActionValueSetOamRate other)
        {
            if (other == null)
            {
                return false;
            }

            // The nested ifs compare, in order, the base, MaxOamRate, its presence, MinOamRate and
            // its presence; failing any one gives false.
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
            // Derived instances are accepted through IsAssignableFrom before the typed comparison.
            return other != null && typeof(BeltaraActionValueSetOamRate).IsAssignableFrom(other.GetType()) && Equals((BeltaraActionValueSetOamRate)other);
        }

        /// <summary>
        /// Serializes the instance into its binary representation.
        /// </summary>
        /// <param name="writer">A <see cref="BinaryWriter"/> used to write the instance.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Wire order is base classifier, then max, then min; UnpackClassifiedFields reads in
            // the same order.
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
        public BeltaraActionValueSetOamRate CloneSpecific()
        {
            var result = new BeltaraActionValueSetOamRate();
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
            // One byte per present rate, so the result is 2 when present and 0 when widthCache is
            // 128 or more.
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
            // Each field has its own try, so the exception names whichever byte ran out first.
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
            // Reached only after MaxOamRate has been read, so a one-byte payload fails here with
            // MinOamRate.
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
            // Bytes after the two rates are kept in unparsedBytes rather than raising an error.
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
    /// Publishes MaxOamRate then MinOamRate in wire order for generic tooling.
    /// </summary>
    internal class BeltaraActionValueSetOamRateDescriptor : StructureDescriptor<BeltaraActionValueSetOamRate>
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="BeltaraActionValueSetOamRateDescriptor"/> class.
        /// </summary>
        public BeltaraActionValueSetOamRateDescriptor() : base("BeltaraActionValueSetOamRate", "Beltara Action Value Set OAM Rate", "", Categories.Misc, null) { }

        /// <summary>
        /// Enumerates the fields of the Structure.
        /// </summary>
        /// <returns>An <see cref="IEnumerable{IFieldDescriptor}"/> of the Structure's field descriptors.</returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new BeltaraActionValueSetOamRate_MaxOamRateFieldDescriptor(),
                new BeltaraActionValueSetOamRate_MinOamRateFieldDescriptor(),
            };
        }

        #endregion
    }

    /// <summary>
    /// Exposes MaxOamRate to tooling and routes writes through the property setter.
    /// </summary>
    internal class BeltaraActionValueSetOamRate_MaxOamRateFieldDescriptor : FieldDescriptor<byte, BeltaraActionValueSetOamRate>
    {
        #region Construction
        
        /// <summary>
        /// Initializes a new instance of the <see cref="BeltaraActionValueSetOamRate_MaxOamRateFieldDescriptor"/> class.
        /// </summary>
        public BeltaraActionValueSetOamRate_MaxOamRateFieldDescriptor() : base("MaxOamRate", "Max OAM Rate", "") { }

        #endregion

        /// <summary>
        /// Gets the value of the field.
        /// </summary>
        /// <param name="parent">The Structure which contains the field.</param>
        public override byte GetValue(BeltaraActionValueSetOamRate parent)
        {
            return parent.MaxOamRate;
        }
        
        /// <summary>
        /// Sets the value of the field.
        /// </summary>
        /// <param name="parent">The Structure which contains the field.</param>
        /// <param name="value">The value to set.</param>
        public override void SetValue(BeltaraActionValueSetOamRate parent, byte value)
        {
            parent.MaxOamRate = value;
        }

        /// <summary>
        /// Gets a value indicated whether the optional field has a value in the structure.
        /// </summary>
        /// <param name="parent">The Structure which contains the field.</param>
        public override bool GetHasValue(BeltaraActionValueSetOamRate parent)
        {
            return parent.HasMaxOamRate;
        }
    }

    /// <summary>
    /// Exposes MinOamRate to tooling and routes writes through the property setter.
    /// </summary>
    internal class BeltaraActionValueSetOamRate_MinOamRateFieldDescriptor : FieldDescriptor<byte, BeltaraActionValueSetOamRate>
    {
        #region Construction
        
        /// <summary>
        /// Initializes a new instance of the <see cref="BeltaraActionValueSetOamRate_MinOamRateFieldDescriptor"/> class.
        /// </summary>
        public BeltaraActionValueSetOamRate_MinOamRateFieldDescriptor() : base("MinOamRate", "Min OAM Rate", "") { }

        #endregion

        /// <summary>
        /// Gets the value of the field.
        /// </summary>
        /// <param name="parent">The Structure which contains the field.</param>
        public override byte GetValue(BeltaraActionValueSetOamRate parent)
        {
            return parent.MinOamRate;
        }
        
        /// <summary>
        /// Sets the value of the field.
        /// </summary>
        /// <param name="parent">The Structure which contains the field.</param>
        /// <param name="value">The value to set.</param>
        public override void SetValue(BeltaraActionValueSetOamRate parent, byte value)
        {
            parent.MinOamRate = value;
        }

        /// <summary>
        /// Gets a value indicated whether the optional field has a value in the structure.
        /// </summary>
        /// <param name="parent">The Structure which contains the field.</param>
        public override bool GetHasValue(BeltaraActionValueSetOamRate parent)
        {
            return parent.HasMinOamRate;
        }
    }

}
