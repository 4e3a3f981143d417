using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Object that packs and unpacks a DiscoveryProcess.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Provides localized access to individual properties that make up
    /// the structure.
    /// </para>
    /// </remarks>
    public class DiscoveryProcess : PackableNotifyBase,
        ICustomType,
        IBytePackable,
        IPackable,
        IHasByteLength,
        ICloneable,
        IEquatable<DiscoveryProcess>
    {
        private ushort period;
        private uint grantLength;
        private EponSpeeds downSpeed;
        private EponSpeeds upSpeed;

        /// <summary>
        /// Initializes the structure with default values for all properties.
        /// </summary>
        public DiscoveryProcess()
        {
            // Defaults must lie within the setter ranges, 10 to 65530 ms and 84 to 131070 bytes,
            // since the constructor writes the fields directly.
            period = 1000;
            grantLength = 16319;
            downSpeed = EponSpeeds.None;
            upSpeed = EponSpeeds.None;
        }

        /// <summary>
        /// Creates a new instance with the the specified values for all properties.
        /// </summary>
        /// <param name="period">Value for Period</param>
        /// <param name="grantLength">Value for GrantLength</param>
        /// <param name="downSpeed">Value for DownSpeed</param>
        /// <param name="upSpeed">Value for UpSpeed</param>
        public DiscoveryProcess(ushort period,
            uint grantLength,
            EponSpeeds downSpeed,
            EponSpeeds upSpeed)
            : this()
        {
            // Assigned through the properties, so out-of-range values throw.
            Period = period;
            GrantLength = grantLength;
            DownSpeed = downSpeed;
            UpSpeed = upSpeed;
        }

        /// <summary>
        /// Discovery period in ms
        /// </summary>
        public ushort Period
        {
            get
            {
                return period;
            }
            set
            {
                if (value == Period)
                {
                    return;
                }

                // The range is 10 to 65530 inclusive, matching the field descriptor limits.
                if (value < 10)
                {
                    throw new ArgumentOutOfRangeException("Period cannot be less than 10");
                }

                if (value > 65530)
                {
                    throw new ArgumentOutOfRangeException("Period cannot be greater than 65530 ");
                }

                period = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Period"));
            }
        }

        /// <summary>
        /// Discovery grant length in bytes
        /// </summary>
        public uint GrantLength
        {
            get
            {
                return grantLength;
            }
            set
            {
                if (value == GrantLength)
                {
                    return;
                }

                // The range is 84 to 131070 inclusive, matching the field descriptor limits.
                if (value < 84)
                {
                    throw new ArgumentOutOfRangeException("GrantLength cannot be less than 84");
                }

                if (value > 131070)
                {
                    throw new ArgumentOutOfRangeException("GrantLength cannot be greater than 131070");
                }

                grantLength = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GrantLength"));
            }
        }

        /// <summary>
        /// Downstream EPON/NNI Speed.
        /// </summary>
        public EponSpeeds DownSpeed
        {
            get
            {
                return downSpeed;
            }
            set
            {
                if (value == DownSpeed)
                {
                    return;
                }

                // No validation is done, so any byte cast to EponSpeeds is accepted, including
                // values with no named entry.
                downSpeed = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DownSpeed"));
            }
        }

        /// <summary>
        /// Upstream EPON Speed.
        /// </summary>
        public EponSpeeds UpSpeed
        {
            get
            {
                return upSpeed;
            }
            set
            {
                if (value == UpSpeed)
                {
                    return;
                }

                upSpeed = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpSpeed"));
            }
        }
           
        #region IEquatable<DiscoveryProcess> Members

        /// <summary>
        /// Compare for equality.
        /// </summary>
        /// <param name="other">Object to compare to.</param>
        public bool Equals(DiscoveryProcess other)        
        {
            if (other == null) 
            {
                return false;
            }

            return Period.Equals(other.Period) &&
                GrantLength.Equals(other.GrantLength) &&
                DownSpeed.Equals(other.DownSpeed) &&
                UpSpeed.Equals(other.UpSpeed) &&
                true;
        }

        #endregion

        #region IPackable Members
        /// <summary>
        /// Packs the current structure and writes it to the provided BinaryStream.
        /// </summary>
        /// <param name="writer">Destination for packed byte values.</param>
        public override void Pack(
            BinaryWriter writer)
        {
            // Wire layout is Period (2 bytes), GrantLength (4), DownSpeed (1), UpSpeed (1), 8
            // bytes in all; BinaryWriter writes little-endian.
            writer.Write(Period);
            writer.Write(GrantLength);
            writer.Write((byte)DownSpeed);
            writer.Write((byte)UpSpeed);
        }

        #endregion
        #region ICloneable<DiscoveryProcess> Members

        /// <summary>
        /// Returns a new instance with identical property values.
        /// </summary>
        /// <returns>New identical instance.</returns>
        public DiscoveryProcess Clone()
        {
            // Assigned through the setters, so the copy goes through the same range checks as the
            // original.
            var result = new DiscoveryProcess();
            result.Period = Period;
            result.GrantLength = GrantLength;
            result.DownSpeed = DownSpeed;
            result.UpSpeed = UpSpeed;
            
            return result;
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Returns the length of the structure once packed into
        /// a byte array.
        /// </summary>
        /// <returns>Length in bytes.</returns>
        public int GetByteLength()
        {
            int computedLength = 0;

            // 2 + 4 + 1 + 1 = 8 bytes; this must match what Pack writes.
            computedLength += 2;

            computedLength += 4;

            computedLength += 1;

            computedLength += 1;

            return computedLength;
        }

        #endregion

        /// <summary>
        /// Unpacks the current structure from the provided BinaryReader.
        /// </summary>
        /// <param name="reader">Source for packed bytes.</param>
        /// <exception cref="MessageUnpackException">Unpacking failed.</exception>
        public override void Unpack(
            BinaryReader reader)
        {
            try
            {
                // Going through the setter means an out-of-range value on the wire throws, and is
                // reported as an unpack failure in Period.
                Period = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Period");
            }
            try
            {
                // An out-of-range value or too few bytes both surface as a failure in GrantLength.
                GrantLength = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("GrantLength");
            }
            try
            {
                // Speed bytes are cast without a range check, so unknown codes unpack silently.
                DownSpeed = (EponSpeeds)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DownSpeed");
            }
            try
            {
                UpSpeed = (EponSpeeds)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("UpSpeed");
            }
        }
        #region ICloneable Members
        object System.ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
    }
}
