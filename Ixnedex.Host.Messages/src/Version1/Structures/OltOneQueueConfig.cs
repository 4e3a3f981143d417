using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// OLT queue config (per port)
    /// </summary>
    public class OltOneQueueConfig : PackableNotifyBase, ICustomType, IEquatable<OltOneQueueConfig>
    {
        private BoundedList<OltQueueSizeCount> queueSizes;

        /// <summary>
        /// Initializes a new instance of the <see cref="OltOneQueueConfig"/> class.
        /// </summary>
        public OltOneQueueConfig()
        {
            // Allows up to 256 entries; the count is sent as a UInt16, so it fits exactly.
            queueSizes = new BoundedList<OltQueueSizeCount>(-1, 256);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OltOneQueueConfig"/> class
        /// with the specified parameters.
        /// </summary>
        public OltOneQueueConfig(
            IEnumerable<OltQueueSizeCount> queueSizes)
            : this()
        {
            this.QueueSizes.AddRange(queueSizes);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OltOneQueueConfig"/> class with the 
        /// specified parameters.
        /// </summary>
        public OltOneQueueConfig(
            params OltQueueSizeCount[] queueSizes)
            : this()
        {
            this.QueueSizes.AddRange(queueSizes);
        }

        #region Properties

        /// <summary>
        /// Number of elements in Queue Sizes
        /// </summary>
        public UInt16 QueueSizesCount { get { return (ushort)QueueSizes.Count; } }
        /// <summary>
        /// List of queue sizes/counts for this port
        /// </summary>
        public BoundedList<OltQueueSizeCount> QueueSizes
        {
            get { return queueSizes; }
            set
            {
                if (value == QueueSizes) return;
                if(value == null)
                    throw new ArgumentNullException();
                // A replacement list must have the same bounds, so the limit of 256 is kept.
                if (value.MinimumEntries != queueSizes.MinimumEntries ||
                    value.MaximumEntries != queueSizes.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                queueSizes = value;
                OnPropertyChanged(new PropertyChangedEventArgs("QueueSizes"));
            }
        }

        #endregion

        #region IEquatable<OltOneQueueConfig> Members

        /// <summary>
        /// Determines whether the specified <see cref="OltOneQueueConfig"/> object is equal to the current instance.
        /// </summary>
        public bool Equals(OltOneQueueConfig other)
        {
            if (other == null)
                return false;
            // Entries are compared in order, so the same sizes in a different order are not equal.
            if (!QueueSizes.EntriesEqual(other.QueueSizes))
                return false;
            return true;
        }

        #endregion

        #region IBytePackable Members
        /// <summary>
        /// Packs the specified writer.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void Pack(BinaryWriter writer)
        {
            // A 2-byte count comes first, followed by each entry, matching Unpack.
            writer.Write(QueueSizesCount);
            for (int i = 0; i < QueueSizes.Count; i++)
                QueueSizes[i].Pack(writer);
        }
        #endregion

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        public OltOneQueueConfig Clone()
        {
            OltOneQueueConfig clone = new OltOneQueueConfig();
            
            clone.QueueSizes = QueueSizes.Clone();
            return clone;
        }

        /// <summary>
        /// Gets the length in bytes.
        /// </summary>
        public int GetByteLength()
        {
            // For example, 8 entries give 2 + 4×8 = 34 bytes; the figure of 4 must match
            // OltQueueSizeCount's packed size.
            int byteLength = 0;

            // QueueSizesCount type = UInt16, raw length = 2
            byteLength += 2;
            // QueueSizes
            // calculate queue config length based on count
            byteLength += 4 * QueueSizes.Count;
            return byteLength;
        }

        #region IUnpackable Members
        /// <summary>
        /// Unpack this message.
        /// </summary>
        /// <exception cref="MessageUnpackException">If there is trouble reading the
        /// data.</exception>
        /// <exception cref="VariableLengthMismatchParseException">Thrown if a
        /// variable length does not match the specified count.</exception>
        public override void Unpack(BinaryReader reader)
        {
            UInt16 queueSizesCount = 0;
            try
            {
                queueSizesCount = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("QueueSizesCount");
            }
            try
            {
                // The list is cleared so a reused instance only holds the entries that were just
                // read.
                QueueSizes.Clear();
                // A wire count above 256 relies on BoundedList.Add to reject the extra entries.
                while (QueueSizes.Count < queueSizesCount)
                {
                    OltQueueSizeCount newQueueSizes = new OltQueueSizeCount();
                    newQueueSizes.Unpack(reader);
                    QueueSizes.Add(newQueueSizes);
                }
            }
            catch (MessageUnpackException ex)
            {
                // The inner failure path is kept so the failing entry field stays identifiable.
                throw new MessageUnpackException("QueueSizes", ex.FailurePath);
            }
        }
        #endregion

        /// <summary>
        /// Creates a new object that is a deep-copy of this instance.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }

    class OltOneQueueConfigDescriptor : StructureDescriptor<OltOneQueueConfig>
    {
        public OltOneQueueConfigDescriptor()
            : base("OltOneQueueConfig", "OLT One Queue Config", "OLT queue config (per port)", Categories.OltManagement)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] { new OltOneQueueConfig_QueueSizesCountFieldDescriptor(), new OltOneQueueConfig_QueueSizesFieldDescriptor() };
        }
    }

    # region Field Descriptors

    class OltOneQueueConfig_QueueSizesCountFieldDescriptor : FieldDescriptor<UInt16, OltOneQueueConfig>
    {
        public OltOneQueueConfig_QueueSizesCountFieldDescriptor()
            : base("QueueSizesCount", "Queue Sizes Count", "Number of elements in Queue Sizes")
        {
        }
        public override bool CanSetValue
        {
            get { return false; }
        }

        public override UInt16 GetValue(OltOneQueueConfig parent)
        {
            return parent.QueueSizesCount;
        }
    }

    class OltOneQueueConfig_QueueSizesFieldDescriptor : FieldDescriptor<BoundedList<OltQueueSizeCount>, OltOneQueueConfig>
    {
        public OltOneQueueConfig_QueueSizesFieldDescriptor()
            : base("QueueSizes", "Queue Sizes", "List of queue sizes/counts for this port")
        {
        }
        public override IListFieldInfo GetListInfo()
        {
            // The limit of 256 must agree with the constructor's bound.
            return new ListFieldInfo<OltQueueSizeCount>(null, 256, new OltOneQueueConfig_QueueSizesCountFieldDescriptor(), null);
        }

        public override BoundedList<OltQueueSizeCount> GetValue(OltOneQueueConfig parent)
        {
            return parent.QueueSizes;
        }

        public override void SetValue(OltOneQueueConfig parent, BoundedList<OltQueueSizeCount> value)
        {
            parent.QueueSizes = value;
        }
    }


    # endregion
}
