/*
 * Describes the OltOpticalMonitoringParams structure to the message framework. It supplies display
 * names, a description and the OltLowLevel category, and lists eleven field descriptors, one for
 * each property of the structure. Each nested field descriptor reads or writes one property of an
 * OltOpticalMonitoringParams instance that arrives as a plain Object. It first rejects null with
 * ArgumentNullException, then rejects with ArgumentException any object whose runtime type is
 * neither OltOpticalMonitoringParams nor derived from it. None of the descriptors keeps state, so
 * the only state involved is the structure instance the caller passes to each call.
 */
#region Using directives

using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

#endregion

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Every member either returns a constant or builds new descriptor objects, so the class has no
    /// instance state and its answers do not depend on call order.
    /// </summary>
    internal sealed class OltOpticalMonitoringParamsDescriptor : StructureDescriptor<OltOpticalMonitoringParams>
    {
        public override String ShortName { get { return "OltOpticalMonitoringParams"; } }
        public override String LongName { get { return "OLT Optical Monitoring Params"; } }
        public override String Description { get { return "Configuration for OLT optical power monitoring feature"; } }

        public override ICategory Category
        {
            get { return Categories.OltLowLevel; }
        }

        /// <summary>
        /// Returns null, so this structure supplies no length-field information of its own.
        /// </summary>
        public override ILengthFieldInfo LengthFieldInfo
        {
            get { return null; }
        }

        /// <summary>
        /// Builds a new array on every call, so two enumerations yield distinct descriptor objects.
        /// The order runs from the hardware type through the five single-byte I2C settings (bus,
        /// speed, device, register, length) to the five correction values, which are listed from
        /// Pwr4 down to Pwr0. Any code that walks the fields by position depends on this order, so
        /// reordering the array changes which field sits at each index.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
                   {
                        new HardwareTypeFieldDescriptor(), 
                        new BusFieldDescriptor(), 
                        new SpeedFieldDescriptor(), 
                        new DeviceFieldDescriptor(), 
                        new RegisterFieldDescriptor(), 
                        new LengthFieldDescriptor(), 
                        new Pwr4FieldDescriptor(), 
                        new Pwr3FieldDescriptor(), 
                        new Pwr2FieldDescriptor(), 
                        new Pwr1FieldDescriptor(), 
                        new Pwr0FieldDescriptor(), 
                   };
        }
        /// <summary>
        /// Exposes HardwareType through its OltOpticalHardwareType enum type, so values read or
        /// written through this descriptor keep that enum type instead of a raw number.
        /// </summary>
        private class HardwareTypeFieldDescriptor : FieldDescriptor<OltOpticalHardwareType>
        {
            public override String ShortName { get { return "HardwareType"; } }
            public override String LongName { get { return "Hardware Type"; } }
            public override String Description { get { return "Optical hardware type"; } }

            public override OltOpticalHardwareType GetValue(Object parent)
            {
                // Null is tested before the type check, so a null parent produces
                // ArgumentNullException rather than the ArgumentException used for a wrong type.
                if (parent == null)
                    throw new ArgumentNullException("parent");

                // IsAssignableFrom on the runtime type accepts OltOpticalMonitoringParams and any
                // type derived from it. Any other object, for example an OltQueueLabel, falls
                // through to the ArgumentException below instead of failing in the cast.
                if (parent != null && typeof(OltOpticalMonitoringParams).IsAssignableFrom(parent.GetType()))
                {
                    return ((OltOpticalMonitoringParams)parent).HardwareType;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes the value straight into the property. The descriptor checks only the parent,
            /// not the value, so whatever enum value is passed is stored as given.
            /// </summary>
            public override void SetValue(Object parent, OltOpticalHardwareType value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(OltOpticalMonitoringParams).IsAssignableFrom(parent.GetType()))
                {
                    ((OltOpticalMonitoringParams)parent).HardwareType = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Bus, Speed, Device, Register and Length are all single bytes, so each can hold 0 to 255,
        /// and their setters pass the byte through unchanged.
        /// </summary>
        private class BusFieldDescriptor : FieldDescriptor<Byte>
        {
            public override String ShortName { get { return "Bus"; } }
            public override String LongName { get { return "Bus"; } }
            public override String Description { get { return "Which I2C bus to use"; } }

            /// <summary>
            /// Uses the same two-stage check as the HardwareType accessor: null first, then the
            /// runtime type.
            /// </summary>
            public override Byte GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(OltOpticalMonitoringParams).IsAssignableFrom(parent.GetType()))
                {
                    return ((OltOpticalMonitoringParams)parent).Bus;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Stores the bus byte on the given instance in place; no copy of the structure is
            /// made.
            /// </summary>
            public override void SetValue(Object parent, Byte value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(OltOpticalMonitoringParams).IsAssignableFrom(parent.GetType()))
                {
                    ((OltOpticalMonitoringParams)parent).Bus = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// The description gives this byte in kHz, so the largest speed it can carry is 255 kHz.
        /// </summary>
        private class SpeedFieldDescriptor : FieldDescriptor<Byte>
        {
            public override String ShortName { get { return "Speed"; } }
            public override String LongName { get { return "Speed"; } }
            public override String Description { get { return "I2C operating speed in kHz"; } }

            public override Byte GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                // A wrong-typed parent throws ArgumentException; it does not return a default
                // byte.
                if (parent != null && typeof(OltOpticalMonitoringParams).IsAssignableFrom(parent.GetType()))
                {
                    return ((OltOpticalMonitoringParams)parent).Speed;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(Object parent, Byte value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(OltOpticalMonitoringParams).IsAssignableFrom(parent.GetType()))
                {
                    ((OltOpticalMonitoringParams)parent).Speed = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Holds the device address as one raw byte; the descriptor neither shifts nor masks it, so
        /// the value read back is exactly the value set.
        /// </summary>
        private class DeviceFieldDescriptor : FieldDescriptor<Byte>
        {
            public override String ShortName { get { return "Device"; } }
            public override String LongName { get { return "Device"; } }
            public override String Description { get { return "I2C device address (0xA2 for SFF-8472 compliant devices)"; } }

            public override Byte GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(OltOpticalMonitoringParams).IsAssignableFrom(parent.GetType()))
                {
                    return ((OltOpticalMonitoringParams)parent).Device;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Overwrites the Device property of the passed instance and returns at once; the
            /// trailing throw is reached only for a wrong type.
            /// </summary>
            public override void SetValue(Object parent, Byte value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(OltOpticalMonitoringParams).IsAssignableFrom(parent.GetType()))
                {
                    ((OltOpticalMonitoringParams)parent).Device = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// The register address is a single byte, so registers 0 to 255 on the device can be named.
        /// </summary>
        private class RegisterFieldDescriptor : FieldDescriptor<Byte>
        {
            public override String ShortName { get { return "Register"; } }
            public override String LongName { get { return "Register"; } }
            public override String Description { get { return "Register address on the I2C device"; } }

            public override Byte GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(OltOpticalMonitoringParams).IsAssignableFrom(parent.GetType()))
                {
                    return ((OltOpticalMonitoringParams)parent).Register;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(Object parent, Byte value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(OltOpticalMonitoringParams).IsAssignableFrom(parent.GetType()))
                {
                    ((OltOpticalMonitoringParams)parent).Register = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// The byte count to read is a single byte, so at most 255 bytes can be requested. Zero is
        /// stored like any other value.
        /// </summary>
        private class LengthFieldDescriptor : FieldDescriptor<Byte>
        {
            public override String ShortName { get { return "Length"; } }
            public override String LongName { get { return "Length"; } }
            public override String Description { get { return "Length of the I2C device register (number of bytes to read)"; } }

            public override Byte GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(OltOpticalMonitoringParams).IsAssignableFrom(parent.GetType()))
                {
                    return ((OltOpticalMonitoringParams)parent).Length;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes the count as given; nothing here ties it to Register or Device.
            /// </summary>
            public override void SetValue(Object parent, Byte value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(OltOpticalMonitoringParams).IsAssignableFrom(parent.GetType()))
                {
                    ((OltOpticalMonitoringParams)parent).Length = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// The Pwr fields hold the raw 32-bit pattern of an IEEE 754 single, not a number, and the
        /// descriptor does no conversion. To store the float 1.0 a caller sets 0x3F800000; setting
        /// the integer 1 instead stores the bits of the smallest positive denormal, about 1.4e-45.
        /// </summary>
        private class Pwr4FieldDescriptor : FieldDescriptor<UInt32>
        {
            public override String ShortName { get { return "Pwr4"; } }
            public override String LongName { get { return "Pwr4"; } }
            public override String Description { get { return "4th correction value for rx power calculation -- IEEE 754 single precision floating point number"; } }

            /// <summary>
            /// Returns the stored bits unchanged. A caller who wants the float can reinterpret
            /// them, for example with BitConverter.ToSingle over BitConverter.GetBytes(value).
            /// </summary>
            public override UInt32 GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(OltOpticalMonitoringParams).IsAssignableFrom(parent.GetType()))
                {
                    return ((OltOpticalMonitoringParams)parent).Pwr4;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Takes bits, not a float, so a float value must be reinterpreted before it is passed
            /// in, not cast.
            /// </summary>
            public override void SetValue(Object parent, UInt32 value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(OltOpticalMonitoringParams).IsAssignableFrom(parent.GetType()))
                {
                    ((OltOpticalMonitoringParams)parent).Pwr4 = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Handles the raw bits the same way as Pwr4; only the property it touches differs.
        /// </summary>
        private class Pwr3FieldDescriptor : FieldDescriptor<UInt32>
        {
            public override String ShortName { get { return "Pwr3"; } }
            public override String LongName { get { return "Pwr3"; } }
            public override String Description { get { return "3rd correction value for rx power calculation -- IEEE 754 single precision floating point number"; } }

            public override UInt32 GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                // Returns Pwr3 from the passed instance after the null and type checks; the other
                // Pwr values are not read.
                if (parent != null && typeof(OltOpticalMonitoringParams).IsAssignableFrom(parent.GetType()))
                {
                    return ((OltOpticalMonitoringParams)parent).Pwr3;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(Object parent, UInt32 value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(OltOpticalMonitoringParams).IsAssignableFrom(parent.GetType()))
                {
                    ((OltOpticalMonitoringParams)parent).Pwr3 = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Another IEEE 754 bit-pattern field, read and written without conversion.
        /// </summary>
        private class Pwr2FieldDescriptor : FieldDescriptor<UInt32>
        {
            public override String ShortName { get { return "Pwr2"; } }
            public override String LongName { get { return "Pwr2"; } }
            public override String Description { get { return "2nd correction value for rx power calculation -- IEEE 754 single precision floating point number"; } }

            public override UInt32 GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(OltOpticalMonitoringParams).IsAssignableFrom(parent.GetType()))
                {
                    return ((OltOpticalMonitoringParams)parent).Pwr2;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets only Pwr2; the other four correction values on the instance stay as they were.
            /// </summary>
            public override void SetValue(Object parent, UInt32 value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(OltOpticalMonitoringParams).IsAssignableFrom(parent.GetType()))
                {
                    ((OltOpticalMonitoringParams)parent).Pwr2 = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Same shape as the other Pwr descriptors. The UInt32 type covers every float bit pattern,
        /// including NaN and infinity encodings.
        /// </summary>
        private class Pwr1FieldDescriptor : FieldDescriptor<UInt32>
        {
            public override String ShortName { get { return "Pwr1"; } }
            public override String LongName { get { return "Pwr1"; } }
            public override String Description { get { return "1st correction value for rx power calculation -- IEEE 754 single precision floating point number"; } }

            public override UInt32 GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(OltOpticalMonitoringParams).IsAssignableFrom(parent.GetType()))
                {
                    return ((OltOpticalMonitoringParams)parent).Pwr1;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Stores the bits as given, with no check on the parent's other fields.
            /// </summary>
            public override void SetValue(Object parent, UInt32 value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(OltOpticalMonitoringParams).IsAssignableFrom(parent.GetType()))
                {
                    ((OltOpticalMonitoringParams)parent).Pwr1 = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// The last entry GetFields returns. Like the other Pwr descriptors it stores the float's
        /// bits, so a value such as -0.5 is passed as 0xBF000000.
        /// </summary>
        private class Pwr0FieldDescriptor : FieldDescriptor<UInt32>
        {
            public override String ShortName { get { return "Pwr0"; } }
            public override String LongName { get { return "Pwr0"; } }
            public override String Description { get { return "0th correction value for rx power calculation -- IEEE 754 single precision floating point number"; } }

            public override UInt32 GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                // Only an OltOpticalMonitoringParams, or a type derived from it, reaches the cast;
                // anything else throws below.
                if (parent != null && typeof(OltOpticalMonitoringParams).IsAssignableFrom(parent.GetType()))
                {
                    return ((OltOpticalMonitoringParams)parent).Pwr0;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes Pwr0 in place on the passed instance; a null or wrong-typed parent throws
            /// before anything is changed.
            /// </summary>
            public override void SetValue(Object parent, UInt32 value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(OltOpticalMonitoringParams).IsAssignableFrom(parent.GetType()))
                {
                    ((OltOpticalMonitoringParams)parent).Pwr0 = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
