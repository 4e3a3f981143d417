using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Setting for upstream/downstream SLA paramters
    /// </summary>
    public class SlaShaperParams : Ixnedex.Host.MessageFramework.PackableNotifyBase, Ixnedex.Host.MessageFramework.ICustomType, ICloneable, IEquatable<SlaShaperParams>
    {
        #region Properties
        /// <summary>
        /// Gets or sets Bandwidth (Kbps)
        /// </summary>
        private uint bandwidth;
        /// <summary>
        /// Gets or sets Burst size KB
        /// </summary>
        private ushort burst;
        /// <summary>
        /// Gets or sets Scheduler level
        /// </summary>
        private byte schedulerLevel;
        /// <summary>
        /// Gets or sets Scheduler tokens/weight
        /// </summary>
        private ushort weight;


        /// <summary>
        /// Constructor
        /// </summary>
        public SlaShaperParams()
        {
            bandwidth = 0;
            burst = 0;
            schedulerLevel = 0;
            weight = 0;
        }


        /// <summary>
        /// Full Constructor
        /// </summary>
        public SlaShaperParams(
            uint bandwidth,
            ushort burst,
            byte schedulerLevel,
            ushort weight)
            : this()
        {
            // Each field goes through its setter so non-zero values raise change notifications;
            // zero values match the defaults and stay silent.
            Bandwidth = bandwidth;
            Burst = burst;
            SchedulerLevel = schedulerLevel;
            Weight = weight;
        }

        /// <summary>
        /// Gets or sets Bandwidth (Kbps)
        /// </summary>
        public uint Bandwidth
        {
            get { return bandwidth; }
            set
            {
                // Setting the same value raises no notification, so listeners only see real
                // changes.
                if (value == this.Bandwidth) return;
                this.bandwidth = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Bandwidth"));
            }
        }

        /// <summary>
        /// Gets or sets Burst size KB
        /// </summary>
        public ushort Burst
        {
            get { return burst; }
            set
            {
                if (value == this.Burst) return;
                this.burst = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Burst"));
            }
        }

        /// <summary>
        /// Gets or sets Scheduler level
        /// </summary>
        public byte SchedulerLevel
        {
            get { return schedulerLevel; }
            set
            {
                if (value == this.SchedulerLevel) return;
                this.schedulerLevel = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SchedulerLevel"));
            }
        }

        /// <summary>
        /// Gets or sets Scheduler tokens/weight
        /// </summary>
        public ushort Weight
        {
            get { return weight; }
            set
            {
                if (value == this.Weight) return;
                this.weight = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Weight"));
            }
        }

        #endregion


		/// <summary>
        /// determine whether class specific fields are equal
        /// </summary>
        /// <param name="other">An object to compare with this instance.</param>
        /// <returns>true if the obj is equal </returns>
        public bool Equals(SlaShaperParams other)
        {
            // All four fields must match; the comparison is by value, not reference.
            if ((object)other == null) return false;
            if (!Bandwidth.Equals(other.Bandwidth)) return false;
            if (!Burst.Equals(other.Burst)) return false;
            if (!SchedulerLevel.Equals(other.SchedulerLevel)) return false;
            if (!Weight.Equals(other.Weight)) return false;
            return true;
        }

        /// <summary>
        /// Performs serialization
        /// </summary>
        /// <param name="writer">BinaryWriter to pack into</param>
        public override void Pack(BinaryWriter writer)
        {
            // Field order and widths must match Unpack and GetByteLength: 4 + 2 + 1 + 2 = 9 bytes
            // with no prefix or padding.
            writer.Write(Bandwidth);
            writer.Write(Burst);
            writer.Write(SchedulerLevel);
            writer.Write(Weight);
        }

        /// <summary>
        /// Create a copy of this instance
        /// </summary>
        /// <returns>The new copy</returns>
        public SlaShaperParams Clone()
        {
            // Setters run on a fresh instance, so only non-zero fields raise change notifications
            // on the copy.
            return new SlaShaperParams
            {
                Bandwidth = Bandwidth,
                Burst = Burst,
                SchedulerLevel = SchedulerLevel,
                Weight = Weight,
            };
        }

        /// <summary>
        /// Gets the length of all the attribute fields calculated for type alone.
        /// </summary>
        /// <returns></returns>
        public int GetByteLength()
        {
            var result = 0;
			result += 4; /// Bandwidth
			result += 2; /// Burst
			result += 1; /// SchedulerLevel
			result += 2; /// Weight
            return result;
        }

        /// <summary>
        /// Performs deserialization
        /// </summary>
        /// <param name="reader">BinaryReader to unpack from</param>
        public override void Unpack(BinaryReader reader)
        {
            // No length prefix or classifier precedes these fields, so a short stream fails on the
            // first field it cannot fill and names it in the exception.
            try { this.Bandwidth = reader.ReadUInt32(); }
            catch (Exception) { throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Bandwidth"); }
            try { this.Burst = reader.ReadUInt16(); }
            catch (Exception) { throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Burst"); }
            try { this.SchedulerLevel = reader.ReadByte(); }
            catch (Exception) { throw new Ixnedex.Host.MessageFramework.MessageUnpackException("SchedulerLevel"); }
            try { this.Weight = reader.ReadUInt16(); }
            catch (Exception) { throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Weight"); }
        }

        /// <summary>
        /// The explicit interface lets the public Clone return the typed copy while ICloneable
        /// callers still get an object.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }
    }

    /// <summary>
    /// Descriptor for SlaShaperParams
    /// </summary>
    class SlaShaperParamsDescriptor : MessageFramework.StructureDescriptor<SlaShaperParams>
    {
        #region Constructor
        public SlaShaperParamsDescriptor()
            : base("SlaShaperParams",
            "Sla Shaper Params", 
            "Setting for upstream/downstream SLA paramters",
            Categories.SlaControl,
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
            // The descriptors are listed in wire order, matching Pack and Unpack.
            return new IFieldDescriptor[]{
                new SlaShaperParams_BandwidthFieldDescriptor(),
                new SlaShaperParams_BurstFieldDescriptor(),
                new SlaShaperParams_SchedulerLevelFieldDescriptor(),
                new SlaShaperParams_WeightFieldDescriptor()
                };
        }
        #endregion
    }

    /// <summary>
    /// Descriptor for SlaShaperParams.Bandwidth
    /// </summary>
    class SlaShaperParams_BandwidthFieldDescriptor : FieldDescriptor<uint, SlaShaperParams>
    {
        #region Constructor
        public SlaShaperParams_BandwidthFieldDescriptor()
            : base("Bandwidth", "Bandwidth", "Bandwidth (Kbps)")
        { }
        #endregion

        #region Methods
        /// <summary>
        /// Gets the field value using the descriptor
        /// </summary>
        /// <param name="parent">Parent SlaShaperParams</param>
        /// <returns>Bandwidth</returns>
        public override uint GetValue(SlaShaperParams parent)
        {
            return parent.Bandwidth;
        }
        /// <summary>
        /// Sets the field value using the descriptor
        /// </summary>
        /// <param name="parent">Parent SlaShaperParams</param>
        /// <param name="value">Bandwidth</param>
        public override void SetValue(SlaShaperParams parent, uint value)
        {
            parent.Bandwidth = value;
        }
        #endregion

    }

    /// <summary>
    /// Descriptor for SlaShaperParams.Burst
    /// </summary>
    class SlaShaperParams_BurstFieldDescriptor : FieldDescriptor<ushort, SlaShaperParams>
    {
        #region Constructor
        public SlaShaperParams_BurstFieldDescriptor()
            : base("Burst", "Burst", "Burst size KB")
        { }
        #endregion

        #region Methods
        /// <summary>
        /// Gets the field value using the descriptor
        /// </summary>
        /// <param name="parent">Parent SlaShaperParams</param>
        /// <returns>Burst</returns>
        public override ushort GetValue(SlaShaperParams parent)
        {
            return parent.Burst;
        }
        /// <summary>
        /// Sets the field value using the descriptor
        /// </summary>
        /// <param name="parent">Parent SlaShaperParams</param>
        /// <param name="value">Burst</param>
        public override void SetValue(SlaShaperParams parent, ushort value)
        {
            parent.Burst = value;
        }
        #endregion

    }

    /// <summary>
    /// Descriptor for SlaShaperParams.SchedulerLevel
    /// </summary>
    class SlaShaperParams_SchedulerLevelFieldDescriptor : FieldDescriptor<byte, SlaShaperParams>
    {
        #region Constructor
        public SlaShaperParams_SchedulerLevelFieldDescriptor()
            : base("SchedulerLevel", "Scheduler Level", "Scheduler level")
        { }
        #endregion

        #region Methods
        /// <summary>
        /// Gets the field value using the descriptor
        /// </summary>
        /// <param name="parent">Parent SlaShaperParams</param>
        /// <returns>SchedulerLevel</returns>
        public override byte GetValue(SlaShaperParams parent)
        {
            return parent.SchedulerLevel;
        }
        /// <summary>
        /// Sets the field value using the descriptor
        /// </summary>
        /// <param name="parent">Parent SlaShaperParams</param>
        /// <param name="value">SchedulerLevel</param>
        public override void SetValue(SlaShaperParams parent, byte value)
        {
            parent.SchedulerLevel = value;
        }
        #endregion

    }

    /// <summary>
    /// Descriptor for SlaShaperParams.Weight
    /// </summary>
    class SlaShaperParams_WeightFieldDescriptor : FieldDescriptor<ushort, SlaShaperParams>
    {
        #region Constructor
        public SlaShaperParams_WeightFieldDescriptor()
            : base("Weight", "Weight", "Scheduler tokens/weight")
        { }
        #endregion

        #region Methods
        /// <summary>
        /// Gets the field value using the descriptor
        /// </summary>
        /// <param name="parent">Parent SlaShaperParams</param>
        /// <returns>Weight</returns>
        public override ushort GetValue(SlaShaperParams parent)
        {
            return parent.Weight;
        }
        /// <summary>
        /// Sets the field value using the descriptor
        /// </summary>
        /// <param name="parent">Parent SlaShaperParams</param>
        /// <param name="value">Weight</param>
        public override void SetValue(SlaShaperParams parent, ushort value)
        {
            parent.Weight = value;
        }
        #endregion

    }
}
