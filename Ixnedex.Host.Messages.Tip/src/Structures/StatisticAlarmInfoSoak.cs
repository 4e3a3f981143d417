/*
 * Carries the settings for a soak-type statistic alarm on top of the fields of
 * StatisticAlarmInfoBase: a rising and a falling threshold, each a 32-bit unsigned value, and a
 * soak time and a clear time in seconds, each one byte. The constructor pins the alarm type to
 * Soak, and the overriding AlarmType setter rejects any other value, so an instance stays Soak.
 * Pack writes the base fields and then the four values. UnpackClassifiedFields reads the four
 * values back in that same order and then checks a length. The descriptor class exposes the four
 * values by name, so framework code can read and write them on an untyped object.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using MessageFramework;

    /// <summary>
    /// Provisioning to set up a statistic alarm for soaking
    /// </summary>
    public sealed class StatisticAlarmInfoSoak : StatisticAlarmInfoBase, IEquatable<StatisticAlarmInfoSoak>
    {
        /// <summary>
        /// Field order here is the wire order used by Pack, UnpackClassifiedFields and
        /// GetSpecificByteLength: 4 + 4 + 1 + 1 bytes.
        /// </summary>
        private uint risingThreshold;
        private uint fallingThreshold;
        private byte soakTime;
        private byte clearTime;

        /// <summary>
        /// Initializes a new instance of the <see cref="StatisticAlarmInfoSoak"/> class.
        /// </summary>
        public StatisticAlarmInfoSoak()
        {
            // Every value starts at zero, so a default instance packs as ten zero bytes after the
            // base fields.
            this.risingThreshold = 0x00000000;
            this.fallingThreshold = 0x00000000;
            this.soakTime = 0x00;
            this.clearTime = 0x00;

            // Assigns through base so that the base setter stores the value. This class's own
            // AlarmType setter only validates and stores nothing, so assigning through it would
            // leave the base value unchanged.
            base.AlarmType = StatisticAlarmType.Soak;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StatisticAlarmInfoSoak"/> class.
        /// </summary>
        /// <param name="risingThreshold">
        /// Rising statistic threshold
        /// </param>
        /// <param name="fallingThreshold">
        /// Falling statistic threshold
        /// </param>
        /// <param name="soakTime">
        /// Soak time in seconds
        /// </param>
        /// <param name="clearTime">
        /// Clear time in seconds
        /// </param>
        public StatisticAlarmInfoSoak(uint risingThreshold, uint fallingThreshold, byte soakTime, byte clearTime) : this()
        {
            // The chained this() call runs first, so the alarm type is already Soak before these
            // values replace the zero defaults.
            this.risingThreshold = risingThreshold;
            this.fallingThreshold = fallingThreshold;
            this.soakTime = soakTime;
            this.clearTime = clearTime;
        }
        
        /// <summary>
        /// Rising statistic threshold
        /// </summary>
        public uint RisingThreshold
        {
            get
            {
                return this.risingThreshold;
            }

            set
            {
                this.risingThreshold = value;
            }
        }
        
        /// <summary>
        /// Falling statistic threshold
        /// </summary>
        public uint FallingThreshold
        {
            get
            {
                return this.fallingThreshold;
            }

            set
            {
                this.fallingThreshold = value;
            }
        }
        
        /// <summary>
        /// Soak time in seconds
        /// </summary>
        public byte SoakTime
        {
            get
            {
                return this.soakTime;
            }

            set
            {
                this.soakTime = value;
            }
        }
        
        /// <summary>
        /// Clear time in seconds
        /// </summary>
        public byte ClearTime
        {
            get
            {
                return this.clearTime;
            }

            set
            {
                this.clearTime = value;
            }
        }
        /// <summary>
        /// The getter reads the base value. The setter is a check only: assigning Soak does
        /// nothing, and any other value throws MessageFrameworkOperationException, so the type
        /// cannot change after construction.
        /// </summary>
        public override StatisticAlarmType AlarmType
        {
            get
            {
                return base.AlarmType;
            }

            set
            {
                if (value != StatisticAlarmType.Soak)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Soak");
                }
            }
        }
        /// <summary>
        /// True only when the base part and all four values match; a null argument gives false.
        /// </summary>
        public bool Equals(StatisticAlarmInfoSoak other)
        {
            if (other == null)
            {
                return false;
            }

            return base.Equals(other) && this.RisingThreshold.Equals(other.RisingThreshold) && this.FallingThreshold.Equals(other.FallingThreshold) && this.SoakTime.Equals(other.SoakTime) && this.ClearTime.Equals(other.ClearTime);
        }

        /// <summary>
        /// Handles comparison through a StatisticAlarmInfoBase reference. Null or any other
        /// alarm-info class gives false; otherwise the typed Equals above decides.
        /// </summary>
        public override bool Equals(StatisticAlarmInfoBase other)
        {
            return other != null && typeof(StatisticAlarmInfoSoak).IsAssignableFrom(other.GetType()) && this.Equals((StatisticAlarmInfoSoak)other);
        }

        /// <summary>
        /// Base fields go first, then the four values in field order. BinaryWriter writes each uint
        /// as four little-endian bytes and each byte as one, so a rising threshold of 300 is
        /// written as 2C 01 00 00.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write(this.RisingThreshold);
            writer.Write(this.FallingThreshold);
            writer.Write(this.SoakTime);
            writer.Write(this.ClearTime);
        }

        /// <summary>
        /// Builds a fresh instance, whose constructor already sets the type to Soak, and copies the
        /// four values. Being value types, they carry no shared state into the copy.
        /// </summary>
        public StatisticAlarmInfoSoak CloneSpecific()
        {
            StatisticAlarmInfoSoak _result = new StatisticAlarmInfoSoak();
            _result.RisingThreshold = this.RisingThreshold;
            _result.FallingThreshold = this.FallingThreshold;
            _result.SoakTime = this.SoakTime;
            _result.ClearTime = this.ClearTime;
            return _result;
        }

        /// <summary>
        /// Sums the bytes Pack writes after the base fields: 4 (rising) + 4 (falling) + 1 (soak) +
        /// 1 (clear) = 10. A change to Pack must be mirrored here.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int i = 0;
            i += 0x00000004;
            i += 0x00000004;
            i += 0x00000001;
            i += 0x00000001;
            return i;
        }
        
        /// <summary>
        /// Reads the four values in the order Pack writes them, then compares the length given by
        /// the caller with AlarmInfoLen. The check runs after the reads, so on a mismatch the
        /// fields already hold the new values and the reader has moved ten bytes on when the
        /// exception is thrown.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader, byte alarmInfoLen)
        {
            this.RisingThreshold = reader.ReadUInt32();
            this.FallingThreshold = reader.ReadUInt32();
            this.SoakTime = reader.ReadByte();
            this.ClearTime = reader.ReadByte();
            if (alarmInfoLen != this.AlarmInfoLen)
            {
                // The message lists the unpacked length first, then the length the caller
                // specified.
                throw new MessagePackingException(string.Format("Unpacked TLV length {0} did not match specified length {1}", this.AlarmInfoLen, alarmInfoLen));
            }
        }

        /// <summary>
        /// Overrides the base Clone to return the typed copy from CloneSpecific as object.
        /// </summary>
        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }

    /// <summary>
    /// Describes the structure to the message framework: its names, the Alarms category and one
    /// field descriptor per value.
    /// </summary>
    internal sealed class StatisticAlarmInfoSoakDescriptor : StructureDescriptor<StatisticAlarmInfoSoak>
    {
        public override string ShortName
        {
            get
            {
                return "StatisticAlarmInfoSoak";
            }
        }

        public override string LongName
        {
            get
            {
                return "Statistic Alarm Info Soak";
            }
        }

        public override string Description
        {
            get
            {
                return "Provisioning to set up a statistic alarm for soaking";
            }
        }

        public override ICategory Category
        {
            get
            {
                return Ixnedex.Host.Messages.Tip.Categories.Alarms;
            }
        }

        /// <summary>
        /// Lists the field descriptors in the same order in which the values are packed.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new RisingThresholdFieldDescriptor(),
                new FallingThresholdFieldDescriptor(),
                new SoakTimeFieldDescriptor(),
                new ClearTimeFieldDescriptor(),
            };
        }

        private class RisingThresholdFieldDescriptor : FieldDescriptor<uint>
        {
            public override string ShortName
            {
                get
                {
                    return "RisingThreshold";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Rising Threshold";
                }
            }

            public override string Description
            {
                get
                {
                    return "Rising statistic threshold";
                }
            }

            /// <summary>
            /// Checks in order: a null parent throws ArgumentNullException, a
            /// StatisticAlarmInfoSoak parent yields its value, and any other object throws
            /// ArgumentException.
            /// </summary>
            public override uint GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(StatisticAlarmInfoSoak).IsAssignableFrom(parent.GetType()))
                {
                    return ((StatisticAlarmInfoSoak)parent).RisingThreshold;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Same checks as GetValue. On a matching parent the value goes through the
            /// RisingThreshold property, which accepts any uint.
            /// </summary>
            public override void SetValue(object parent, uint value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(StatisticAlarmInfoSoak).IsAssignableFrom(parent.GetType()))
                {
                    ((StatisticAlarmInfoSoak)parent).RisingThreshold = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Same pattern as RisingThresholdFieldDescriptor, bound to FallingThreshold.
        /// </summary>
        private class FallingThresholdFieldDescriptor : FieldDescriptor<uint>
        {
            public override string ShortName
            {
                get
                {
                    return "FallingThreshold";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Falling Threshold";
                }
            }

            public override string Description
            {
                get
                {
                    return "Falling statistic threshold";
                }
            }

            public override uint GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(StatisticAlarmInfoSoak).IsAssignableFrom(parent.GetType()))
                {
                    return ((StatisticAlarmInfoSoak)parent).FallingThreshold;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            public override void SetValue(object parent, uint value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(StatisticAlarmInfoSoak).IsAssignableFrom(parent.GetType()))
                {
                    ((StatisticAlarmInfoSoak)parent).FallingThreshold = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Byte-typed descriptor for SoakTime with the same null and type checks, so values range
        /// from 0 to 255 seconds.
        /// </summary>
        private class SoakTimeFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get
                {
                    return "SoakTime";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Soak Time";
                }
            }

            public override string Description
            {
                get
                {
                    return "Soak time in seconds";
                }
            }

            public override byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(StatisticAlarmInfoSoak).IsAssignableFrom(parent.GetType()))
                {
                    return ((StatisticAlarmInfoSoak)parent).SoakTime;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Accepts any byte; 0 is the default set by the constructor.
            /// </summary>
            public override void SetValue(object parent, byte value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(StatisticAlarmInfoSoak).IsAssignableFrom(parent.GetType()))
                {
                    ((StatisticAlarmInfoSoak)parent).SoakTime = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Byte-typed descriptor for ClearTime, following the same checks as the others.
        /// </summary>
        private class ClearTimeFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get
                {
                    return "ClearTime";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Clear Time";
                }
            }

            public override string Description
            {
                get
                {
                    return "Clear time in seconds";
                }
            }

            public override byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(StatisticAlarmInfoSoak).IsAssignableFrom(parent.GetType()))
                {
                    return ((StatisticAlarmInfoSoak)parent).ClearTime;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Writes straight through the ClearTime property, with no range check beyond the byte
            /// type itself.
            /// </summary>
            public override void SetValue(object parent, byte value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(StatisticAlarmInfoSoak).IsAssignableFrom(parent.GetType()))
                {
                    ((StatisticAlarmInfoSoak)parent).ClearTime = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
    }
}
