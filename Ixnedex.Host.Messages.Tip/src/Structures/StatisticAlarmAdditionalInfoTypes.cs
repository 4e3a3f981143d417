using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region Statistic Alarm Additional Info Gpio
    /// <summary>
    /// GPIO purpose information for statistic alarms
    /// </summary>
    public sealed class StatisticAlarmAdditionalInfoGpio : StatisticAlarmAdditionalInfoBase, IEquatable<StatisticAlarmAdditionalInfoGpio>
    {
        /// <summary>
        /// Stored as one byte on the wire: Pack casts it to byte and unpacking casts a single byte
        /// back, so only the low byte of the value survives a round trip.
        /// </summary>
        private OltGpioPurpose gpioPurpose;

        /// <summary>
        /// Create a new StatisticAlarmAdditionalInfoGpio
        /// </summary>
        public StatisticAlarmAdditionalInfoGpio()
        {
            // The base setter is used so the classifier is stored. The override below only checks
            // the value and never stores it.
            gpioPurpose = OltGpioPurpose.Unused;
            // This must stay on base.InfoType. Assigning through the override would check the
            // value and then drop it, leaving the classifier unset.
            base.InfoType = StatisticAlarmAdditionalInfoType.Gpio;
        }

        /// <summary>
        /// Create a new StatisticAlarmAdditionalInfoGpio
        /// </summary>
        public StatisticAlarmAdditionalInfoGpio(OltGpioPurpose gpioPurpose) : this() 
        {
            // Goes through this() first, so the classifier is already Gpio when the purpose is
            // assigned.
            this.GpioPurpose = gpioPurpose;
        }

        /// <summary>
        /// GPIO purpose for this alarm
        /// </summary>
        public OltGpioPurpose GpioPurpose
        {
            get { return gpioPurpose; }
            set { gpioPurpose = value; }
        }

        #region Overloads

        /// <summary>
        /// Classifier for StatisticAlarmAdditionalInfoBase that specifies which child class will be used
        /// </summary>
        public override StatisticAlarmAdditionalInfoType InfoType
        {
            get { return base.InfoType; }
            // This setter only guards the value. Assigning Gpio again does nothing, and any other
            // value throws, so the classifier set in the constructor can never change.
            set { if (value != StatisticAlarmAdditionalInfoType.Gpio) throw new Host.MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from Gpio"); }
        }

        #endregion

        #region IEquatable<StatisticAlarmAdditionalInfoGpio> Members

        /// <summary>
        /// Determine if the current object is equal to another StatisticAlarmAdditionalInfoGpio
        /// </summary>
        public bool Equals(StatisticAlarmAdditionalInfoGpio other)
        {
            if (other == null) return false;

            // The boxed Equals compares enum values, so two purposes are equal only when their
            // underlying values match. The base comparison runs first so the shared fields must
            // also agree.
            return base.Equals(other) && ((object)GpioPurpose).Equals(other.GpioPurpose);
        }

        #endregion

        #region IEquatable<StatisticAlarmAdditionalInfoBase> Members

        /// <summary>
        /// Determine if the current object is equal to another StatisticAlarmAdditionalInfoBase
        /// </summary>
        public override bool Equals(StatisticAlarmAdditionalInfoBase other)
        {
            // The class is sealed, so this check passes only for another
            // StatisticAlarmAdditionalInfoGpio. A null or any other subtype is never equal.
            if (other != null && typeof(StatisticAlarmAdditionalInfoGpio).IsAssignableFrom(other.GetType())) return Equals((StatisticAlarmAdditionalInfoGpio)other);
            else return false;
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Pack object into a bitstream
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            //Pack parents fields
            base.Pack(writer);

            //Pack specific fields
            writer.Write((byte)GpioPurpose);
        }

        #endregion

        #region IClonable Members

        /// <summary>
        /// Create a copy of the class
        /// </summary>
        public StatisticAlarmAdditionalInfoGpio CloneSpecific()
        {
            // The new instance gets its classifier from the constructor, so only GpioPurpose needs
            // copying here.
            StatisticAlarmAdditionalInfoGpio clonedStructure = new StatisticAlarmAdditionalInfoGpio();

            //Clone fields
            clonedStructure.GpioPurpose = this.GpioPurpose;

            return clonedStructure;
        }

        #endregion

        #region IHasByteLength

        /// <summary>
        /// Get the byte length of this structure not including unparsedBytes or parents fields
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            // This must match the bytes Pack writes after the parent fields: one byte for
            // GpioPurpose.
            int length = 0;

            //GpioPurpose
            length += 1;

            //Return value
            return length;
        }

        #endregion

        #region PackableBase Members
        /// <summary>
        /// The reader passed in is already limited to this record. Everything left after
        /// GpioPurpose is therefore kept as unparsed bytes instead of being lost. An empty
        /// remainder gives an empty collection.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            //Throw out length, we have established the reader for this classifier, that includes type length aka remaining length

            //Unpack specific fields
            this.GpioPurpose = (OltGpioPurpose)reader.ReadByte();

            //Read in any unparsed bytes
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
        #endregion

        /// <summary>
        /// Create a copy of the class
        /// </summary>
        public override object Clone() { return CloneSpecific(); }
    }

    /// <summary>
    /// Describes the Gpio structure for display and for field-by-field access. It has no length
    /// field of its own.
    /// </summary>
    sealed class StatisticAlarmAdditionalInfoGpioDescriptor : Host.MessageFramework.StructureDescriptor<StatisticAlarmAdditionalInfoGpio>
    {
        /// <summary>
        /// Get the short name for the element
        /// </summary>
        public override string ShortName { get { return "StatisticAlarmAdditionalInfoGpio"; } }

        /// <summary>
        /// Get the long name for the element
        /// </summary>
        public override string LongName { get { return "Statistic Alarm Additional Info Gpio"; } }

        /// <summary>
        /// Get the description for the element
        /// </summary>
        public override string Description { get { return "GPIO purpose information for statistic alarms"; } }

        /// <summary>
        /// Category for the structure
        /// </summary>
        public override Host.MessageFramework.ICategory Category { get { return Categories.Alarms; } }

        /// <summary>
        /// Length field info for the structure
        /// </summary>
        public override Host.MessageFramework.ILengthFieldInfo LengthFieldInfo { get { return null; } }

        /// <summary>
        /// Get a new array of the fields for this structure
        /// </summary>
        public override IEnumerable<Host.MessageFramework.IFieldDescriptor> GetFields()
        {
            // The order of this array matches the order of the fields on the wire.
            return new Host.MessageFramework.IFieldDescriptor[]
            {
                new StatisticAlarmAdditionalInfoGpioDescriptor.GpioPurposeFieldDescriptor(),
            };
        }

        /// <summary>
        /// Describes GpioPurposeFieldDescriptor
        /// </summary>
        class GpioPurposeFieldDescriptor : Host.MessageFramework.FieldDescriptor<OltGpioPurpose>
        {
            /// <summary>
            /// Get the short name for the element
            /// </summary>
            public override string ShortName { get { return "GpioPurpose"; } }

            /// <summary>
            /// Get the long name for the element
            /// </summary>
            public override string LongName { get { return "Gpio Purpose"; } }

            /// <summary>
            /// Get the description for the element
            /// </summary>
            public override string Description { get { return "GPIO purpose for this alarm"; } }

            /// <summary>
            /// Get the value of this field for the parent structure
            /// </summary>
            public override OltGpioPurpose GetValue(object parent)
            {
                // A null parent throws ArgumentNullException. A parent of any other type throws
                // ArgumentException instead of returning a default.
                if (parent == null) throw new ArgumentNullException("parent");
                else if (parent != null && typeof(StatisticAlarmAdditionalInfoGpio).IsAssignableFrom(parent.GetType())) return ((StatisticAlarmAdditionalInfoGpio)parent).GpioPurpose;
                else throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Set the value of this field for the parent structure
            /// </summary>
            public override void SetValue(object parent, OltGpioPurpose value)
            {
                // This has the same type rules as GetValue. The value is assigned unchecked, so
                // any OltGpioPurpose value is accepted.
                if (parent == null) throw new ArgumentNullException("parent");
                else if (parent != null && typeof(StatisticAlarmAdditionalInfoGpio).IsAssignableFrom(parent.GetType())) ((StatisticAlarmAdditionalInfoGpio)parent).GpioPurpose = value;
                else throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
    #endregion
    #region Statistic Alarm Additional Info Sample Interval
    /// <summary>
    /// Sample interval information for statistic alarms
    /// </summary>
    public sealed class StatisticAlarmAdditionalInfoSampleInterval : StatisticAlarmAdditionalInfoBase, IEquatable<StatisticAlarmAdditionalInfoSampleInterval>
    {
        /// <summary>
        /// BinaryWriter writes this as two bytes, low byte first. The range is 0 to 65535 ms.
        /// </summary>
        private System.UInt16 sampleInterval;

        /// <summary>
        /// Create a new StatisticAlarmAdditionalInfoSampleInterval
        /// </summary>
        public StatisticAlarmAdditionalInfoSampleInterval()
        {
            // Zero is the default until a value is assigned or unpacked.
            sampleInterval = 0;
            // The base setter stores the classifier. The override only validates it.
            base.InfoType = StatisticAlarmAdditionalInfoType.SampleInterval;
        }

        /// <summary>
        /// Create a new StatisticAlarmAdditionalInfoSampleInterval
        /// </summary>
        public StatisticAlarmAdditionalInfoSampleInterval(System.UInt16 sampleInterval) : this() 
        {
            // this() has already set the SampleInterval classifier before the interval is stored.
            this.SampleInterval = sampleInterval;
        }

        /// <summary>
        /// Sample interval in milliseconds
        /// </summary>
        public System.UInt16 SampleInterval
        {
            get { return sampleInterval; }
            set { sampleInterval = value; }
        }

        #region Overloads

        /// <summary>
        /// Classifier for StatisticAlarmAdditionalInfoBase that specifies which child class will be used
        /// </summary>
        public override StatisticAlarmAdditionalInfoType InfoType
        {
            get { return base.InfoType; }
            // Only SampleInterval is accepted, and it is not stored again. Any other value throws.
            set { if (value != StatisticAlarmAdditionalInfoType.SampleInterval) throw new Host.MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from SampleInterval"); }
        }

        #endregion

        #region IEquatable<StatisticAlarmAdditionalInfoSampleInterval> Members

        /// <summary>
        /// Determine if the current object is equal to another StatisticAlarmAdditionalInfoSampleInterval
        /// </summary>
        public bool Equals(StatisticAlarmAdditionalInfoSampleInterval other)
        {
            if (other == null)  return false;
            // Both the base fields and the interval must match. A mismatch in either falls through
            // to false.
            if (base.Equals(other)) if (SampleInterval.Equals(other.SampleInterval)) return true;
            return false;
        }

        #endregion

        #region IEquatable<StatisticAlarmAdditionalInfoBase> Members

        /// <summary>
        /// Determine if the current object is equal to another StatisticAlarmAdditionalInfoBase
        /// </summary>
        public override bool Equals(StatisticAlarmAdditionalInfoBase other)
        {
            // The class is sealed, so only another SampleInterval record can compare equal.
            if (other != null && typeof(StatisticAlarmAdditionalInfoSampleInterval).IsAssignableFrom(other.GetType())) return Equals((StatisticAlarmAdditionalInfoSampleInterval)other);
            else return false;
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Pack object into a bitstream
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            //Pack parents fields
            base.Pack(writer);

            //Pack specific fields
            writer.Write(SampleInterval);
        }

        #endregion

        #region IClonable Members

        /// <summary>
        /// Create a copy of the class
        /// </summary>
        public StatisticAlarmAdditionalInfoSampleInterval CloneSpecific()
        {
            // The classifier comes from the constructor. Only the interval is copied.
            StatisticAlarmAdditionalInfoSampleInterval clonedStructure = new StatisticAlarmAdditionalInfoSampleInterval();

            //Clone fields
            clonedStructure.SampleInterval = this.SampleInterval;

            return clonedStructure;
        }

        #endregion

        #region IHasByteLength

        /// <summary>
        /// Get the byte length of this structure not including unparsedBytes or parents fields
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            // Two bytes for the UInt16 interval. This must match Pack and UnpackClassifiedFields.
            int length = 0;

            //SampleInterval
            length += 2;

            //Return value
            return length;
        }

        #endregion

        #region PackableBase Members
        /// <summary>
        /// The reader is bounded to this record. The two interval bytes are read first, and
        /// whatever follows becomes unparsed bytes.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            //Throw out length, we have established the reader for this classifier, that includes type length aka remaining length

            //Unpack specific fields
            this.SampleInterval = reader.ReadUInt16();

            //Read in any unparsed bytes
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
        #endregion

        /// <summary>
        /// Create a copy of the class
        /// </summary>
        public override object Clone() { return CloneSpecific(); }
    }

    /// <summary>
    /// Describes the SampleInterval structure. It has no length field of its own.
    /// </summary>
    sealed class StatisticAlarmAdditionalInfoSampleIntervalDescriptor : Host.MessageFramework.StructureDescriptor<StatisticAlarmAdditionalInfoSampleInterval>
    {
        /// <summary>
        /// Get the short name for the element
        /// </summary>
        public override string ShortName { get { return "StatisticAlarmAdditionalInfoSampleInterval"; } }

        /// <summary>
        /// Get the long name for the element
        /// </summary>
        public override string LongName { get { return "Statistic Alarm Additional Info Sample Interval"; } }

        /// <summary>
        /// Get the description for the element
        /// </summary>
        public override string Description { get { return "Sample interval information for statistic alarms"; } }

        /// <summary>
        /// Category for the structure
        /// </summary>
        public override Host.MessageFramework.ICategory Category { get { return Categories.Alarms; } }

        /// <summary>
        /// Length field info for the structure
        /// </summary>
        public override Host.MessageFramework.ILengthFieldInfo LengthFieldInfo { get { return null; } }

        /// <summary>
        /// Get a new array of the fields for this structure
        /// </summary>
        public override IEnumerable<Host.MessageFramework.IFieldDescriptor> GetFields()
        {
            // The field order matches the wire order.
            return new Host.MessageFramework.IFieldDescriptor[]
            {
                new StatisticAlarmAdditionalInfoSampleIntervalDescriptor.SampleIntervalFieldDescriptor(),
            };
        }

        /// <summary>
        /// Describes SampleIntervalFieldDescriptor
        /// </summary>
        class SampleIntervalFieldDescriptor : Host.MessageFramework.FieldDescriptor<System.UInt16>
        {
            /// <summary>
            /// Get the short name for the element
            /// </summary>
            public override string ShortName { get { return "SampleInterval"; } }

            /// <summary>
            /// Get the long name for the element
            /// </summary>
            public override string LongName { get { return "Sample Interval"; } }

            /// <summary>
            /// Get the description for the element
            /// </summary>
            public override string Description { get { return "Sample interval in milliseconds"; } }

            /// <summary>
            /// Get the value of this field for the parent structure
            /// </summary>
            public override System.UInt16 GetValue(object parent)
            {
                // A null parent throws ArgumentNullException. The wrong type throws
                // ArgumentException.
                if (parent == null) throw new ArgumentNullException("parent");
                else if (parent != null && typeof(StatisticAlarmAdditionalInfoSampleInterval).IsAssignableFrom(parent.GetType())) return ((StatisticAlarmAdditionalInfoSampleInterval)parent).SampleInterval;
                else throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Set the value of this field for the parent structure
            /// </summary>
            public override void SetValue(object parent, System.UInt16 value)
            {
                // Any UInt16 is accepted without a range check.
                if (parent == null) throw new ArgumentNullException("parent");
                else if (parent != null && typeof(StatisticAlarmAdditionalInfoSampleInterval).IsAssignableFrom(parent.GetType())) ((StatisticAlarmAdditionalInfoSampleInterval)parent).SampleInterval = value;
                else throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
    #endregion
    #region Statistic Alarm Additional Info Soak
    /// <summary>
    /// Soaking information for statistic alarms
    /// </summary>
    public sealed class StatisticAlarmAdditionalInfoSoak : StatisticAlarmAdditionalInfoBase, IEquatable<StatisticAlarmAdditionalInfoSoak>
    {
        /// <summary>
        /// One byte each, so soak and clear times range from 0 to 255 seconds.
        /// </summary>
        private System.Byte soakTime;
        private System.Byte clearTime;

        /// <summary>
        /// Create a new StatisticAlarmAdditionalInfoSoak
        /// </summary>
        public StatisticAlarmAdditionalInfoSoak()
        {
            // Both times default to zero until they are assigned or unpacked.
            soakTime = 0;
            clearTime = 0;
            // The base setter stores the classifier. The override would only check it.
            base.InfoType = StatisticAlarmAdditionalInfoType.Soak;
        }

        /// <summary>
        /// Create a new StatisticAlarmAdditionalInfoSoak
        /// </summary>
        public StatisticAlarmAdditionalInfoSoak(System.Byte soakTime, System.Byte clearTime) : this() 
        {
            // this() sets the Soak classifier first. The soak time is assigned before the clear
            // time, but the two are independent.
            this.SoakTime = soakTime;
            this.ClearTime = clearTime;
        }

        /// <summary>
        /// Soak time in seconds
        /// </summary>
        public System.Byte SoakTime
        {
            get { return soakTime; }
            set { soakTime = value; }
        }

        /// <summary>
        /// Clear time in seconds
        /// </summary>
        public System.Byte ClearTime
        {
            get { return clearTime; }
            set { clearTime = value; }
        }

        #region Overloads

        /// <summary>
        /// Classifier for StatisticAlarmAdditionalInfoBase that specifies which child class will be used
        /// </summary>
        public override StatisticAlarmAdditionalInfoType InfoType
        {
            get { return base.InfoType; }
            // Only Soak is accepted, and nothing is stored. Other values throw.
            set { if (value != StatisticAlarmAdditionalInfoType.Soak) throw new Host.MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from Soak"); }
        }

        #endregion

        #region IEquatable<StatisticAlarmAdditionalInfoSoak> Members

        /// <summary>
        /// Determine if the current object is equal to another StatisticAlarmAdditionalInfoSoak
        /// </summary>
        public bool Equals(StatisticAlarmAdditionalInfoSoak other)
        {
            if (other == null)  return false;
            // Equal only when the base fields, the soak time and the clear time all match.
            if (base.Equals(other)) if (SoakTime.Equals(other.SoakTime)) if (ClearTime.Equals(other.ClearTime)) return true;
            return false;
        }

        #endregion

        #region IEquatable<StatisticAlarmAdditionalInfoBase> Members

        /// <summary>
        /// Determine if the current object is equal to another StatisticAlarmAdditionalInfoBase
        /// </summary>
        public override bool Equals(StatisticAlarmAdditionalInfoBase other)
        {
            // The class is sealed, so only another Soak record can compare equal.
            if (other != null && typeof(StatisticAlarmAdditionalInfoSoak).IsAssignableFrom(other.GetType())) return Equals((StatisticAlarmAdditionalInfoSoak)other);
            else return false;
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Pack object into a bitstream
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            //Pack parents fields
            base.Pack(writer);

            //Pack specific fields
            writer.Write(SoakTime);
            // Clear time is written after soak time. UnpackClassifiedFields must read them in the
            // same order.
            writer.Write(ClearTime);
        }

        #endregion

        #region IClonable Members

        /// <summary>
        /// Create a copy of the class
        /// </summary>
        public StatisticAlarmAdditionalInfoSoak CloneSpecific()
        {
            // The classifier comes from the constructor. Both times are copied below.
            StatisticAlarmAdditionalInfoSoak clonedStructure = new StatisticAlarmAdditionalInfoSoak();

            //Clone fields
            clonedStructure.SoakTime = this.SoakTime;
            // Clear time is copied separately from soak time. Leaving it out would reset it to
            // zero in the copy.
            clonedStructure.ClearTime = this.ClearTime;

            return clonedStructure;
        }

        #endregion

        #region IHasByteLength

        /// <summary>
        /// Get the byte length of this structure not including unparsedBytes or parents fields
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            // One byte for soak time plus one byte for clear time gives 2 bytes.
            int length = 0;

            //SoakTime
            length += 1;

            //ClearTime
            length += 1;

            //Return value
            return length;
        }

        #endregion

        #region PackableBase Members
        /// <summary>
        /// The reader is limited to this record. After the two time bytes, any remainder is kept as
        /// unparsed bytes.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            //Throw out length, we have established the reader for this classifier, that includes type length aka remaining length

            //Unpack specific fields
            this.SoakTime = reader.ReadByte();
            // This is the second byte, matching the order in Pack. Swapping the reads would
            // exchange the two times.
            this.ClearTime = reader.ReadByte();

            //Read in any unparsed bytes
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
        #endregion

        /// <summary>
        /// Create a copy of the class
        /// </summary>
        public override object Clone() { return CloneSpecific(); }
    }

    /// <summary>
    /// Describes the Soak structure, with soak time listed first and clear time second, as on the
    /// wire.
    /// </summary>
    sealed class StatisticAlarmAdditionalInfoSoakDescriptor : Host.MessageFramework.StructureDescriptor<StatisticAlarmAdditionalInfoSoak>
    {
        /// <summary>
        /// Get the short name for the element
        /// </summary>
        public override string ShortName { get { return "StatisticAlarmAdditionalInfoSoak"; } }

        /// <summary>
        /// Get the long name for the element
        /// </summary>
        public override string LongName { get { return "Statistic Alarm Additional Info Soak"; } }

        /// <summary>
        /// Get the description for the element
        /// </summary>
        public override string Description { get { return "Soaking information for statistic alarms"; } }

        /// <summary>
        /// Category for the structure
        /// </summary>
        public override Host.MessageFramework.ICategory Category { get { return Categories.Alarms; } }

        /// <summary>
        /// Length field info for the structure
        /// </summary>
        public override Host.MessageFramework.ILengthFieldInfo LengthFieldInfo { get { return null; } }

        /// <summary>
        /// Get a new array of the fields for this structure
        /// </summary>
        public override IEnumerable<Host.MessageFramework.IFieldDescriptor> GetFields()
        {
            // The order here matches the wire order: soak time, then clear time.
            return new Host.MessageFramework.IFieldDescriptor[]
            {
                new StatisticAlarmAdditionalInfoSoakDescriptor.SoakTimeFieldDescriptor(),
                new StatisticAlarmAdditionalInfoSoakDescriptor.ClearTimeFieldDescriptor(),
            };
        }

        /// <summary>
        /// Describes SoakTimeFieldDescriptor
        /// </summary>
        class SoakTimeFieldDescriptor : Host.MessageFramework.FieldDescriptor<System.Byte>
        {
            /// <summary>
            /// Get the short name for the element
            /// </summary>
            public override string ShortName { get { return "SoakTime"; } }

            /// <summary>
            /// Get the long name for the element
            /// </summary>
            public override string LongName { get { return "Soak Time"; } }

            /// <summary>
            /// Get the description for the element
            /// </summary>
            public override string Description { get { return "Soak time in seconds"; } }

            /// <summary>
            /// Get the value of this field for the parent structure
            /// </summary>
            public override System.Byte GetValue(object parent)
            {
                // A null parent throws ArgumentNullException. The wrong type throws
                // ArgumentException.
                if (parent == null) throw new ArgumentNullException("parent");
                else if (parent != null && typeof(StatisticAlarmAdditionalInfoSoak).IsAssignableFrom(parent.GetType())) return ((StatisticAlarmAdditionalInfoSoak)parent).SoakTime;
                else throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Set the value of this field for the parent structure
            /// </summary>
            public override void SetValue(object parent, System.Byte value)
            {
                // The value is assigned unchecked, so any byte is accepted.
                if (parent == null) throw new ArgumentNullException("parent");
                else if (parent != null && typeof(StatisticAlarmAdditionalInfoSoak).IsAssignableFrom(parent.GetType())) ((StatisticAlarmAdditionalInfoSoak)parent).SoakTime = value;
                else throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Describes ClearTimeFieldDescriptor
        /// </summary>
        class ClearTimeFieldDescriptor : Host.MessageFramework.FieldDescriptor<System.Byte>
        {
            /// <summary>
            /// Get the short name for the element
            /// </summary>
            public override string ShortName { get { return "ClearTime"; } }

            /// <summary>
            /// Get the long name for the element
            /// </summary>
            public override string LongName { get { return "Clear Time"; } }

            /// <summary>
            /// Get the description for the element
            /// </summary>
            public override string Description { get { return "Clear time in seconds"; } }

            /// <summary>
            /// Get the value of this field for the parent structure
            /// </summary>
            public override System.Byte GetValue(object parent)
            {
                // A null parent throws ArgumentNullException. The wrong type throws
                // ArgumentException.
                if (parent == null) throw new ArgumentNullException("parent");
                else if (parent != null && typeof(StatisticAlarmAdditionalInfoSoak).IsAssignableFrom(parent.GetType())) return ((StatisticAlarmAdditionalInfoSoak)parent).ClearTime;
                else throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Set the value of this field for the parent structure
            /// </summary>
            public override void SetValue(object parent, System.Byte value)
            {
                // The value is assigned unchecked, so any byte is accepted.
                if (parent == null) throw new ArgumentNullException("parent");
                else if (parent != null && typeof(StatisticAlarmAdditionalInfoSoak).IsAssignableFrom(parent.GetType())) ((StatisticAlarmAdditionalInfoSoak)parent).ClearTime = value;
                else throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
    #endregion
    #region Statistic Alarm Additional Info Type
    /// <summary>
    /// Maps each classifier to its one-byte wire value. It is not a flags enum, so only one value
    /// applies per record.
    /// </summary>
    sealed class StatisticAlarmAdditionalInfoTypeDescriptor : Host.MessageFramework.EnumDescriptor<StatisticAlarmAdditionalInfoType, System.Byte>
    {
        /// <summary>
        /// Get the short name for the element
        /// </summary>
        public override string ShortName { get { return "StatisticAlarmAdditionalInfoType"; } }

        /// <summary>
        /// Get the long name for the element
        /// </summary>
        public override string LongName { get { return "Statistic Alarm Additional Info Type"; } }

        /// <summary>
        /// Get the description for the element
        /// </summary>
        public override string Description { get { return "Types of additional information for statistic alarms"; } }

        /// <summary>
        /// Category for the enumeration
        /// </summary>
        public override Host.MessageFramework.ICategory Category { get { return Categories.Alarms; } }

        /// <summary>
        /// Flags for the enumeration
        /// </summary>
        public override bool Flags { get { return false; } }

        /// <summary>
        /// Get a new array of the EnumEntryDescriptors
        /// </summary>
        public override IEnumerable<Host.MessageFramework.EnumEntryDescriptor<byte>> GetEntries()
        {
            // Known classifiers are 128, 129 and 130. Any other byte is outside this table.
            return new Host.MessageFramework.EnumEntryDescriptor<System.Byte>[]
            {
                new Host.MessageFramework.EnumEntryDescriptor<System.Byte>("Soak","Soak","Alarm soak times", 128),
                new Host.MessageFramework.EnumEntryDescriptor<System.Byte>("SampleInterval","Sample Interval","Alarm sample intervals in milliseconds", 129),
                new Host.MessageFramework.EnumEntryDescriptor<System.Byte>("Gpio","Gpio","GPIO purpose for the alarm", 130),
            };
        }
    }
    #endregion
    #region Statistic Alarm Additional Info Unknown
    /// <summary>
    /// Unknown information for statistic alarms
    /// </summary>
    public sealed class StatisticAlarmAdditionalInfoUnknown : StatisticAlarmAdditionalInfoBase, IEquatable<StatisticAlarmAdditionalInfoUnknown>
    {
        /// <summary>
        /// Create a new StatisticAlarmAdditionalInfoUnknown
        /// </summary>
        public StatisticAlarmAdditionalInfoUnknown()
        {
            // Zero is used as the classifier because no known entry has that value. There is no
            // override, so the base property keeps whatever classifier is later assigned.
            base.InfoType = (StatisticAlarmAdditionalInfoType)0;
        }

        #region IEquatable<StatisticAlarmAdditionalInfoUnknown> Members

        /// <summary>
        /// Determine if the current object is equal to another StatisticAlarmAdditionalInfoUnknown
        /// </summary>
        public bool Equals(StatisticAlarmAdditionalInfoUnknown other)
        {
            // There are no fields of its own, so equality rests entirely on the base comparison.
            if (other == null)  return false;
            if (base.Equals(other)) return true;
            return false;
        }

        #endregion

        #region IEquatable<StatisticAlarmAdditionalInfoBase> Members

        /// <summary>
        /// Determine if the current object is equal to another StatisticAlarmAdditionalInfoBase
        /// </summary>
        public override bool Equals(StatisticAlarmAdditionalInfoBase other)
        {
            // The class is sealed, so only another Unknown record can compare equal.
            if (other != null && typeof(StatisticAlarmAdditionalInfoUnknown).IsAssignableFrom(other.GetType())) return Equals((StatisticAlarmAdditionalInfoUnknown)other);
            else return false;
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Pack object into a bitstream
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            //Pack parents fields
            base.Pack(writer);
        }

        #endregion

        #region IClonable Members

        /// <summary>
        /// Create a copy of the class
        /// </summary>
        public StatisticAlarmAdditionalInfoUnknown CloneSpecific()
        {
            // The copy has no specific fields to carry over.
            StatisticAlarmAdditionalInfoUnknown clonedStructure = new StatisticAlarmAdditionalInfoUnknown();
            clonedStructure.InfoType = this.InfoType;

            return clonedStructure;
        }

        #endregion

        #region IHasByteLength

        /// <summary>
        /// Get the byte length of this structure not including unparsedBytes or parents fields
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            // No specific fields, so the length is zero and the size comes only from the common
            // part.
            int length = 0;

            //Return value
            return length;
        }

        #endregion

        #region PackableBase Members
        /// <summary>
        /// Every byte in the bounded record is kept as unparsed bytes. An empty record gives an
        /// empty collection.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            //Throw out length, we have established the reader for this classifier, that includes type length aka remaining length

            //Read in any unparsed bytes
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
        #endregion

        /// <summary>
        /// Create a copy of the class
        /// </summary>
        public override object Clone() { return CloneSpecific(); }
    }

    /// <summary>
    /// Describes the Unknown structure, which has no fields to list.
    /// </summary>
    sealed class StatisticAlarmAdditionalInfoUnknownDescriptor : Host.MessageFramework.StructureDescriptor<StatisticAlarmAdditionalInfoUnknown>
    {
        /// <summary>
        /// Get the short name for the element
        /// </summary>
        public override string ShortName { get { return "StatisticAlarmAdditionalInfoUnknown"; } }

        /// <summary>
        /// Get the long name for the element
        /// </summary>
        public override string LongName { get { return "Statistic Alarm Additional Info Unknown"; } }

        /// <summary>
        /// Get the description for the element
        /// </summary>
        public override string Description { get { return "Unknown information for statistic alarms"; } }

        /// <summary>
        /// Category for the structure
        /// </summary>
        public override Host.MessageFramework.ICategory Category { get { return Categories.Alarms; } }

        /// <summary>
        /// Length field info for the structure
        /// </summary>
        public override Host.MessageFramework.ILengthFieldInfo LengthFieldInfo { get { return null; } }

        /// <summary>
        /// Get a new array of the fields for this structure
        /// </summary>
        public override IEnumerable<Host.MessageFramework.IFieldDescriptor> GetFields()
        {
            // Empty because the Unknown structure has no described fields.
            return new Host.MessageFramework.IFieldDescriptor[]
            {
            };
        }
    }
    #endregion
}
