/*
 * Holds a domain ID and its usage count as two 16-bit values that serialise to four bytes, Id
 * first and then UsageCount. Pack, Unpack and GetByteLength all follow that order and size, and
 * Clone and Equals cover both fields. The setters raise PropertyChanged only on an actual change.
 */
using System;
using Utilities;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class DomainUsage : PackableNotifyBase, ICustomType, ICloneable, IEquatable<DomainUsage>                                                                         
    {
        public DomainUsage()
        {
            // The fields are set directly here, so construction raises no change events.
            id = 0;
            usageCount = 0;
        }
                /// <summary>
                /// Runs the default constructor first, then sets both values through the
                /// properties. Because both start at 0, only non-zero arguments fire
                /// PropertyChanged.
                /// </summary>
                public DomainUsage(ushort id, ushort usageCount) : this()
                {
                    Id = id;
                    UsageCount = usageCount;
                }

        #region Properties
        
        private ushort id;
                /// <summary>
        /// Domain ID (user-defined)
        /// </summary>
        public ushort Id
        {
            get { return id; }
            set
            {
                if (value == Id) return;
                id = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Id"));
            }
        }
        
        private ushort usageCount;
                /// <summary>
        /// Usage count
        /// </summary>
        public ushort UsageCount
        {
            get { return usageCount; }
            set
            {
                if (value == UsageCount) return;
                usageCount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UsageCount"));
            }
        }
        #endregion
#region IEquatable<DomainUsage> members
        public bool Equals(DomainUsage other)
        {
            if (other == null) return false;

            if (this.Id.Equals(other.Id)
            && this.UsageCount.Equals(other.UsageCount))
                return true;

            return false;
        }
#endregion
#region PackableNotifyBase members
        public override void Pack(BinaryWriter writer)
        {
            // BinaryWriter writes each ushort as two little-endian bytes, so Id 1 and UsageCount 3
            // produce the bytes 01 00 03 00.
            writer.Write(Id);
            writer.Write(UsageCount);
        }
#endregion
#region ICloneable members

                /// <summary>
        /// Create a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public DomainUsage Clone()
        {
            DomainUsage result = new DomainUsage();
            result.Id = this.Id;
            result.UsageCount = this.UsageCount;
            return result;
        }

        object System.ICloneable.Clone()
        {
            return Clone();
        }
#endregion
#region IHasByteLength members
        public int GetByteLength()
        {
            int result = 0;
            result += 2; //Id
            result += 2; //UsageCount
            return result;
        }
#endregion
#region PackableBase members
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Any read failure, such as running past the end of the stream, is reported as a
                // MessageUnpackException naming the field. If the UsageCount read fails, the Id
                // already read stays set.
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
#endregion
    }
}
