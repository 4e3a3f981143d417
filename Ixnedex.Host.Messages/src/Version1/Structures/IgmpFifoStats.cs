using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// IGMP Fifo Stats
    /// </summary>
    /// <remarks>
    /// IGMP FIFO statistics (per FIFO)
    /// </remarks>
    public class IgmpFifoStats : PackableNotifyBase, ICustomType, IEquatable<IgmpFifoStats>
    {
        #region Constructors / de-serializers. Add code directly above this line.
        /// <summary>
        /// All four counters are unsigned 64-bit values, written as 8 bytes each.
        /// </summary>
        private ulong bytesTx;
        private ulong framesTx;
        private ulong framesDropped;
        private ulong bytesDropped;


        public IgmpFifoStats()
        {
            // Initialize all member variables
            bytesTx = 0UL;
            framesTx = 0UL;
            framesDropped = 0UL;
            bytesDropped = 0UL;
        }

        /// <summary>
        /// Values pass through the setters; from the all-zero start, each nonzero argument raises
        /// its own PropertyChanged.
        /// </summary>
        public IgmpFifoStats(ulong bytesTx, ulong framesTx, ulong framesDropped, ulong bytesDropped) : this()
        {
            BytesTx = bytesTx;
            FramesTx = framesTx;
            FramesDropped = framesDropped;
            BytesDropped = bytesDropped;
        }

        #endregion

        #region Public methods / properties. Add code directly above this line.
        /// <summary>
        /// Number of bytes transmitted
        /// </summary>
        public ulong BytesTx
        {
            get { return bytesTx; }
            set
            {
                if (value == BytesTx)
                {
                    return;
                }

                bytesTx = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BytesTx"));
            }
        }
        /// <summary>
        /// Number of frames transmitted
        /// </summary>
        public ulong FramesTx
        {
            get { return framesTx; }
            set
            {
                if (value == FramesTx)
                {
                    return;
                }

                framesTx = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FramesTx"));
            }
        }
        /// <summary>
        /// Number of frames dropped
        /// </summary>
        public ulong FramesDropped
        {
            get { return framesDropped; }
            set
            {
                if (value == FramesDropped)
                {
                    return;
                }

                framesDropped = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FramesDropped"));
            }
        }
        /// <summary>
        /// Number of bytes dropped
        /// </summary>
        public ulong BytesDropped
        {
            get { return bytesDropped; }
            set
            {
                if (value == BytesDropped)
                {
                    return;
                }

                bytesDropped = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BytesDropped"));
            }
        }
        #endregion

        #region Utility generated methods.
        public bool Equals(IgmpFifoStats other)
        {
            if (other == null)
            {
                return false;
            }
            return
                BytesTx.Equals(other.BytesTx) &&
                FramesTx.Equals(other.FramesTx) &&
                FramesDropped.Equals(other.FramesDropped) &&
                BytesDropped.Equals(other.BytesDropped);
        }

        /// <summary>
        /// Field order on the wire is BytesTx, FramesTx, FramesDropped, BytesDropped. Unpack reads
        /// in the same order, so the two must change together.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(BytesTx);
            writer.Write(FramesTx);
            writer.Write(FramesDropped);
            writer.Write(BytesDropped);
        }

        /// <summary>
        /// Overloaded Clone() method to do a deep copy of this message (copies via value rather than reference when possible).
        /// </summary>
        /// <returns>A IgmpFifoStats with its member variables copied from this one.</returns>
        public IgmpFifoStats Clone()
        {
            IgmpFifoStats clone = new IgmpFifoStats();
            clone.BytesTx = BytesTx;
            clone.FramesTx = FramesTx;
            clone.FramesDropped = FramesDropped;
            clone.BytesDropped = BytesDropped;
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Fixed size: four 8-byte counters give 4 * 8 = 32 bytes, whatever the values.
        /// </summary>
        public int GetByteLength()
        {
            int totalLen = 0;
            totalLen += 8; // BytesTx
            totalLen += 8; // FramesTx
            totalLen += 8; // FramesDropped
            totalLen += 8; // BytesDropped
            return totalLen;
        }

        /// <summary>
        /// Each field is read in its own try block so the exception names the field where the
        /// stream ran short. Fields read before the failure keep their new values.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Any exception from the reader, not only end of stream, is replaced by a
                // MessageUnpackException naming the field, and the original exception is not kept.
                BytesTx = reader.ReadUInt64();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("BytesTx");
            }

            try
            {
                FramesTx = reader.ReadUInt64();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("FramesTx");
            }

            try
            {
                FramesDropped = reader.ReadUInt64();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("FramesDropped");
            }

            try
            {
                BytesDropped = reader.ReadUInt64();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("BytesDropped");
            }
        }
        #endregion
    }

    /// <summary>
    /// This is the IgmpFifoStats structure's field, description, and attribute definitions.
    /// It inherits from a base type that the descriptor engine provides common and shared functionality
    /// and adds implementations of descriptors that are specific to this structure.  Override or add
    /// to the glue code as needed.
    /// </summary>
    internal class IgmpFifoStatsDescriptor : StructureDescriptor<IgmpFifoStats>
    {
        /// <summary>
        /// Builds a IgmpFifoStats structure descriptor object
        /// </summary>
        public IgmpFifoStatsDescriptor()
            : base("IgmpFifoStats", "IGMP Fifo Stats", "IGMP FIFO statistics (per FIFO)", Categories.Igmp, null)
        {
        }
        
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new IgmpFifoStats_BytesTxFieldDescriptor(),
                new IgmpFifoStats_FramesTxFieldDescriptor(),
                new IgmpFifoStats_FramesDroppedFieldDescriptor(),
                new IgmpFifoStats_BytesDroppedFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// All of the metadata that describes the [BytesTx] field.
    /// </summary>
    internal class IgmpFifoStats_BytesTxFieldDescriptor : FieldDescriptor<ulong, IgmpFifoStats>
    {
        public IgmpFifoStats_BytesTxFieldDescriptor()
            : base("BytesTx", "Bytes Tx", "Bytes transmitted")
        {
        }

        public override ulong GetValue(IgmpFifoStats parent)
        {
            return parent.BytesTx;
        }

        public override void SetValue(IgmpFifoStats parent, ulong value)
        {
            parent.BytesTx = value;
        }
    }

    /// <summary>
    /// All of the metadata that describes the [FramesTx] field.
    /// </summary>
    internal class IgmpFifoStats_FramesTxFieldDescriptor : FieldDescriptor<ulong, IgmpFifoStats>
    {
        public IgmpFifoStats_FramesTxFieldDescriptor()
            : base("FramesTx", "Frames Tx", "Frames transmitted")
        {
        }

        public override ulong GetValue(IgmpFifoStats parent)
        {
            return parent.FramesTx;
        }

        public override void SetValue(IgmpFifoStats parent, ulong value)
        {
            parent.FramesTx = value;
        }
    }

    /// <summary>
    /// All of the metadata that describes the [FramesDropped] field.
    /// </summary>
    internal class IgmpFifoStats_FramesDroppedFieldDescriptor : FieldDescriptor<ulong, IgmpFifoStats>
    {
        public IgmpFifoStats_FramesDroppedFieldDescriptor()
            : base("FramesDropped", "Frames Dropped", "Frames dropped")
        {
        }

        public override ulong GetValue(IgmpFifoStats parent)
        {
            return parent.FramesDropped;
        }

        public override void SetValue(IgmpFifoStats parent, ulong value)
        {
            parent.FramesDropped = value;
        }
    }

    /// <summary>
    /// All of the metadata that describes the [BytesDropped] field.
    /// </summary>
    internal class IgmpFifoStats_BytesDroppedFieldDescriptor : FieldDescriptor<ulong, IgmpFifoStats>
    {
        public IgmpFifoStats_BytesDroppedFieldDescriptor()
            : base("BytesDropped", "Bytes Dropped", "Bytes dropped")
        {
        }

        public override ulong GetValue(IgmpFifoStats parent)
        {
            return parent.BytesDropped;
        }

        public override void SetValue(IgmpFifoStats parent, ulong value)
        {
            parent.BytesDropped = value;
        }
    }
}
