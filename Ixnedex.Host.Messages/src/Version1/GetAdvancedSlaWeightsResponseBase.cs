/*
 * Holds the six fields of the GetAdvancedSlaWeights response: the ID fields Target and Dir, then
 * DbaTokens, MinTokens, MaxTokens and ForceReport. Each setter raises PropertyChanged only on a
 * real change. Pack writes them in a fixed 18-byte layout: Target 10 bytes, Dir 1, three UInt16
 * values of 2 bytes each in BinaryWriter's little-endian order, and ForceReport 1. Unpack reads
 * back in the same order, and a failure names the field that could not be read.
 */
using System;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    public class GetAdvancedSlaWeightsResponseBase : PackableNotifyBase, IEquatable<GetAdvancedSlaWeightsResponseBase>
    {
        /// <summary>
        /// Defaults are set on the fields directly, so construction raises no change events; the
        /// token counts start at 0 and ForceReport at false.
        /// </summary>
        public GetAdvancedSlaWeightsResponseBase()
        {
            this.target = new LogLink();
            this.dir = Direction.Upstream;
            this.dbaTokens = default(UInt16);
            this.minTokens = default(UInt16);
            this.maxTokens = default(UInt16);
            this.forceReport = default(Boolean);
        }
        /// <summary>
        /// Runs through the setters after this(), so a null target throws ArgumentNullException and
        /// each non-default value raises one PropertyChanged.
        /// </summary>
        public GetAdvancedSlaWeightsResponseBase(LogLink target,
                                         Direction dir,
                                         UInt16 dbaTokens,
                                         UInt16 minTokens,
                                         UInt16 maxTokens,
                                         Boolean forceReport)
            : this()
        {
            this.Target = target;
            this.Dir = dir;
            this.DbaTokens = dbaTokens;
            this.MinTokens = minTokens;
            this.MaxTokens = maxTokens;
            this.ForceReport = forceReport;
        }

        private LogLink target;

        public LogLink Target
        {
            get
            {
                return this.target;
            }
            set
            {
                // Same-instance assignments are ignored before the null check, so no event fires
                // and nothing is thrown for them.
                if (ReferenceEquals(value, this.Target))
                    return;

                if (value == null)
                    throw new ArgumentNullException();
                this.target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        private Direction dir;

        public Direction Dir
        {
            get
            {
                return this.dir;
            }
            set
            {
                if (value == this.Dir)
                    return;

                this.dir = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Dir"));
            }
        }

        private UInt16 dbaTokens;

        public UInt16 DbaTokens
        {
            get
            {
                return this.dbaTokens;
            }
            set
            {
                // Comparing before assigning keeps repeated writes, such as Unpack reading the
                // same number again, from raising spurious change events.
                if (value == this.DbaTokens)
                    return;

                this.dbaTokens = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DbaTokens"));
            }
        }

        private UInt16 minTokens;

        public UInt16 MinTokens
        {
            get
            {
                return this.minTokens;
            }
            set
            {
                if (value == this.MinTokens)
                    return;

                this.minTokens = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MinTokens"));
            }
        }

        private UInt16 maxTokens;

        public UInt16 MaxTokens
        {
            get
            {
                return this.maxTokens;
            }
            set
            {
                if (value == this.MaxTokens)
                    return;

                this.maxTokens = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxTokens"));
            }
        }

        private Boolean forceReport;

        public Boolean ForceReport
        {
            get
            {
                return this.forceReport;
            }
            set
            {
                if (value == this.ForceReport)
                    return;

                this.forceReport = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ForceReport"));
            }
        }

        public bool Equals(GetAdvancedSlaWeightsResponseBase other)
        {
            if (other == null)
                return false;
            // All six fields must match; Target is compared through LogLink.Equals and the rest by
            // value.
            return (this.Target.Equals(other.Target)) && 
                   (this.Dir.Equals(other.Dir)) && 
                   (this.DbaTokens.Equals(other.DbaTokens)) && 
                   (this.MinTokens.Equals(other.MinTokens)) && 
                   (this.MaxTokens.Equals(other.MaxTokens)) && 
                   (this.ForceReport.Equals(other.ForceReport));
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            this.Target.Pack(writer);
            writer.Write((Byte)this.Dir);
            // BinaryWriter writes each UInt16 as two bytes, low byte first; for example, 300
            // becomes 0x2C then 0x01.
            writer.Write(this.DbaTokens);
            writer.Write(this.MinTokens);
            writer.Write(this.MaxTokens);
            // BinaryWriter writes a Boolean as a single byte, 1 for true and 0 for false.
            writer.Write(this.ForceReport);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Target
            try
            {
                // Target is overwritten in place inside the current LogLink instance, so earlier
                // references to it see the unpacked values.
                this.Target.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                // Keeps the nested FailurePath under "Target", so a failure deep inside the
                // LogLink is still located.
                throw new MessageUnpackException("Target", ex.FailurePath);
            }

            // Dir
            try
            {
                this.Dir = (Direction)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Dir");
            }

            // DbaTokens
            try
            {
                // ReadUInt16 takes two little-endian bytes; fewer than two left in the stream ends
                // up as a "DbaTokens" unpack error.
                this.DbaTokens = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DbaTokens");
            }

            // MinTokens
            try
            {
                this.MinTokens = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MinTokens");
            }

            // MaxTokens
            try
            {
                this.MaxTokens = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MaxTokens");
            }

            // ForceReport
            try
            {
                // ReadBoolean treats any nonzero byte as true, so Pack and Unpack round-trip only
                // 0 and 1 exactly.
                this.ForceReport = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ForceReport");
            }
        }

        /// <summary>
        /// The sum is 10 + 1 + 2 + 2 + 2 + 1 = 18 and must match Pack field for field.
        /// </summary>
        public virtual Int32 GetByteLength()
        {
            Int32 length = 0;
            length += 10;
            length += 1;
            length += 2;
            length += 2;
            length += 2;
            length += 1;
            return length;
        }
    }
}
