using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region Structures

    /// <summary>
    /// Configuration for OLT optical power monitoring feature
    /// </summary>
    public class OltOpticalMonitoringParams : PackableNotifyBase,IEquatable<OltOpticalMonitoringParams>, ICustomType
    {

        /// <summary>
        /// Packed as a single byte, so every value of OltOpticalHardwareType must fit in 0 to 255.
        /// </summary>
        private OltOpticalHardwareType hardwareType;
        private byte bus;
        private byte speed;
        private byte device;
        private byte register;
        private byte length;
        /// <summary>
        /// The five correction values are held as raw 32-bit patterns. Their descriptors describe
        /// them as IEEE 754 single precision numbers, and they are stored and packed bit for bit
        /// without conversion.
        /// </summary>
        private uint pwr4;
        private uint pwr3;
        private uint pwr2;
        private uint pwr1;
        private uint pwr0;

        /// <summary>
        /// Instantiates a new instance of the OltOpticalMonitoringParams Structure
        /// </summary>
        public OltOpticalMonitoringParams()
        {
            // All fields start at None or zero, so a default instance packs to 26 zero bytes as
            // long as None is zero.
            hardwareType = OltOpticalHardwareType.None;
            bus = 0;
            speed = 0;
            device = 0;
            register = 0;
            length = 0;
            pwr4 = 0;
            pwr3 = 0;
            pwr2 = 0;
            pwr1 = 0;
            pwr0 = 0;
        }

        /// <summary>
        /// Instantiates a new instance of the OltOpticalMonitoringParams Structure
        /// </summary>
        /// <param name="hardwareType">Optical hardware type</param>
        /// <param name="bus">Which I2C bus to use</param>
        /// <param name="speed">I2C operating speed in kHz</param>
        /// <param name="device">I2C device address</param>
        /// <param name="register">Register address on the I2C device</param>
        /// <param name="length">Length of the I2C device register</param>
        /// <param name="pwr4">4th correction value for rx power calculation</param>
        /// <param name="pwr3">3rd correction value for rx power calculation</param>
        /// <param name="pwr2">2nd correction value for rx power calculation</param>
        /// <param name="pwr1">1st correction value for rx power calculation</param>
        /// <param name="pwr0">0th correction value for rx power calculation</param>
        public OltOpticalMonitoringParams(OltOpticalHardwareType hardwareType,  byte bus,  byte speed,  byte device,  byte register,  byte length,  uint pwr4,  uint pwr3,  uint pwr2,  uint pwr1,  uint pwr0):this()
        {
            // The values go through the properties, so a change event fires for each value that
            // differs from its default.
            HardwareType = hardwareType;
            Bus = bus;
            Speed = speed;
            Device = device;
            Register = register;
            Length = length;
            Pwr4 = pwr4;
            Pwr3 = pwr3;
            Pwr2 = pwr2;
            Pwr1 = pwr1;
            Pwr0 = pwr0;
        }

		/// <summary>
        /// Optical hardware type
        /// </summary>
        public OltOpticalHardwareType HardwareType
        {
            get 
            {
                return hardwareType;
            }
            set
            {
                // Equal values return early so no change event fires.
                if (value == HardwareType) return;
                
                hardwareType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("HardwareType"));
            }
        }
		/// <summary>
        /// Which I2C bus to use
        /// </summary>
        public byte Bus
        {
            get 
            {
                return bus;
            }
            set
            {
                if (value == Bus) return;
                
                bus = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Bus"));
            }
        }
		/// <summary>
        /// I2C operating speed in kHz
        /// </summary>
        public byte Speed
        {
            get 
            {
                return speed;
            }
            set
            {
                if (value == Speed) return;
                
                speed = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Speed"));
            }
        }
		/// <summary>
        /// I2C device address
        /// </summary>
        public byte Device
        {
            get 
            {
                return device;
            }
            set
            {
                if (value == Device) return;
                
                device = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Device"));
            }
        }
		/// <summary>
        /// Register address on the I2C device
        /// </summary>
        public byte Register
        {
            get 
            {
                return register;
            }
            set
            {
                if (value == Register) return;
                
                register = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Register"));
            }
        }
		/// <summary>
        /// Length of the I2C device register (number of bytes to read)
        /// </summary>
        public byte Length
        {
            get 
            {
                return length;
            }
            set
            {
                if (value == Length) return;
                
                length = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Length"));
            }
        }
		/// <summary>
        /// 4th correction value for rx power calculation
        /// </summary>
        public uint Pwr4
        {
            get 
            {
                return pwr4;
            }
            set
            {
                if (value == Pwr4) return;
                
                pwr4 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Pwr4"));
            }
        }
		/// <summary>
        /// 3rd correction value for rx power calculation
        /// </summary>
        public uint Pwr3
        {
            get 
            {
                return pwr3;
            }
            set
            {
                if (value == Pwr3) return;
                
                pwr3 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Pwr3"));
            }
        }
		/// <summary>
        /// 2nd correction value for rx power calculation
        /// </summary>
        public uint Pwr2
        {
            get 
            {
                return pwr2;
            }
            set
            {
                if (value == Pwr2) return;
                
                pwr2 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Pwr2"));
            }
        }
		/// <summary>
        /// 1st correction value for rx power calculation
        /// </summary>
        public uint Pwr1
        {
            get 
            {
                return pwr1;
            }
            set
            {
                if (value == Pwr1) return;
                
                pwr1 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Pwr1"));
            }
        }
		/// <summary>
        /// 0th correction value for rx power calculation
        /// </summary>
        public uint Pwr0
        {
            get 
            {
                return pwr0;
            }
            set
            {
                if (value == Pwr0) return;
                
                pwr0 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Pwr0"));
            }
        }
		

        #region Implement Value Comparers

        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="other">another <see cref="OltOpticalMonitoringParams"/> to compare to.</param>
        /// <returns>
        /// true if this and <see cref="OltOpticalMonitoringParams"/> have the same value; otherwise, false.
        /// </returns>
        public bool Equals(OltOpticalMonitoringParams other)
        {
            // test the reference
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            
            // Every field is compared; the Pwr values are compared as raw bits, so two patterns
            // that would mean the same float still count as different.
            var result = HardwareType.Equals(other.HardwareType);
            result = result && Bus.Equals(other.Bus);
            result = result && Speed.Equals(other.Speed);
            result = result && Device.Equals(other.Device);
            result = result && Register.Equals(other.Register);
            result = result && Length.Equals(other.Length);
            result = result && Pwr4.Equals(other.Pwr4);
            result = result && Pwr3.Equals(other.Pwr3);
            result = result && Pwr2.Equals(other.Pwr2);
            result = result && Pwr1.Equals(other.Pwr1);
            result = result && Pwr0.Equals(other.Pwr0);

            return result;
        }

        #endregion //Implement Value Comparers

        #region Implementation of PackableNotifyBase

        /// <summary>
        /// Packs this object into the given <see cref="BinaryWriter"/> object
        /// </summary>
        /// <param name="writer">The binary writer</param>
        public override void Pack(BinaryWriter writer)
        {
			
            // The fixed layout is six single bytes followed by five 4-byte values, 26 bytes in
            // all. BinaryWriter writes the uint values little-endian.
            writer.Write((byte)HardwareType);
writer.Write(Bus);
writer.Write(Speed);
writer.Write(Device);
writer.Write(Register);
writer.Write(Length);
// The Pwr values are written from 4 down to 0; Unpack reads them in the same order.
writer.Write(Pwr4);
writer.Write(Pwr3);
writer.Write(Pwr2);
writer.Write(Pwr1);
writer.Write(Pwr0);

        }
        #endregion //Implementation of PackableNotifyBase

        #region Implementation of ICustomType

        /// <summary>
        /// Instantiates a new <see cref="ICustomType"/> object that is a copy of itself.
        /// </summary>
        /// <returns>
        /// A new <see cref="ICustomType"/> object that is a copy of this instance.
        /// </returns>
        public OltOpticalMonitoringParams Clone()
        {
            // Builds the copy through the properties, so change events fire on the new instance
            // for every field that is not zero.
            var retVal = new OltOpticalMonitoringParams();

            retVal.HardwareType = HardwareType;
			retVal.Bus = Bus;
			retVal.Speed = Speed;
			retVal.Device = Device;
			retVal.Register = Register;
			retVal.Length = Length;
			retVal.Pwr4 = Pwr4;
			retVal.Pwr3 = Pwr3;
			retVal.Pwr2 = Pwr2;
			retVal.Pwr1 = Pwr1;
			retVal.Pwr0 = Pwr0;
			

            return retVal;
        }
        #endregion //Implementation of ICustomType

        #region Implement IHasByteLength

        /// <summary>
        ///  Returns the length in bytes of the object.
        /// </summary>
        /// <returns>Length of the object.</returns>
        public int GetByteLength()
        {
            // 6 single bytes plus 5 times 4 bytes gives 26. This must be changed together with
            // Pack and Unpack.
            var retVal = 0;
			
            // Length of byte HardwareType
            retVal++;
			
            // Length of byte Bus
            retVal++;
			
            // Length of byte Speed
            retVal++;
			
            // Length of byte Device
            retVal++;
			
            // Length of byte Register
            retVal++;
			
            // Length of byte Length
            retVal++;
			
            // Length of uint Pwr4
            retVal = retVal + 4;
			
            // Length of uint Pwr3
            retVal = retVal + 4;
			
            // Length of uint Pwr2
            retVal = retVal + 4;
			
            // Length of uint Pwr1
            retVal = retVal + 4;
			
            // Length of uint Pwr0
            retVal = retVal + 4;
            return retVal;
        }
        /// <summary>
        /// Unpacks this object from the provided reader
        /// </summary>
        /// <param name="reader">Reader to extract this type from</param>
        public override void Unpack(BinaryReader reader)
        {
	
            try
            {
                // The byte is cast straight to the enum, so a value that is not defined in the
                // enum is kept as it is rather than rejected.
                HardwareType = (OltOpticalHardwareType)reader.ReadByte();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("HardwareType");
            }
          
            try
            {
                Bus = reader.ReadByte();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Bus");
            }
          
            try
            {
                Speed = reader.ReadByte();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Speed");
            }
          
            try
            {
                Device = reader.ReadByte();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Device");
            }
          
            try
            {
                Register = reader.ReadByte();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Register");
            }
          
            try
            {
                Length = reader.ReadByte();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Length");
            }
          
            try
            {
                // Read little-endian as raw bits, matching Pack.
                Pwr4 = reader.ReadUInt32();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Pwr4");
            }
          
            try
            {
                Pwr3 = reader.ReadUInt32();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Pwr3");
            }
          
            try
            {
                Pwr2 = reader.ReadUInt32();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Pwr2");
            }
          
            try
            {
                Pwr1 = reader.ReadUInt32();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Pwr1");
            }
          
            try
            {
                // Unlike the rule actions, no trailing bytes are collected here; anything after
                // Pwr0 is left unread in the stream.
                Pwr0 = reader.ReadUInt32();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Pwr0");
            }
            
        }
        #endregion //Implement IHasByteLength

        #region Implementation of ICloneable

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        object ICloneable.Clone()
        {
            // Explicit interface implementation, so the public Clone can return the typed copy.
            return Clone();
        }

        #endregion //Implementation of ICloneable


    }

    /// <summary>
    /// Header-only message descriptor for grouping the different members of the OltOpticalMonitoringParams structure in documents and other code
    /// </summary>
	internal class OltOpticalMonitoringParamsDescriptor : StructureDescriptor<OltOpticalMonitoringParams>
    {
        /// <summary>
        /// Header-only message descriptor.
        /// </summary>
        public OltOpticalMonitoringParamsDescriptor()
            : base("OltOpticalMonitoringParams", "OLT Optical Monitoring Params", "Configuration for OLT optical power monitoring feature", Categories.OltLowLevel, null)
        {
        }

        #region Implement StructureDescriptor<OltOpticalMonitoringParams>

        /// <summary>
        /// Provides a description of fields within this message
        /// </summary>
        /// <returns>An enumeration of all the fields within this message (Not including header / footer)</returns>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            // Listed in the same order as the packed layout.
            return new IFieldDescriptor[]
			{
				new OltOpticalMonitoringParams_HardwareTypeFieldDescriptor(),
				new OltOpticalMonitoringParams_BusFieldDescriptor(),
				new OltOpticalMonitoringParams_SpeedFieldDescriptor(),
				new OltOpticalMonitoringParams_DeviceFieldDescriptor(),
				new OltOpticalMonitoringParams_RegisterFieldDescriptor(),
				new OltOpticalMonitoringParams_LengthFieldDescriptor(),
				new OltOpticalMonitoringParams_Pwr4FieldDescriptor(),
				new OltOpticalMonitoringParams_Pwr3FieldDescriptor(),
				new OltOpticalMonitoringParams_Pwr2FieldDescriptor(),
				new OltOpticalMonitoringParams_Pwr1FieldDescriptor(),
				new OltOpticalMonitoringParams_Pwr0FieldDescriptor()
			};
        }

        #endregion //Implement StructureDescriptor<OltOpticalMonitoringParams>
    }
    #endregion

	#region FieldDescriptors

	internal class OltOpticalMonitoringParams_HardwareTypeFieldDescriptor : FieldDescriptor<OltOpticalHardwareType, OltOpticalMonitoringParams>
    {
        public OltOpticalMonitoringParams_HardwareTypeFieldDescriptor()
        : base("HardwareType", "Hardware Type", "Optical hardware type")
        {
        }

        #region Implement IMessageFieldDescriptor<OltOpticalMonitoringParams,OltOpticalHardwareType>

        /// <summary>
        /// Gets the HardwareType
        /// </summary>
        /// <param name="parent">The parent object</param>
        /// <returns>The HardwareType</returns>
        public override OltOpticalHardwareType GetValue(OltOpticalMonitoringParams parent)
        {
            return parent.HardwareType;
        }

        /// <summary>
        /// Sets the HardwareType
        /// </summary>
        /// <param name="parent">The parent object</param>
        /// <param name="value">The HardwareType</param>
        public override void SetValue(OltOpticalMonitoringParams parent, OltOpticalHardwareType value)
        {
            parent.HardwareType = value;
        }

        #endregion
    }
	internal class OltOpticalMonitoringParams_BusFieldDescriptor : FieldDescriptor<byte, OltOpticalMonitoringParams>
    {
        public OltOpticalMonitoringParams_BusFieldDescriptor()
        : base("Bus", "Bus", "Which I2C bus to use")
        {
        }

        #region Implement IMessageFieldDescriptor<OltOpticalMonitoringParams,byte>

        /// <summary>
        /// Gets the Bus
        /// </summary>
        /// <param name="parent">The parent object</param>
        /// <returns>The Bus</returns>
        public override byte GetValue(OltOpticalMonitoringParams parent)
        {
            return parent.Bus;
        }

        /// <summary>
        /// Sets the Bus
        /// </summary>
        /// <param name="parent">The parent object</param>
        /// <param name="value">The Bus</param>
        public override void SetValue(OltOpticalMonitoringParams parent, byte value)
        {
            parent.Bus = value;
        }

        #endregion
    }
	internal class OltOpticalMonitoringParams_SpeedFieldDescriptor : FieldDescriptor<byte, OltOpticalMonitoringParams>
    {
        public OltOpticalMonitoringParams_SpeedFieldDescriptor()
        : base("Speed", "Speed", "I2C operating speed in kHz")
        {
        }

        #region Implement IMessageFieldDescriptor<OltOpticalMonitoringParams,byte>

        /// <summary>
        /// Gets the Speed
        /// </summary>
        /// <param name="parent">The parent object</param>
        /// <returns>The Speed</returns>
        public override byte GetValue(OltOpticalMonitoringParams parent)
        {
            return parent.Speed;
        }

        /// <summary>
        /// Sets the Speed
        /// </summary>
        /// <param name="parent">The parent object</param>
        /// <param name="value">The Speed</param>
        public override void SetValue(OltOpticalMonitoringParams parent, byte value)
        {
            parent.Speed = value;
        }

        #endregion
    }
	internal class OltOpticalMonitoringParams_DeviceFieldDescriptor : FieldDescriptor<byte, OltOpticalMonitoringParams>
    {
        /// <summary>
        /// The description mentions one address as an example; the code accepts any byte value.
        /// </summary>
        public OltOpticalMonitoringParams_DeviceFieldDescriptor()
        : base("Device", "Device", "I2C device address (0xA2 for SFF-8472 compliant devices)")
        {
        }

        #region Implement IMessageFieldDescriptor<OltOpticalMonitoringParams,byte>

        /// <summary>
        /// Gets the Device
        /// </summary>
        /// <param name="parent">The parent object</param>
        /// <returns>The Device</returns>
        public override byte GetValue(OltOpticalMonitoringParams parent)
        {
            return parent.Device;
        }

        /// <summary>
        /// Sets the Device
        /// </summary>
        /// <param name="parent">The parent object</param>
        /// <param name="value">The Device</param>
        public override void SetValue(OltOpticalMonitoringParams parent, byte value)
        {
            parent.Device = value;
        }

        #endregion
    }
	internal class OltOpticalMonitoringParams_RegisterFieldDescriptor : FieldDescriptor<byte, OltOpticalMonitoringParams>
    {
        public OltOpticalMonitoringParams_RegisterFieldDescriptor()
        : base("Register", "Register", "Register address on the I2C device")
        {
        }

        #region Implement IMessageFieldDescriptor<OltOpticalMonitoringParams,byte>

        /// <summary>
        /// Gets the Register
        /// </summary>
        /// <param name="parent">The parent object</param>
        /// <returns>The Register</returns>
        public override byte GetValue(OltOpticalMonitoringParams parent)
        {
            return parent.Register;
        }

        /// <summary>
        /// Sets the Register
        /// </summary>
        /// <param name="parent">The parent object</param>
        /// <param name="value">The Register</param>
        public override void SetValue(OltOpticalMonitoringParams parent, byte value)
        {
            parent.Register = value;
        }

        #endregion
    }
	internal class OltOpticalMonitoringParams_LengthFieldDescriptor : FieldDescriptor<byte, OltOpticalMonitoringParams>
    {
        public OltOpticalMonitoringParams_LengthFieldDescriptor()
        : base("Length", "Length", "Length of the I2C device register (number of bytes to read)")
        {
        }

        #region Implement IMessageFieldDescriptor<OltOpticalMonitoringParams,byte>

        /// <summary>
        /// Gets the Length
        /// </summary>
        /// <param name="parent">The parent object</param>
        /// <returns>The Length</returns>
        public override byte GetValue(OltOpticalMonitoringParams parent)
        {
            return parent.Length;
        }

        /// <summary>
        /// Sets the Length
        /// </summary>
        /// <param name="parent">The parent object</param>
        /// <param name="value">The Length</param>
        public override void SetValue(OltOpticalMonitoringParams parent, byte value)
        {
            parent.Length = value;
        }

        #endregion
    }
	internal class OltOpticalMonitoringParams_Pwr4FieldDescriptor : FieldDescriptor<uint, OltOpticalMonitoringParams>
    {
        /// <summary>
        /// The field is carried as a uint, so tools that display it as a float have to reinterpret
        /// its bits.
        /// </summary>
        public OltOpticalMonitoringParams_Pwr4FieldDescriptor()
        : base("Pwr4", "Pwr4", "4th correction value for rx power calculation -- IEEE 754 single precision floating point number")
        {
        }

        #region Implement IMessageFieldDescriptor<OltOpticalMonitoringParams,uint>

        /// <summary>
        /// Gets the Pwr4
        /// </summary>
        /// <param name="parent">The parent object</param>
        /// <returns>The Pwr4</returns>
        public override uint GetValue(OltOpticalMonitoringParams parent)
        {
            return parent.Pwr4;
        }

        /// <summary>
        /// Sets the Pwr4
        /// </summary>
        /// <param name="parent">The parent object</param>
        /// <param name="value">The Pwr4</param>
        public override void SetValue(OltOpticalMonitoringParams parent, uint value)
        {
            parent.Pwr4 = value;
        }

        #endregion
    }
	internal class OltOpticalMonitoringParams_Pwr3FieldDescriptor : FieldDescriptor<uint, OltOpticalMonitoringParams>
    {
        public OltOpticalMonitoringParams_Pwr3FieldDescriptor()
        : base("Pwr3", "Pwr3", "3rd correction value for rx power calculation -- IEEE 754 single precision floating point number")
        {
        }

        #region Implement IMessageFieldDescriptor<OltOpticalMonitoringParams,uint>

        /// <summary>
        /// Gets the Pwr3
        /// </summary>
        /// <param name="parent">The parent object</param>
        /// <returns>The Pwr3</returns>
        public override uint GetValue(OltOpticalMonitoringParams parent)
        {
            return parent.Pwr3;
        }

        /// <summary>
        /// Sets the Pwr3
        /// </summary>
        /// <param name="parent">The parent object</param>
        /// <param name="value">The Pwr3</param>
        public override void SetValue(OltOpticalMonitoringParams parent, uint value)
        {
            parent.Pwr3 = value;
        }

        #endregion
    }
	internal class OltOpticalMonitoringParams_Pwr2FieldDescriptor : FieldDescriptor<uint, OltOpticalMonitoringParams>
    {
        public OltOpticalMonitoringParams_Pwr2FieldDescriptor()
        : base("Pwr2", "Pwr2", "2nd correction value for rx power calculation -- IEEE 754 single precision floating point number")
        {
        }

        #region Implement IMessageFieldDescriptor<OltOpticalMonitoringParams,uint>

        /// <summary>
        /// Gets the Pwr2
        /// </summary>
        /// <param name="parent">The parent object</param>
        /// <returns>The Pwr2</returns>
        public override uint GetValue(OltOpticalMonitoringParams parent)
        {
            return parent.Pwr2;
        }

        /// <summary>
        /// Sets the Pwr2
        /// </summary>
        /// <param name="parent">The parent object</param>
        /// <param name="value">The Pwr2</param>
        public override void SetValue(OltOpticalMonitoringParams parent, uint value)
        {
            parent.Pwr2 = value;
        }

        #endregion
    }
	internal class OltOpticalMonitoringParams_Pwr1FieldDescriptor : FieldDescriptor<uint, OltOpticalMonitoringParams>
    {
        public OltOpticalMonitoringParams_Pwr1FieldDescriptor()
        : base("Pwr1", "Pwr1", "1st correction value for rx power calculation -- IEEE 754 single precision floating point number")
        {
        }

        #region Implement IMessageFieldDescriptor<OltOpticalMonitoringParams,uint>

        /// <summary>
        /// Gets the Pwr1
        /// </summary>
        /// <param name="parent">The parent object</param>
        /// <returns>The Pwr1</returns>
        public override uint GetValue(OltOpticalMonitoringParams parent)
        {
            return parent.Pwr1;
        }

        /// <summary>
        /// Sets the Pwr1
        /// </summary>
        /// <param name="parent">The parent object</param>
        /// <param name="value">The Pwr1</param>
        public override void SetValue(OltOpticalMonitoringParams parent, uint value)
        {
            parent.Pwr1 = value;
        }

        #endregion
    }
	internal class OltOpticalMonitoringParams_Pwr0FieldDescriptor : FieldDescriptor<uint, OltOpticalMonitoringParams>
    {
        public OltOpticalMonitoringParams_Pwr0FieldDescriptor()
        : base("Pwr0", "Pwr0", "0th correction value for rx power calculation -- IEEE 754 single precision floating point number")
        {
        }

        #region Implement IMessageFieldDescriptor<OltOpticalMonitoringParams,uint>

        /// <summary>
        /// Gets the Pwr0
        /// </summary>
        /// <param name="parent">The parent object</param>
        /// <returns>The Pwr0</returns>
        public override uint GetValue(OltOpticalMonitoringParams parent)
        {
            return parent.Pwr0;
        }

        /// <summary>
        /// Sets the Pwr0
        /// </summary>
        /// <param name="parent">The parent object</param>
        /// <param name="value">The Pwr0</param>
        public override void SetValue(OltOpticalMonitoringParams parent, uint value)
        {
            parent.Pwr0 = value;
        }

        #endregion
    }
	#endregion //FieldDescriptors
}
