/*
 * Holds six unsigned 64-bit queue counters and converts them to and from binary as six consecutive
 * UInt64 values. The fixed order is octets transferred, frames transferred, frames dropped, octets
 * dropped, octets delayed, then maximum delay. Pack, Unpack, Equals, Clone and the descriptor list
 * all use that same order, and GetByteLength always returns 48. Each property setter raises
 * PropertyChanged with its own name, and only when the value changes. The descriptor classes
 * publish the six fields with names, labels and descriptions, and read and write them through the
 * properties.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    #region Structures.Version1Structures.QueueStatistics items

    #region QueueStatistics

    /// <summary>
    /// FIFO queue statistics structure
    /// </summary>
    public class QueueStatistics : MessageFramework.PackableNotifyBase, MessageFramework.ICustomType, IEquatable<QueueStatistics>
    {
        #region Private fields

        /// <summary>
        /// All counters are value types, so a clone shares no state with its source.
        /// </summary>
        private ulong octetsTransferred;
        private ulong framesTransferred;
        private ulong framesDropped;
        private ulong octetsDropped;
        private ulong octetsDelayed;
        /// <summary>
        /// Its descriptor describes this as units of 100 microseconds, so a value of 25 means 2.5
        /// ms.
        /// </summary>
        private ulong maxDelay100usIncs;

        #endregion

        #region Constructors

        public QueueStatistics()
        {
            // Starts every counter at zero, the state from which unpacked and cloned objects are
            // filled in.
            this.octetsTransferred = (ulong)0;
            this.framesTransferred = (ulong)0;
            this.framesDropped = (ulong)0;
            this.octetsDropped = (ulong)0;
            this.octetsDelayed = (ulong)0;
            this.maxDelay100usIncs = (ulong)0;
        }

        public QueueStatistics(ulong octetsTransferred, ulong framesTransferred, ulong framesDropped, ulong octetsDropped, ulong octetsDelayed, ulong maxDelay100usIncs)
            : this()
        {
            // Assigned through the setters, so an argument of zero matches the initial value and
            // raises no event.
            this.OctetsTransferred = octetsTransferred;
            this.FramesTransferred = framesTransferred;
            this.FramesDropped = framesDropped;
            this.OctetsDropped = octetsDropped;
            this.OctetsDelayed = octetsDelayed;
            this.MaxDelay100usIncs = maxDelay100usIncs;
        }

        #endregion

        #region Public properties

        public ulong OctetsTransferred
        {
            get
            {
                return this.octetsTransferred;
            }

            set
            {
                // Returning early on an equal value keeps PropertyChanged from firing for
                // assignments that change nothing, such as unpacking identical data again.
                if (value == this.OctetsTransferred) return;
                
                this.octetsTransferred = value;
                // The event name must match the property name exactly for listeners that look
                // properties up by name.
                OnPropertyChanged(new PropertyChangedEventArgs("OctetsTransferred"));
            }
        }

        public ulong FramesTransferred
        {
            get
            {
                return this.framesTransferred;
            }

            set
            {
                if (value == this.FramesTransferred) return;
                
                this.framesTransferred = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FramesTransferred"));
            }
        }

        public ulong FramesDropped
        {
            get
            {
                return this.framesDropped;
            }

            set
            {
                if (value == this.FramesDropped) return;
                
                this.framesDropped = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FramesDropped"));
            }
        }

        public ulong OctetsDropped
        {
            get
            {
                return this.octetsDropped;
            }

            set
            {
                if (value == this.OctetsDropped) return;
                
                this.octetsDropped = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OctetsDropped"));
            }
        }

        public ulong OctetsDelayed
        {
            get
            {
                return this.octetsDelayed;
            }

            set
            {
                if (value == this.OctetsDelayed) return;
                
                this.octetsDelayed = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OctetsDelayed"));
            }
        }

        public ulong MaxDelay100usIncs
        {
            get
            {
                return this.maxDelay100usIncs;
            }

            set
            {
                if (value == this.MaxDelay100usIncs) return;
                
                this.maxDelay100usIncs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxDelay100usIncs"));
            }
        }

        #endregion

        #region IEquatable<QueueStatistics> Members

        /// <summary>
        /// Determines whether the specified <see cref="QueueStatistics"/> is equal to
        /// this instance.
        /// </summary>
        /// <param name="other"><see cref="QueueStatistics"/> to compare with.</param>
        /// <returns>
        ///   <c>true</c> if objects contain equal data;
        ///   otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(QueueStatistics other)
        {
            if (other == null) return false;

            // All six counters must match. The first one that differs ends the comparison.
            return this.OctetsTransferred.Equals(other.OctetsTransferred) && 
                   this.FramesTransferred.Equals(other.FramesTransferred) && 
                   this.FramesDropped.Equals(other.FramesDropped) && 
                   this.OctetsDropped.Equals(other.OctetsDropped) && 
                   this.OctetsDelayed.Equals(other.OctetsDelayed) && 
                   this.MaxDelay100usIncs.Equals(other.MaxDelay100usIncs);
        }
        #endregion

        #region IBytePackable Members

        /// <summary>
        /// Appends this object in binary representation to the given stream.
        /// </summary>
        /// <param name="writer">Writer to write to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // BinaryWriter writes each ulong as eight little-endian bytes, so the structure takes
            // 48 bytes in this order, and Unpack expects the identical order.
            writer.Write(this.OctetsTransferred);
            writer.Write(this.FramesTransferred);
            writer.Write(this.FramesDropped);
            writer.Write(this.OctetsDropped);
            writer.Write(this.OctetsDelayed);
            writer.Write(this.MaxDelay100usIncs);
        }

        #endregion

        #region ICloneable Members

        public QueueStatistics Clone()
        {
            // Starts from a zeroed instance and copies each counter through its setter, so every
            // field of the result matches the source.
            var result = new QueueStatistics();
            result.OctetsTransferred = this.OctetsTransferred;
            result.FramesTransferred = this.FramesTransferred;
            result.FramesDropped = this.FramesDropped;
            result.OctetsDropped = this.OctetsDropped;
            result.OctetsDelayed = this.OctetsDelayed;
            result.MaxDelay100usIncs = this.MaxDelay100usIncs;

            return result;
        }

        #endregion

        #region IHasByteLength Members

        public int GetByteLength()
        {
            var result = 0;

            // Six UInt64 fields at 8 bytes each give 6 × 8 = 48, whatever the counter values are.
            result += sizeof(UInt64);
            result += sizeof(UInt64);
            result += sizeof(UInt64);
            result += sizeof(UInt64);
            result += sizeof(UInt64);
            result += sizeof(UInt64);

            return result;
        }

        #endregion

        #region IBytePackable Members

        /// <summary>
        /// Initializes the object from stream.
        /// </summary>
        /// <param name="reader">Reader to read from.</param>
        /// <exception cref="MessageUnpackException">Thrown when stream is missing necessary data, or data is out of bounds.</exception>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Each field has its own try block, so the exception names the exact field that
                // could not be read. Any exception, including reaching the end of the stream,
                // becomes a MessageUnpackException.
                this.OctetsTransferred = reader.ReadUInt64();
            }
			catch (Exception)
			{
		        throw new MessageUnpackException("OctetsTransferred");
			}

			try
            {
                this.FramesTransferred = reader.ReadUInt64();
            }
			catch (Exception)
			{
		        throw new MessageUnpackException("FramesTransferred");
			}

			try
            {
                // Fields already read stay assigned if a later read fails. With only 20 bytes
                // available, the first two counters use 16 bytes and are set, and the third read
                // fails with FramesDropped as the reported field.
                this.FramesDropped = reader.ReadUInt64();
            }
			catch (Exception)
			{
		        throw new MessageUnpackException("FramesDropped");
			}

			try
            {
                this.OctetsDropped = reader.ReadUInt64();
            }
			catch (Exception)
			{
		        throw new MessageUnpackException("OctetsDropped");
			}

			try
            {
                this.OctetsDelayed = reader.ReadUInt64();
            }
			catch (Exception)
			{
		        throw new MessageUnpackException("OctetsDelayed");
			}

			try
            {
                // Read last, matching its last position in Pack.
                this.MaxDelay100usIncs = reader.ReadUInt64();
            }
			catch (Exception)
			{
		        throw new MessageUnpackException("MaxDelay100usIncs");
			}
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// The explicit interface version returns the typed Clone result as object, so both clone
        /// paths produce the same kind of copy.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }

    #endregion

    #region QueueStatisticsDescriptor

    /// <summary>
    /// Uses Categories.Statistics with null as the final base argument. The field order here
    /// repeats the packed order.
    /// </summary>
    class QueueStatisticsDescriptor : StructureDescriptor<QueueStatistics>
    {
        public QueueStatisticsDescriptor()
            : base("QueueStatistics", "Queue Statistics", "FIFO queue statistics information", Categories.Statistics, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new QueueStatistics_OctetsTransferredFieldDescriptor(),
                new QueueStatistics_FramesTransferredFieldDescriptor(),
                new QueueStatistics_FramesDroppedFieldDescriptor(),
                new QueueStatistics_OctetsDroppedFieldDescriptor(),
                new QueueStatistics_OctetsDelayedFieldDescriptor(),
                new QueueStatistics_MaxDelay100usIncsFieldDescriptor(),
            };
        }
    }

    /// <summary>
    /// Each field descriptor pairs a name, label and description with a getter and setter on the
    /// parent. The six differ only in which property they touch.
    /// </summary>
    class QueueStatistics_OctetsTransferredFieldDescriptor : FieldDescriptor<UInt64, QueueStatistics>
    {
        public QueueStatistics_OctetsTransferredFieldDescriptor()
            : base("OctetsTransferred", "Octets Transferred", "Octets Transferred")
        {
        }

        public override UInt64 GetValue(QueueStatistics parent)
        {
            return parent.OctetsTransferred;
        }

        /// <summary>
        /// Writes through the property, so setting the value already held raises no
        /// PropertyChanged.
        /// </summary>
        public override void SetValue(QueueStatistics parent, UInt64 value)
        {
            parent.OctetsTransferred = value;
        }
    }

    class QueueStatistics_FramesTransferredFieldDescriptor : FieldDescriptor<UInt64, QueueStatistics>
    {
        public QueueStatistics_FramesTransferredFieldDescriptor()
            : base("FramesTransferred", "Frames Transferred", "Frames Transferred")
        {
        }

        public override UInt64 GetValue(QueueStatistics parent)
        {
            return parent.FramesTransferred;
        }

        public override void SetValue(QueueStatistics parent, UInt64 value)
        {
            // Any ulong is accepted here, with no range check, and the same holds for the other
            // counters.
            parent.FramesTransferred = value;
        }
    }

    class QueueStatistics_FramesDroppedFieldDescriptor : FieldDescriptor<UInt64, QueueStatistics>
    {
        public QueueStatistics_FramesDroppedFieldDescriptor()
            : base("FramesDropped", "Frames Dropped", "Frames Dropped")
        {
        }

        public override UInt64 GetValue(QueueStatistics parent)
        {
            return parent.FramesDropped;
        }

        public override void SetValue(QueueStatistics parent, UInt64 value)
        {
            parent.FramesDropped = value;
        }
    }

    class QueueStatistics_OctetsDroppedFieldDescriptor : FieldDescriptor<UInt64, QueueStatistics>
    {
        public QueueStatistics_OctetsDroppedFieldDescriptor()
            : base("OctetsDropped", "Octets Dropped", "Octets Dropped")
        {
        }

        public override UInt64 GetValue(QueueStatistics parent)
        {
            return parent.OctetsDropped;
        }

        public override void SetValue(QueueStatistics parent, UInt64 value)
        {
            parent.OctetsDropped = value;
        }
    }

    class QueueStatistics_OctetsDelayedFieldDescriptor : FieldDescriptor<UInt64, QueueStatistics>
    {
        public QueueStatistics_OctetsDelayedFieldDescriptor()
            : base("OctetsDelayed", "Octets Delayed", "Octets Delayed")
        {
        }

        public override UInt64 GetValue(QueueStatistics parent)
        {
            return parent.OctetsDelayed;
        }

        public override void SetValue(QueueStatistics parent, UInt64 value)
        {
            parent.OctetsDelayed = value;
        }
    }

    class QueueStatistics_MaxDelay100usIncsFieldDescriptor : FieldDescriptor<UInt64, QueueStatistics>
    {
        /// <summary>
        /// The label splits the name as Max Delay100us Incs, and the description carries the unit.
        /// </summary>
        public QueueStatistics_MaxDelay100usIncsFieldDescriptor()
            : base("MaxDelay100usIncs", "Max Delay100us Incs", "Maximum Delay (in Units of 100 us)")
        {
        }

        public override UInt64 GetValue(QueueStatistics parent)
        {
            return parent.MaxDelay100usIncs;
        }

        public override void SetValue(QueueStatistics parent, UInt64 value)
        {
            // Assigns through MaxDelay100usIncs, so the value reaches the same setter that Unpack
            // and Clone use.
            parent.MaxDelay100usIncs = value;
        }
    }

    #endregion

    #endregion
}
