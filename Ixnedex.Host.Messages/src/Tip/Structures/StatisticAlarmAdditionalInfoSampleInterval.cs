using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Sample interval information for statistic alarms
    /// </summary>
    public class StatisticAlarmAdditionalInfoSampleInterval : StatisticAlarmAdditionalInfoBase, IEquatable<StatisticAlarmAdditionalInfoSampleInterval>
    {
        #region Properties
        /// <summary>
        /// Gets or sets Sample Interval
        /// </summary>
        private ushort sampleInterval;


        /// <summary>
        /// Constructor
        /// </summary>
        public StatisticAlarmAdditionalInfoSampleInterval()
        {
            sampleInterval = 0;
            base.InfoType = StatisticAlarmAdditionalInfoType.SampleInterval; 
        }


        /// <summary>
        /// Full Constructor
        /// </summary>
        public StatisticAlarmAdditionalInfoSampleInterval(
            ushort sampleInterval)
            : this()
        {
            // Goes through the setter so a non-zero value raises a change notification; zero
            // matches the default and raises none.
            SampleInterval = sampleInterval;
        }

        /// <summary>
        /// Gets or sets Sample interval in milliseconds
        /// </summary>
        public ushort SampleInterval
        {
            get { return sampleInterval; }
            set
            {
                if (value == this.SampleInterval) return;
                this.sampleInterval = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SampleInterval"));
            }
        }

        #endregion

        /// <summary>
        /// Gets or sets the classifier value
        /// </summary>
        public override StatisticAlarmAdditionalInfoType InfoType {
            get { return base.InfoType; }
            set
            {
                // Any other value is rejected, and setting the same value is a no-op, because
                // base.InfoType is fixed in the constructor and the unpack path reassigns it.
                if (value != StatisticAlarmAdditionalInfoType.SampleInterval) throw new MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from SampleInterval");
            }
        }
        /// <summary>
        /// determine whether class specific fields are equal
        /// </summary>
        /// <param name="other">An object to compare with this instance.</param>
        /// <returns>true if the obj is equal </returns>
        public bool Equals(StatisticAlarmAdditionalInfoSampleInterval other)
        {
            if ((object)other == null) return false;
            if (!base.Equals(other)) return false;
            if (this.SampleInterval.Equals(other.SampleInterval) == false) return false;
            return true;
        }
        /// <summary>
        /// determine whether class specific fields are equal
        /// </summary>
        /// <param name="other">An object to compare with this instance.</param>
        /// <returns>true if the obj is equal </returns>
        public override bool Equals(StatisticAlarmAdditionalInfoBase other)
        {
            if ((object)other == null) return false;
            // IsAssignableFrom lets a further derived class compare equal, so this check is looser
            // than an exact type match.
            if (!typeof(StatisticAlarmAdditionalInfoSampleInterval).IsAssignableFrom(other.GetType())) return false;
            if (this.Equals((StatisticAlarmAdditionalInfoSampleInterval)other) == false) return false;
            return true;
        }

        /// <summary>
        /// Performs serialization
        /// </summary>
        /// <param name="writer">BinaryWriter to pack into</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // Written after the two header bytes, matching the order StaticUnpack reads them.
            writer.Write(SampleInterval);
        }

        /// <summary>
        /// Create a copy of this instance
        /// </summary>
        /// <returns>The new copy</returns>
        public StatisticAlarmAdditionalInfoSampleInterval CloneSpecific()
        { return new StatisticAlarmAdditionalInfoSampleInterval { SampleInterval = SampleInterval }; }

        /// <summary>
        /// Gets the length of all the class specific attribute fields calculated for the derived type alone.
        /// </summary>
        /// <returns></returns>
        protected override int GetSpecificByteLength()
        {
            var result = 0;
			result += 2; /// SampleInterval
            return result;
        }

        /// <summary>
        /// deserialize class specific fields
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Reads two bytes in the reader's byte order; a length byte below 2 makes this read
            // fail and raise the SampleInterval unpack error.
            try { this.SampleInterval = reader.ReadUInt16(); }
            catch (Exception) { throw new Ixnedex.Host.MessageFramework.MessageUnpackException("SampleInterval"); }
            // Whatever the constrained stream still holds after the known field is kept as
            // unparsed bytes, so a longer record from newer firmware is carried along, and Length
            // counts it when the record is packed again.
            this.unparsedBytes = new List<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position))).AsReadOnly();
        }

        /// <summary>
        /// Create a copy of this instance
        /// </summary>
        /// <returns>The new copy</returns>
        public override object Clone()
        {
        return this.CloneSpecific();
        }
    }

    /// <summary>
    /// Descriptor for StatisticAlarmAdditionalInfoSampleInterval
    /// </summary>
    class StatisticAlarmAdditionalInfoSampleIntervalDescriptor : MessageFramework.StructureDescriptor<StatisticAlarmAdditionalInfoSampleInterval>
    {
        #region Constructor
        public StatisticAlarmAdditionalInfoSampleIntervalDescriptor()
            : base("StatisticAlarmAdditionalInfoSampleInterval",
            "Statistic Alarm Additional Info Sample Interval", 
            "Sample interval information for statistic alarms",
            Categories.Alarms,
            null)
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Gets the field descriptors
        /// </summary>
        /// <returns>Enumerable collection</returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]{
                new StatisticAlarmAdditionalInfoSampleInterval_SampleIntervalFieldDescriptor()
                };
        }
        #endregion
    }

    /// <summary>
    /// Descriptor for StatisticAlarmAdditionalInfoSampleInterval.SampleInterval
    /// </summary>
    class StatisticAlarmAdditionalInfoSampleInterval_SampleIntervalFieldDescriptor : FieldDescriptor<ushort, StatisticAlarmAdditionalInfoSampleInterval>
    {
        #region Constructor
        public StatisticAlarmAdditionalInfoSampleInterval_SampleIntervalFieldDescriptor()
            : base("SampleInterval", "Sample Interval", "Sample interval in milliseconds")
        { }
        #endregion

        #region Methods
        /// <summary>
        /// Gets the field value using the descriptor
        /// </summary>
        /// <param name="parent">Parent StatisticAlarmAdditionalInfoSampleInterval</param>
        /// <returns>Sample Interval</returns>
        public override ushort GetValue(StatisticAlarmAdditionalInfoSampleInterval parent)
        {
            return parent.SampleInterval;
        }
        /// <summary>
        /// Sets the field value using the descriptor
        /// </summary>
        /// <param name="parent">Parent StatisticAlarmAdditionalInfoSampleInterval</param>
        /// <param name="value">Sample Interval</param>
        public override void SetValue(StatisticAlarmAdditionalInfoSampleInterval parent, ushort value)
        {
            parent.SampleInterval = value;
        }
        #endregion

    }
}
