using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// An <see cref="IMessage"/> structure which contains a value for generating variableResponse or setting variable.
    /// </summary>
    public class BeltaraAttributeValuePowerMonTemperature : BeltaraAttributeValueBase, IEquatable<BeltaraAttributeValuePowerMonTemperature>
    {
        #region Fields

        /// <summary>
        /// Holds the reading even while HasTemperature is false, so Equals and CloneSpecific still
        /// see and compare it.
        /// </summary>
        private ulong temperature;

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="BeltaraAttributeValuePowerMonTemperature"/> class.
        /// </summary>
        public BeltaraAttributeValuePowerMonTemperature()
        {
            temperature = (ulong)0;
            // The Leaf setter only accepts PowerMonTemperature and stores it in the base.
            Leaf = BeltaraLeafAttribute.PowerMonTemperature;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BeltaraAttributeValuePowerMonTemperature"/> class.
        /// </summary>
        /// <param name="temperature">The <see cref="ulong"/> Temperature.</param>
        public BeltaraAttributeValuePowerMonTemperature(ulong temperature)
            : this()
        {
            Temperature = temperature;
        }


        #endregion

        #region Properties

        /// <summary>
        /// The <see cref="ulong"/> Temperature.
        /// </summary>
        public ulong Temperature
        {
            get { return temperature; }
            set
            {
                // An unchanged value returns early, so PropertyChanged is raised only on a real
                // change.
                if (value == Temperature)
                {
                    return;
                }

                temperature = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Temperature"));
            }
        }


        /// <summary>
        /// <c>true</c> if the field Temperature is present, <c>false</c> otherwise.
        /// </summary>
        public bool HasTemperature
        {
            // Presence is decided by widthCache alone: any value of 128 or more marks the field
            // absent, and every smaller value, zero included, marks it present.
            get { if (widthCache >= 128) return false; else return true; }
        }


        /// <summary>
        /// The leaf classifier portion.
        /// </summary>
        /// <value>
        /// PowerMonTemperature
        /// </value>
        public override BeltaraLeafAttribute Leaf
        { 
            get
            {
                return base.Leaf;
            }
            set
            {
                // Any other leaf throws, so an instance can never be reclassified after
                // construction.
                if (value != BeltaraLeafAttribute.PowerMonTemperature)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from PowerMonTemperature");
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
        public bool Equals(BeltaraAttributeValuePowerMonTemperature other)
        {
            if (other == null)
            {
                return false;
            }

            // All three conditions must hold; two instances with equal readings but different
            // presence are not equal.
            if (base.Equals(other))
            if (Temperature.Equals(other.Temperature))
            if (HasTemperature == other.HasTemperature)
            {
                return true;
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
        public override bool Equals(BeltaraAttributeValueBase other)
        {
            // IsAssignableFrom lets a derived instance compare equal through this overload,
            // provided its typed Equals agrees.
            return other != null && typeof(BeltaraAttributeValuePowerMonTemperature).IsAssignableFrom(other.GetType()) && Equals((BeltaraAttributeValuePowerMonTemperature)other);
        }

        /// <summary>
        /// Serializes the instance into its binary representation.
        /// </summary>
        /// <param name="writer">A <see cref="BinaryWriter"/> used to write the instance.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The base classifier bytes always go first, and the reading follows only when
            // present.
            base.Pack(writer);
            if (HasTemperature)
            {
                // BinaryWriter writes the ulong as 8 little-endian bytes, matching
                // GetSpecificByteLength and ReadUInt64.
                writer.Write(Temperature);
            }
}

        /// <summary>
        /// Clones this instance.
        /// </summary>
        public BeltaraAttributeValuePowerMonTemperature CloneSpecific()
        {
            var result = new BeltaraAttributeValuePowerMonTemperature();
            // Copies the reading only, going through the setter; the presence flag comes from the
            // new instance's own widthCache.
            result.Temperature = Temperature;
            return result;
        }

        /// <summary>
        /// Returns the number of bytes the instance serializes into or deserializes from.
        /// </summary>
        /// <returns>The number of bytes the instance serializes into or deserializes from.</returns>
        protected override int GetSpecificByteLength()
        {
            int result = 0;
            if (HasTemperature)
            {
                // 8 bytes for the ulong reading, so a present reading gives 8 and an absent one
                // gives 0.
                result += 8;
            }
            return result;
        }

        /// <summary>
        /// Deserializes the the classified fields of the instance.
        /// </summary>
        /// <param name="reader">The <see cref="BinaryReader"/> used to read the instance.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
               if (HasTemperature)
               {
                  // A short stream makes ReadUInt64 throw, and that failure is reported as
                  // MessageUnpackException naming Temperature.
                  Temperature = reader.ReadUInt64();
               }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Temperature");
            }
            // Whatever follows the reading is kept as unparsedBytes, so trailing data is held
            // rather than rejected. The long-to-int cast is unchecked, so a remainder above
            // int.MaxValue would wrap.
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
    /// Publishes the structure to generic tooling under its internal and display names, with a
    /// single Temperature field.
    /// </summary>
    internal class BeltaraAttributeValuePowerMonTemperatureDescriptor : StructureDescriptor<BeltaraAttributeValuePowerMonTemperature>
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="BeltaraAttributeValuePowerMonTemperatureDescriptor"/> class.
        /// </summary>
        public BeltaraAttributeValuePowerMonTemperatureDescriptor() : base("BeltaraAttributeValuePowerMonTemperature", "Beltara Attribute Value Power Mon Temperature", "", Categories.Misc, null) { }

        /// <summary>
        /// Enumerates the fields of the Structure.
        /// </summary>
        /// <returns>An <see cref="IEnumerable{IFieldDescriptor}"/> of the Structure's field descriptors.</returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new BeltaraAttributeValuePowerMonTemperature_TemperatureFieldDescriptor(),
            };
        }

        #endregion
    }

    /// <summary>
    /// Lets tooling read, write and test presence of Temperature without knowing the concrete type.
    /// </summary>
    internal class BeltaraAttributeValuePowerMonTemperature_TemperatureFieldDescriptor : FieldDescriptor<ulong, BeltaraAttributeValuePowerMonTemperature>
    {
        #region Construction
        
        /// <summary>
        /// Initializes a new instance of the <see cref="BeltaraAttributeValuePowerMonTemperature_TemperatureFieldDescriptor"/> class.
        /// </summary>
        public BeltaraAttributeValuePowerMonTemperature_TemperatureFieldDescriptor() : base("Temperature", "Temperature", "") { }

        #endregion

        /// <summary>
        /// Gets the value of the field.
        /// </summary>
        /// <param name="parent">The Structure which contains the field.</param>
        public override ulong GetValue(BeltaraAttributeValuePowerMonTemperature parent)
        {
            return parent.Temperature;
        }
        
        /// <summary>
        /// Sets the value of the field.
        /// </summary>
        /// <param name="parent">The Structure which contains the field.</param>
        /// <param name="value">The value to set.</param>
        public override void SetValue(BeltaraAttributeValuePowerMonTemperature parent, ulong value)
        {
            // Goes through the property, so tooling edits raise PropertyChanged just as code edits
            // do.
            parent.Temperature = value;
        }

        /// <summary>
        /// Gets a value indicated whether the optional field has a value in the structure.
        /// </summary>
        /// <param name="parent">The Structure which contains the field.</param>
        public override bool GetHasValue(BeltaraAttributeValuePowerMonTemperature parent)
        {
            return parent.HasTemperature;
        }
    }

}
