/*
 * SlaShaperParams holds one shaper setting made of four unsigned fields and reads and writes them
 * as a fixed 9-byte record. SlaShaperParamsDescriptor exposes each field to the message framework.
 * Pack and Unpack use the same field order (Bandwidth, Burst, SchedulerLevel, Weight) and the same
 * widths (4, 2, 1 and 2 bytes), which is what lets a round trip give back equal values.
 * GetByteLength reports that same total. SlaQueueParams embeds two of these records and relies on
 * their fixed size and order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class SlaShaperParams
        : PackableBase, ICustomType, ICloneable, IEquatable<SlaShaperParams>
    {
        #region Constructors
        /// <summary>
        /// Sets every field to zero explicitly, so any two default instances are equal under
        /// Equals.
        /// </summary>
        public SlaShaperParams()
        {
            this.bandwidth = 0;
            this.burst = 0;
            this.schedulerLevel = 0;
            this.weight = 0;
        }

        /// <summary>
        /// Chains to the default constructor, then assigns through the properties. No value is
        /// checked, so any value in each type's range is stored.
        /// </summary>
        public SlaShaperParams(
            uint bandwidth,
            ushort burst,
            byte schedulerLevel,
            ushort weight)
            : this()
        {
            this.Bandwidth = bandwidth;
            this.Burst = burst;
            this.SchedulerLevel = schedulerLevel;
            this.Weight = weight;
        }
        #endregion
        #region Public properties
        /// <summary>
        /// None of the four setters validates; each accepts the full range of its type.
        /// </summary>
        public uint Bandwidth
        {
            get { return this.bandwidth; }
            set { this.bandwidth = value; }
        }

        public ushort Burst
        {
            get { return this.burst; }
            set { this.burst = value; }
        }

        public byte SchedulerLevel
        {
            get { return this.schedulerLevel; }
            set { this.schedulerLevel = value; }
        }

        public ushort Weight
        {
            get { return this.weight; }
            set { this.weight = value; }
        }

        #endregion
        #region Public instance members
        /// <summary>
        /// Equality covers all four fields, so two shapers that differ only in Weight are unequal;
        /// a null argument gives false.
        /// </summary>
        public bool Equals(SlaShaperParams other)
        {
            if (other == null) { return false; }
            return
                this.Bandwidth.Equals(other.Bandwidth) &&
                this.Burst.Equals(other.Burst) &&
                this.SchedulerLevel.Equals(other.SchedulerLevel) &&
                this.Weight.Equals(other.Weight);
        }

        /// <summary>
        /// BinaryWriter writes each integer little-endian at its exact width. For example,
        /// Bandwidth 1000 (0x3E8) becomes E8 03 00 00, followed by 2 bytes of Burst, 1 byte of
        /// SchedulerLevel and 2 bytes of Weight.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.Bandwidth);
            writer.Write(this.Burst);
            writer.Write(this.SchedulerLevel);
            writer.Write(this.Weight);
        }

        /// <summary>
        /// All fields are value types, so this field-by-field copy gives a fully independent
        /// instance.
        /// </summary>
        public SlaShaperParams Clone()
        {
            var clone = new SlaShaperParams();
            clone.Bandwidth = this.Bandwidth;
            clone.Burst = this.Burst;
            clone.SchedulerLevel = this.SchedulerLevel;
            clone.Weight = this.Weight;
            return clone;
        }

        /// <summary>
        /// The size is fixed regardless of content: 4 + 2 + 1 + 2 = 9 bytes, matching what Pack
        /// writes. If a field is added or retyped, Pack, Unpack and this sum must change together.
        /// </summary>
        public int GetByteLength()
        {
            int size = 0;
            size += sizeof(uint) + sizeof(ushort) + sizeof(byte) + sizeof(ushort);
            return size;
        }

        /// <summary>
        /// Reads in the same order and widths that Pack writes. If fewer than 9 bytes remain,
        /// BinaryReader throws EndOfStreamException partway through, and the fields read before
        /// that point have already been overwritten.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            this.Bandwidth = reader.ReadUInt32();
            this.Burst = reader.ReadUInt16();
            this.SchedulerLevel = reader.ReadByte();
            this.Weight = reader.ReadUInt16();
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
        #endregion
        #region Private data members
        /// <summary>
        /// The declared types of these backing fields set which BinaryWriter overloads Pack uses,
        /// and so they fix the wire widths.
        /// </summary>
        private uint bandwidth;
        private ushort burst;
        private byte schedulerLevel;
        private ushort weight;
        #endregion
    }

    /// <summary>
    /// Describes SlaShaperParams under SlaControl with no length-field information. GetFields lists
    /// the four fields in the same order that Pack writes them.
    /// </summary>
    internal sealed class SlaShaperParamsDescriptor
        : StructureDescriptor<SlaShaperParams>
    {
        public override string ShortName { get { return "SlaShaperParams"; } }
        public override string LongName { get { return "Sla Shaper Params"; } }
        public override string Description { get { return "Setting for upstream/downstream SLA paramters"; } }
        public override ICategory Category { get { return Categories.SlaControl; } }
        public override ILengthFieldInfo LengthFieldInfo { get { return null; } }
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new BandwidthFieldDescriptor(),
                new BurstFieldDescriptor(),
                new SchedulerLevelFieldDescriptor(),
                new WeightFieldDescriptor()
            };
        }
        private sealed class BandwidthFieldDescriptor
            : FieldDescriptor<uint>
        {
            public override string ShortName { get { return "Bandwidth"; } }
            public override string LongName { get { return "Bandwidth"; } }
            /// <summary>
            /// The description gives Bandwidth in Kbps, so a stored 1000 reads as 1 Mbps.
            /// </summary>
            public override string Description { get { return "Bandwidth (Kbps)"; } }
            public override uint GetValue(object parent)
            {
                // A null parent raises ArgumentNullException before the type test. Any object not
                // assignable to SlaShaperParams raises ArgumentException.
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(SlaShaperParams).IsAssignableFrom(parent.GetType()))
                {
                    return ((SlaShaperParams)parent).Bandwidth;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, uint value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(SlaShaperParams).IsAssignableFrom(parent.GetType()))
                {
                    ((SlaShaperParams)parent).Bandwidth = value;
                } else { throw new ArgumentException("parent was not of correct type for this field"); }
            }
        }
        private sealed class BurstFieldDescriptor
            : FieldDescriptor<ushort>
        {
            public override string ShortName { get { return "Burst"; } }
            public override string LongName { get { return "Burst"; } }
            /// <summary>
            /// Burst is a ushort measured in KB by this description, so at most 65535 KB can be
            /// set.
            /// </summary>
            public override string Description { get { return "Burst size KB"; } }
            public override ushort GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(SlaShaperParams).IsAssignableFrom(parent.GetType()))
                {
                    return ((SlaShaperParams)parent).Burst;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, ushort value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(SlaShaperParams).IsAssignableFrom(parent.GetType()))
                {
                    ((SlaShaperParams)parent).Burst = value;
                } else { throw new ArgumentException("parent was not of correct type for this field"); }
            }
        }
        /// <summary>
        /// SchedulerLevel is a single byte, which matches its 1-byte slot in Pack.
        /// </summary>
        private sealed class SchedulerLevelFieldDescriptor
            : FieldDescriptor<byte>
        {
            public override string ShortName { get { return "SchedulerLevel"; } }
            public override string LongName { get { return "Scheduler Level"; } }
            public override string Description { get { return "Scheduler level"; } }
            public override byte GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(SlaShaperParams).IsAssignableFrom(parent.GetType()))
                {
                    return ((SlaShaperParams)parent).SchedulerLevel;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, byte value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(SlaShaperParams).IsAssignableFrom(parent.GetType()))
                {
                    ((SlaShaperParams)parent).SchedulerLevel = value;
                } else { throw new ArgumentException("parent was not of correct type for this field"); }
            }
        }
        private sealed class WeightFieldDescriptor
            : FieldDescriptor<ushort>
        {
            public override string ShortName { get { return "Weight"; } }
            public override string LongName { get { return "Weight"; } }
            /// <summary>
            /// Weight, described as scheduler tokens, is a ushort, so SetValue takes values from 0
            /// to 65535.
            /// </summary>
            public override string Description { get { return "Scheduler tokens/weight"; } }
            public override ushort GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(SlaShaperParams).IsAssignableFrom(parent.GetType()))
                {
                    return ((SlaShaperParams)parent).Weight;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, ushort value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(SlaShaperParams).IsAssignableFrom(parent.GetType()))
                {
                    ((SlaShaperParams)parent).Weight = value;
                } else { throw new ArgumentException("parent was not of correct type for this field"); }
            }
        }
    }
}
