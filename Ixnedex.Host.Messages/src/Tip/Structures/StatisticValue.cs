using System;
using System.Collections.Generic;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// A structure that contains a statistic ID and its value
    /// </summary>
    public class StatisticValue : PackableNotifyBase, ICustomType, ICloneable, IEquatable<StatisticValue>
    {
        /// <summary>
        /// Always non-null: starts as a new StatId and the setter rejects null.
        /// </summary>
        StatId id;
        public StatId Id
        {
            get { return id; }
            set
            {
                if (value == Id) return;
                if (value == null) throw new ArgumentNullException();
                id = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Id"));
            }
        }

        /// <summary>
        /// Eight bytes on the wire, the last part of the packed structure.
        /// </summary>
        ulong value;
        public ulong Value
        {
            get { return value; }
            set
            {
                if (value == Value) return;
                // The parameter shadows the field, so this.value is required for the assignment.
                this.value = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Value"));
            }
        }

        public StatisticValue()
        {
            // Value starts at 0 and Id at a default StatId, so a fresh instance packs without
            // setup.
            id = new StatId();
            value = 0;
        }

        /// <summary>
        /// The arguments go through the setters, so a null id throws ArgumentNullException.
        /// </summary>
        public StatisticValue(StatId id, ulong value)
            : this()
        {
            Id = id;
            Value = value;
        }

        #region IEquatable<StatisticValue> Members

        public bool Equals(StatisticValue other)
        {
            if (other == null) return false;
            if (!Id.Equals(other.Id)) return false;
            return Value.Equals(other.Value);
        }

        #endregion // IEquatable<StatisticValue> Members

        #region IBytePackable Members

        public override void Pack(BinaryWriter writer)
        {
            Id.Pack(writer);
            // The ulong is written as eight bytes in BinaryWriter order, which is little-endian.
            writer.Write(Value);
        }

        #endregion // IBytePackable Members

        #region ICloneable Members

        public StatisticValue Clone()
        {
            StatisticValue cloned = new StatisticValue();
            // The Id is copied so that changing the clone leaves the original unchanged.
            cloned.Id = Id.Clone();
            cloned.Value = Value;
            return cloned;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion // ICloneable Members

        #region IHasByteLength Members

        public int GetByteLength()
        {
            int totalLength = 0;
            // The total is the id's length plus 8, e.g. a 4-byte id gives 12.
            totalLength += ((IHasByteLength)Id).GetByteLength();
            totalLength += 8;
            return totalLength;
        }

        #endregion // IHasByteLength Members

        /// <summary>
        /// Unpacks in the same order as Pack: id first, then the eight-byte value.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Unpacks into the existing Id instance instead of replacing it.
                Id.Unpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("Id", e.FailurePath);
            }
            try
            {
                // Any read failure, including running out of stream, is reported as a failure on
                // Value.
                Value = reader.ReadUInt64();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Value");
            }
        }
    }

    internal class StatisticValueDescriptor : StructureDescriptor<StatisticValue>
    {
        public StatisticValueDescriptor() 
            : base("StatisticValue", "Statistic Value", "A structure that contains a statistic ID and its value", Categories.Statistics, null) { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[2];
            fields[0] = new StatisticValue_IdFieldDescriptor();
            fields[1] = new StatisticValue_ValueFieldDescriptor();
            return fields;
        }
    }

    internal class StatisticValue_IdFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<StatId, StatisticValue>
    {

        public StatisticValue_IdFieldDescriptor() : base("Id", "ID", "The statistic ID")
        {
        }

        public override StatId GetValue(StatisticValue parent)
        {
            return parent.Id;
        }

        public override void SetValue(StatisticValue parent, StatId value)
        {
            parent.Id = value;
        }
    }

    /// <summary>
    /// The value is passed through as-is; the full ulong range is allowed.
    /// </summary>
    internal class StatisticValue_ValueFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<ulong, StatisticValue>
    {

        public StatisticValue_ValueFieldDescriptor() : base("Value", "Value", "The statistic value (only included in a get response)")
        {
        }

        public override ulong GetValue(StatisticValue parent)
        {
            return parent.Value;
        }

        public override void SetValue(StatisticValue parent, ulong value)
        {
            parent.Value = value;
        }
    }

}
