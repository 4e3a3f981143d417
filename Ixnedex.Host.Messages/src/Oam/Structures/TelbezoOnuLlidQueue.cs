using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// TELBEZO ONU LLID/Queue
    /// </summary>
    [Serializable()]
    public class TelbezoOnuLlidQueue : PackableNotifyBase, ICustomType, IEquatable<TelbezoOnuLlidQueue>
    {
        /// <summary>
        /// Both fields are 16-bit and are packed as two consecutive UInt16s.
        /// </summary>
        UInt16 queueID;
        UInt16 wrrWeight;
    
        /// <summary>
        /// Initializes a new TelbezoOnuLlidQueue with the following defaults:
        ///     QueueID: 0
        ///     WrrWeight: 0
        /// </summary>
        public TelbezoOnuLlidQueue()
        {
            queueID = 0;
            wrrWeight = 0;
        }

        /// <summary>
        /// Initializes a new TelbezoOnuLlidQueue with the specified values
        /// </summary>
        public TelbezoOnuLlidQueue(UInt16 queueID,
                    UInt16 wrrWeight)
                    : this()
        {
            QueueID = queueID;
            WrrWeight = wrrWeight;
        }

        /// <summary>
        /// Queue ID
        /// </summary>
        public UInt16 QueueID {
            get {
                return queueID;
            }
            set {
                // Setting the same value raises no change notification, so listeners see only real
                // changes.
                if (value == QueueID)
                {
                    return;
                }
    
                queueID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("QueueID"));
            }
        }

        /// <summary>
        /// WRR Weight
        /// </summary>
        public UInt16 WrrWeight {
            get {
                return wrrWeight;
            }
            set {
                if (value == WrrWeight)
                {
                    return;
                }
    
                wrrWeight = value;
                OnPropertyChanged(new PropertyChangedEventArgs("WrrWeight"));
            }
        }

        /// <summary>
        /// Test if two TelbezoOnuLlidQueues are equal
        /// </summary>
        /// <param name="other">The TelbezoOnuLlidQueue to compare</param>
        /// <returns>True if the objects are equal</returns>
        public bool Equals(TelbezoOnuLlidQueue other)
        {
            if ((object)other == null)
            {
                return false;
            }
    
            // Queue ID is compared first; both fields must match for equality.
            if (!QueueID.Equals(other.QueueID))
            {
                return false;
            }
    
            return WrrWeight.Equals(other.WrrWeight);
        }
    
        /// <summary>
        /// Pack the structure into a sequence of bytes using the specified BinaryWriter.
        /// </summary>
        /// <param name="writer">The BinaryWriter used to write to the stream.</param>
        public override void Pack(BinaryWriter writer)
        {
            // QueueID comes before WrrWeight, each little-endian from BinaryWriter; Unpack reads
            // them back in the same order.
            writer.Write(QueueID);
            writer.Write(WrrWeight);
        }
    
        /// <summary>
        /// Create a copy-by-value of a TelbezoOnuLlidQueue object.
        /// </summary>
        /// <returns>A copy-by-value of a TelbezoOnuLlidQueue object</returns>
        public TelbezoOnuLlidQueue Clone()
        {
            TelbezoOnuLlidQueue copy = new TelbezoOnuLlidQueue();

            // A plain field copy is enough since both members are value types.
            copy.QueueID = QueueID;
            copy.WrrWeight = WrrWeight;

            return copy;
        }

        /// <summary>
        /// Returns the length of the structure as a sequence of bytes when packed.
        /// </summary>
        /// <returns>The number of bytes after packing.</returns>
        public int GetByteLength()
        {
            var length = 0;

            // Two bytes for the queue ID and two for the weight, giving four per entry.
            length += 2;
            length += 2;

            return length;
        }

        /// <summary>
        /// Unpack the structure from the provided BinaryReader
        /// </summary>
        /// <param name="reader">The BinaryReader used to read from the stream.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Queue ID
            try {
                // Each field sits in its own try block so that a truncated stream reports which
                // field failed, e.g. only two bytes present fails at "WrrWeight".
                QueueID = reader.ReadUInt16();
            } catch(Exception) {
                throw new MessageUnpackException("QueueID");
            }
            // WRR Weight
            try {
                WrrWeight = reader.ReadUInt16();
            } catch(Exception) {
                throw new MessageUnpackException("WrrWeight");
            }
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        object ICloneable.Clone() { return Clone(); }
    }

    /// <summary>
    /// Descriptor for TelbezoOnuLlidQueue
    /// </summary>
    internal class TelbezoOnuLlidQueueDescriptor : StructureDescriptor<TelbezoOnuLlidQueue>
    {
        public TelbezoOnuLlidQueueDescriptor()
            : base("TelbezoOnuLlidQueue",
                   "TELBEZO ONU LLID/Queue",
                   "TELBEZO 2.1 ONU LLID/Queue",
                   Categories.Misc)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]{
                new TelbezoOnuLlidQueue_QueueIDFieldDescriptor(),
                new TelbezoOnuLlidQueue_WrrWeightFieldDescriptor()
            };
        }

    }

    internal class TelbezoOnuLlidQueue_QueueIDFieldDescriptor : FieldDescriptor<UInt16, TelbezoOnuLlidQueue>
    {
        public TelbezoOnuLlidQueue_QueueIDFieldDescriptor()
            : base("QueueID",
                   "Queue ID",
                   "ID of queue number for the LLID")
        {
        }

        public override UInt16 GetValue(TelbezoOnuLlidQueue parent)
        {
            return parent.QueueID;
        }

        public override void SetValue(TelbezoOnuLlidQueue parent, UInt16 value)
        {
            parent.QueueID = value;
        }
    }

    internal class TelbezoOnuLlidQueue_WrrWeightFieldDescriptor : FieldDescriptor<UInt16, TelbezoOnuLlidQueue>
    {
        public TelbezoOnuLlidQueue_WrrWeightFieldDescriptor()
            : base("WrrWeight",
                   "WRR Weight",
                   "WRR Weight of queue number")
        {
        }

        public override UInt16 GetValue(TelbezoOnuLlidQueue parent)
        {
            return parent.WrrWeight;
        }

        public override void SetValue(TelbezoOnuLlidQueue parent, UInt16 value)
        {
            parent.WrrWeight = value;
        }
    }
}
