using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Gate timing entry: a one-byte flag set followed by a 32-bit microsecond delay, 5 bytes in
    /// total.
    /// </summary>
    public class MpcpGateInfo : PackableNotifyBase, ICustomType, IEquatable<MpcpGateInfo>
    {
        private MpcpRegGateFlag flags;
        private UInt32 usDelayBefore;

        public MpcpGateInfo()
        {
            flags = MpcpRegGateFlag.None;
            usDelayBefore = 0;
        }

        /// <summary>
        /// Chains to the default constructor first and then assigns through the setters, so
        /// PropertyChanged is raised for every non-default value.
        /// </summary>
        public MpcpGateInfo(MpcpRegGateFlag flags, UInt32 usDelayBefore) : this()
        {
            Flags = flags;
            UsDelayBefore = usDelayBefore;
        }

        /// <summary>
        /// Gate flags
        /// </summary>
        public MpcpRegGateFlag Flags
        {
            get
            {
                return flags;
            }

            set
            {
                if (value == Flags)
                {
                    return;
                }

                flags = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Flags"));
            }
        }

        /// <summary>
        /// Time in microseconds to delay the grant
        /// </summary>
        public UInt32 UsDelayBefore
        {
            get
            {
                return usDelayBefore;
            }

            set
            {
                if (value == UsDelayBefore)
                {
                    return;
                }

                usDelayBefore = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UsDelayBefore"));
            }
        }

        /// <summary>
        /// Checks if this instance is considered to be the same value
        /// as another object.
        /// </summary>
        /// <param name="other">The other object.</param>
        /// <returns>A boolean value indicating whether this instance is
        /// considered to be the same value as <c>other</c>.</returns>
        public bool Equals(MpcpGateInfo other)
        {
            if (other == null)
            {
                return false;
            }

            return true
                && Flags.Equals(other.Flags)
                && UsDelayBefore.Equals(other.UsDelayBefore);
        }

        /// <summary>
        /// Field order must match Unpack: the flags byte, then the UInt32 written little-endian by
        /// BinaryWriter.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write((byte) Flags);
            writer.Write(UsDelayBefore);
        }

        /// <summary>
        /// Both fields are value types, so this copy shares no state with the original.
        /// </summary>
        public MpcpGateInfo Clone()
        {
            var clone = new MpcpGateInfo();

            clone.Flags = Flags;
            clone.UsDelayBefore = UsDelayBefore;

            return clone;
        }

        /// <summary>
        /// Gets the length of the object in bytes when it is packed.
        /// </summary>
        /// <returns>A non-negative value representing the length of the packed
        /// structure in bytes.</returns>
        /// <exception cref="ArgumentException">Thrown when the value of a component
        /// size determining field is not within the specifications of a length
        /// determining field. Typically this exception is a result of setting a
        /// variable length array that is too long.</exception>
        public int GetByteLength()
        {
            // 1 (flags) + 4 (delay) = 5 bytes.
            int len = 0;
            len += sizeof(byte);
            len += sizeof(UInt32);
            return len;
        }

        /// <summary>
        /// Each field is read in its own try block, so the exception names the first field that
        /// could not be read.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Flags = (MpcpRegGateFlag) reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Flags");
            }

            try
            {
                UsDelayBefore = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("UsDelayBefore");
            }

        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
}
