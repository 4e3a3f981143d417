using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Description
    /// <summary>
    /// TELBEZO management object for a Port
    /// </summary>
    #endregion
    public class TelbezoManagementObjectPort : TelbezoManagementObjectBase, IEquatable<TelbezoManagementObjectPort>
    {
        #region Fields
        /// <summary>
        /// Wire order is PortType (1 byte), CascadeSlotNumber (1 byte), PortNumber (2 bytes).
        /// </summary>
        private TelbezoPortType portType;
        private byte cascadeSlotNumber;
        private ushort portNumber;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor for a new TelbezoManagementObjectPort
        /// </summary>
        public TelbezoManagementObjectPort()
        {
            portType = (TelbezoPortType)0;
            cascadeSlotNumber = 0;
            portNumber = 0;
            // This sets the base property directly because the overriding setter never stores a
            // value.
            base.Leaf = TelbezoLeafManagementObject.Port;
        }

        /// <summary>
        /// Initializing constructor for a new TelbezoManagementObjectPort
        /// </summary>
        /// <param name="portType">Initial value for PortType</param>
        /// <param name="cascadeSlotNumber">Initial value for CascadeSlotNumber</param>
        /// <param name="portNumber">Initial value for PortNumber</param>
        public TelbezoManagementObjectPort(TelbezoPortType portType, byte cascadeSlotNumber, ushort portNumber)
            : this()
        {
            this.PortType = portType;
            this.CascadeSlotNumber = cascadeSlotNumber;
            this.PortNumber = portNumber;
        }
        #endregion

        #region Common Properties
        /// <summary>
        /// Get/Set PortType.
        /// If the value has not been set during unpacking, the default will be sent when packing.
        /// Check the HasPortType property before reading this value.
        /// </summary>
        public TelbezoPortType PortType
        {
            get
            {
                return portType;
            }
            set
            {
                if (value == PortType)
                {
                    return;
                }
                portType = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PortType"));
            }
        }
        /// <summary>
        /// Check this property before reading the PortType value.  Returns 'true' if the value is valid.
        /// </summary>
        public bool HasPortType
        {
            get
            {
                // The three Has properties share this one rule: a received length of 128 or more
                // marks every field as absent. A freshly constructed object has a cache of 0, so
                // all its fields count as present.
                if (lengthCache >= 128)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Get/Set CascadeSlotNumber.
        /// If the value has not been set during unpacking, the default will be sent when packing.
        /// Check the HasCascadeSlotNumber property before reading this value.
        /// </summary>
        public byte CascadeSlotNumber
        {
            get
            {
                return cascadeSlotNumber;
            }
            set
            {
                if (value == CascadeSlotNumber)
                {
                    return;
                }
                cascadeSlotNumber = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CascadeSlotNumber"));
            }
        }
        /// <summary>
        /// Check this property before reading the CascadeSlotNumber value.  Returns 'true' if the value is valid.
        /// </summary>
        public bool HasCascadeSlotNumber
        {
            get
            {
                if (lengthCache >= 128)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Get/Set PortNumber.
        /// If the value has not been set during unpacking, the default will be sent when packing.
        /// Check the HasPortNumber property before reading this value.
        /// </summary>
        public ushort PortNumber
        {
            get
            {
                return portNumber;
            }
            set
            {
                if (value == PortNumber)
                {
                    return;
                }
                portNumber = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PortNumber"));
            }
        }
        /// <summary>
        /// Check this property before reading the PortNumber value.  Returns 'true' if the value is valid.
        /// </summary>
        public bool HasPortNumber
        {
            get
            {
                if (lengthCache >= 128)
                {
                    return false;
                }
                return true;
            }
        }

        #endregion

        #region Overrides
        /// <summary>
        /// Get/Set Leaf
        /// </summary>
        public override TelbezoLeafManagementObject Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // The classifier is fixed to Port; assigning Port is a no-op and any other value
                // throws.
                if (value != TelbezoLeafManagementObject.Port)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Port");
                }
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Tests whether two TelbezoManagementObjectPorts are the same
        /// </summary>
        /// <param name="other">TelbezoManagementObjectPort being compared to current instance</param>
        /// <returns>True if the TelbezoManagementObjectPorts have the same content</returns>
        public bool Equals(TelbezoManagementObjectPort other)
        {
            if (other == null)
            {
                return false;
            }
            if (!base.Equals(other))
            {
                return false;
            }
            if (!((object)PortType).Equals((object)other.PortType))
            {
                return false;
            }
            // Presence is compared as well as value, so a default-valued field that was absent
            // does not equal one that was present with the same value.
            if (HasPortType != other.HasPortType)
            {
                return false;
            }
            if (!CascadeSlotNumber.Equals(other.CascadeSlotNumber))
            {
                return false;
            }
            if (HasCascadeSlotNumber != other.HasCascadeSlotNumber)
            {
                return false;
            }
            if (!PortNumber.Equals(other.PortNumber))
            {
                return false;
            }
            if (HasPortNumber != other.HasPortNumber)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Tests whether two TelbezoManagementObjectBases are the same
        /// </summary>
        /// <param name="other">TelbezoManagementObjectBase being compared to current instance</param>
        /// <returns>True if the TelbezoManagementObjectBases have the same content</returns>
        public override bool Equals(TelbezoManagementObjectBase other)
        {
            return other != null
                && typeof(TelbezoManagementObjectPort).IsAssignableFrom(other.GetType())
                && Equals((TelbezoManagementObjectPort)other);
        }
        #endregion

        #region IPackable Members
        /// <summary>
        /// Packs this structure into the provided writer.
        /// </summary>
        /// <param name="writer">Writer to pack into</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // Pack, GetSpecificByteLength and UnpackClassifiedFields must test the same Has
            // properties so that the byte count matches the bytes written and read.
            if (HasPortType)
            {
                writer.Write((byte)PortType);
            }
            if (HasCascadeSlotNumber)
            {
                writer.Write(CascadeSlotNumber);
            }
            if (HasPortNumber)
            {
                // The PortNumber ushort is written with the writer's ordinary Write(ushort).
                writer.Write(PortNumber);
            }
        }
        #endregion

        #region ICloneable Members
        /// <summary>
        /// Creates a deep copy of this TelbezoManagementObjectPort
        /// </summary>
        /// <returns>Deep copy of this TelbezoManagementObjectPort</returns>
        public TelbezoManagementObjectPort CloneSpecific()
        {
            // Only the field values are copied; lengthCache and unparsedBytes start fresh, so a
            // clone of an object received with a length of 128 or more reports its fields as
            // present and drops any trailing bytes.
            TelbezoManagementObjectPort clone = new TelbezoManagementObjectPort();
            clone.PortType = PortType;
            clone.CascadeSlotNumber = CascadeSlotNumber;
            clone.PortNumber = PortNumber;
            return clone;
        }
        #endregion

        /// <summary>
        /// Returns the current length of the variable portion of this structure
        /// </summary>
        /// <returns>Current length of the variable portion of this structure</returns>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            if (HasPortType)
            {
                length++;
            }
            if (HasCascadeSlotNumber)
            {
                length++;
            }
            if (HasPortNumber)
            {
                // PortNumber takes two bytes, so a full Port payload is 1 + 1 + 2 = 4 bytes.
                length += 2;
            }
            return length;
        }

        /// <summary>
        /// Unpacks the classified fields
        /// </summary>
        /// <param name="reader">Reader from which to get the data</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                if (HasPortType)
                {
                    PortType = (TelbezoPortType)reader.ReadByte();
                }

            }
            catch (Exception)
            {
                throw new MessageFramework.MessageUnpackException("PortType");
            }
            try
            {
                if (HasCascadeSlotNumber)
                {
                    CascadeSlotNumber = reader.ReadByte();
                }

            }
            catch (Exception)
            {
                throw new MessageFramework.MessageUnpackException("CascadeSlotNumber");
            }
            try
            {
                if (HasPortNumber)
                {
                    // A window shorter than 4 bytes makes one of these reads fail, and the failure
                    // is reported under the name of that field.
                    PortNumber = reader.ReadUInt16();
                }

            }
            catch (Exception)
            {
                throw new MessageFramework.MessageUnpackException("PortNumber");
            }
            // handle any extra fields in the structure
            this.unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes(Convert.ToInt32(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        /// <summary>
        /// Clones the current part of this structure
        /// </summary>
        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    internal class TelbezoManagementObjectPortDescriptor : StructureDescriptor<TelbezoManagementObjectPort>
    {
        public TelbezoManagementObjectPortDescriptor()
            : base("TelbezoManagementObjectPort", "TELBEZO Management Object Port", "", Categories.Misc, null)
        { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                new TelbezoManagementObjectPort_PortTypeFieldDescriptor(), 
                new TelbezoManagementObjectPort_CascadeSlotNumberFieldDescriptor(), 
                new TelbezoManagementObjectPort_PortNumberFieldDescriptor()
            };
        }
    }

    internal class TelbezoManagementObjectPort_PortTypeFieldDescriptor : FieldDescriptor<TelbezoPortType, TelbezoManagementObjectPort>
    {
        public TelbezoManagementObjectPort_PortTypeFieldDescriptor()
            : base("PortType", "Port Type", "")
        { }

        public override TelbezoPortType GetValue(TelbezoManagementObjectPort parent)
        {
            return parent.PortType;
        }

        public override void SetValue(TelbezoManagementObjectPort parent, TelbezoPortType value)
        {
            parent.PortType = value;
        }

        public override bool GetHasValue(TelbezoManagementObjectPort parent)
        {
            return parent.HasPortType;
        }
    }

}
