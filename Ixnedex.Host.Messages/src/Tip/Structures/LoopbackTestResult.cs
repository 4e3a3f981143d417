/*
 * Holds the six 16-bit counters of a loopback test result and converts them to and from a fixed
 * 12-byte binary form. Each property setter stores a value and raises a change notification only
 * when the value differs from the current one. Pack writes and Unpack reads the fields in one
 * fixed order: sent, received, corrupted, then minimum, maximum and average delay. GetByteLength
 * must add up to exactly what Pack writes. Clone and Equals both work field by field through the
 * same six properties.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region LoopbackTestResult

    public class LoopbackTestResult
        : PackableNotifyBase, ICustomType, IBytePackable, ICloneable, IEquatable<LoopbackTestResult>
    {
        #region Members

        /// <summary>
        /// Only the parameterless constructor writes these backing fields directly. Everywhere else
        /// they change through the properties, and that path is what raises notifications.
        /// </summary>
        private ushort framesSent;
        private ushort framesReceived;
        private ushort framesCorrupted;
        private ushort minDelay;
        private ushort maxDelay;
        private ushort averageDelay;

        #endregion

        #region Constructors

        /// <summary>
        /// Zeroes every field. These assignments repeat the default a ushort field already has, and
        /// they bypass the setters, so no notification is raised.
        /// </summary>
        public LoopbackTestResult()
        {
            framesSent = 0;
            framesReceived = 0;
            framesCorrupted = 0;
            minDelay = 0;
            maxDelay = 0;
            averageDelay = 0;
        }

        /// <summary>
        /// Chains to the zeroing constructor, then assigns through the properties. As a result,
        /// OnPropertyChanged is called for each nonzero argument and not for arguments equal to 0.
        /// </summary>
        public LoopbackTestResult(ushort framesSent, ushort framesReceived, ushort framesCorrupted, ushort minDelay, ushort maxDelay, ushort averageDelay)
            : this()
        {
            FramesSent = framesSent;
            FramesReceived = framesReceived;
            FramesCorrupted = framesCorrupted;
            MinDelay = minDelay;
            MaxDelay = maxDelay;
            AverageDelay = averageDelay;
        }

        #endregion

        #region Properties

        public ushort FramesSent
        {
            get
            {
                return framesSent;
            }
            set
            {
                // Returns early when the new value equals the current one, so an unchanged
                // assignment raises no notification; this includes Unpack reading identical data.
                // The other five setters follow the same pattern.
                if (value == FramesSent)
                    return;

                framesSent = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FramesSent"));
            }
        }

        public ushort FramesReceived
        {
            get
            {
                return framesReceived;
            }
            set
            {
                if (value == FramesReceived)
                    return;

                framesReceived = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FramesReceived"));
            }
        }

        public ushort FramesCorrupted
        {
            get
            {
                return framesCorrupted;
            }
            set
            {
                if (value == FramesCorrupted)
                    return;

                framesCorrupted = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FramesCorrupted"));
            }
        }

        public ushort MinDelay
        {
            get
            {
                return minDelay;
            }
            set
            {
                if (value == MinDelay)
                    return;

                minDelay = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MinDelay"));
            }
        }

        public ushort MaxDelay
        {
            get
            {
                return maxDelay;
            }
            set
            {
                if (value == MaxDelay)
                    return;

                maxDelay = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxDelay"));
            }
        }

        public ushort AverageDelay
        {
            get
            {
                return averageDelay;
            }
            set
            {
                if (value == AverageDelay)
                    return;

                averageDelay = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AverageDelay"));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns false for null; otherwise returns true only when all six counters match. It does
        /// not compare the runtime type or any state held by the base class.
        /// </summary>
        public bool Equals(LoopbackTestResult other)
        {
            if (ReferenceEquals(other, null))
                return false;

            return
                FramesSent.Equals(other.FramesSent) &&
                FramesReceived.Equals(other.FramesReceived) && 
                FramesCorrupted.Equals(other.FramesCorrupted) && 
                MinDelay.Equals(other.MinDelay) && 
                MaxDelay.Equals(other.MaxDelay) && 
                AverageDelay.Equals(other.AverageDelay);
        }

        /// <summary>
        /// Writes six ushorts of two bytes each. BinaryWriter stores them little-endian, so
        /// FramesSent 300 (0x012C) is written as 0x2C followed by 0x01. The write order here must
        /// match the read order in Unpack.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // Chain stream items: FramesSent, FramesReceived, FramesCorrupted, MinDelay, MaxDelay, AverageDelay
            writer.Write(FramesSent);
            writer.Write(FramesReceived);
            writer.Write(FramesCorrupted);
            writer.Write(MinDelay);
            writer.Write(MaxDelay);
            writer.Write(AverageDelay);
        }

        /// <summary>
        /// Builds a new instance through the property setters. Every counter is a value type, so
        /// the copy shares no counter state with the original.
        /// </summary>
        public LoopbackTestResult Clone()
        {
            return new LoopbackTestResult
                       {
                           FramesSent = FramesSent,
                           FramesReceived = FramesReceived,
                           FramesCorrupted = FramesCorrupted,
                           MinDelay = MinDelay,
                           MaxDelay = MaxDelay,
                           AverageDelay = AverageDelay
                       };
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Adds six sizeof(ushort) terms for a constant 12 bytes, whatever the field values are.
        /// Any field added to Pack needs a matching term here.
        /// </summary>
        public int GetByteLength()
        {
            var length = 0;

            // Item: FramesSent; ushort
            length += sizeof(ushort);

            // Item: FramesReceived; ushort
            length += sizeof(ushort);

            // Item: FramesCorrupted; ushort
            length += sizeof(ushort);

            // Item: MinDelay; ushort
            length += sizeof(ushort);

            // Item: MaxDelay; ushort
            length += sizeof(ushort);

            // Item: AverageDelay; ushort
            length += sizeof(ushort);


            return length;
        }

        /// <summary>
        /// Reads the six counters in Pack's order and assigns each through its setter. If a read
        /// fails, the reader's exception is replaced by a MessageUnpackException naming that field,
        /// and fields already read stay assigned. Example: with 5 bytes left, FramesSent and
        /// FramesReceived are set. The third ReadUInt16 finds only one byte and fails, so the
        /// exception names FramesCorrupted, and the last four fields keep their earlier values.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                FramesSent = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("FramesSent");
            }
            try
            {
                FramesReceived = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("FramesReceived");
            }
            try
            {
                FramesCorrupted = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("FramesCorrupted");
            }
            try
            {
                MinDelay = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MinDelay");
            }
            try
            {
                MaxDelay = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MaxDelay");
            }
            try
            {
                AverageDelay = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("AverageDelay");
            }
        }

        #endregion

    }

    #endregion
}
