/*
 * Pair of 16-bit values, a destination ID and its usage count, that can be embedded in messages as
 * a custom type. Pack writes Id then UsageCount, Unpack reads them in that order, and
 * GetByteLength reports the 4 bytes this takes, so these three must change together. Both
 * properties raise PropertyChanged only when the value actually changes, and Equals compares both
 * fields.
 */
using System;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// A destination ID with its usage count
    /// </summary>
    public class DestinationUsage :
          PackableNotifyBase,
          ICustomType,
          IBytePackable,
          IPackable,
          IHasByteLength,
          ICloneable,
          IEquatable<DestinationUsage>
    {
        private ushort id;
        private ushort usageCount;

        public DestinationUsage()
        {
            // Defaults are set through the fields, so construction raises no PropertyChanged.
            this.id = 0;
            this.usageCount = 0;
        }

        public DestinationUsage(
            ushort id, 
            ushort usageCount
        ) :
            this()
        {
            // These go through the properties; a zero argument matches the default and raises no
            // event.
            this.Id = id;
            this.UsageCount = usageCount;
        }

        /// <summary>
        /// Destination ID (user-defined)
        /// </summary>
        public ushort Id
        {
            get
            {
                return id;
            }
            set
            {
                if (value == this.Id)
                    return;
                this.id = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Id"));
            }
        }

        /// <summary>
        /// Usage count
        /// </summary>
        public ushort UsageCount
        {
            get
            {
                return usageCount;
            }
            set
            {
                if (value == this.UsageCount)
                    return;
                this.usageCount = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("UsageCount"));
            }
        }

        // IEquatable<DestinationUsage> Members
        public bool Equals(DestinationUsage other)
        {
            if ((object)other == null)
                return false;

            // Both fields must match; for example, (3, 1) and (3, 2) are not equal.
            return
                Id.Equals(other.Id) &&
                UsageCount.Equals(other.UsageCount);
        }

        // IBytePackable Members
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.Id);
            writer.Write(this.UsageCount);
        }

        // ICloneable Members
        public DestinationUsage Clone()
        {
            DestinationUsage clone = new DestinationUsage();
            clone.Id = this.Id;
            clone.UsageCount = this.UsageCount;
            return clone;
        }

        public int GetByteLength()
        {
            // 2 + 2 = 4 bytes, one ushort each as written by Pack.
            int length = 0;
            length += 2; // Id
            length += 2; // UsageCount
            return length;
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Each read has its own handler so the exception names the failing field. With only 3
            // bytes left, Id is read and already assigned before UsageCount fails with
            // MessageUnpackException("UsageCount").
            try
            {
                this.Id = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Id");
            }
            try
            {
                this.UsageCount = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("UsageCount");
            }
        }

        // ICloneable Members
        Object ICloneable.Clone()
        {
            return Clone();
        }

    }
}
