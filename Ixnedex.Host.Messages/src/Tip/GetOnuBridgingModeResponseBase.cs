using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Pack/Unpack base class for FMC GetOnuBridgingModeResponse messages.
    /// </summary>
    public class GetOnuBridgingModeResponseBase : PackableNotifyBase, IEquatable<GetOnuBridgingModeResponseBase>
    {
        #region Private backing value declarations

        private PortLabel port;
        private UInt16 learnLimit;
        private UInt16 ageLimit;
        private OnuForwardMode fwMode;
        private UInt16 minLearnLimit;
        /// <summary>
        /// This defaults to true, so a newly built object packs and counts the trailing minimum
        /// learn limit unless this is cleared.
        /// </summary>
        private bool hasMinLearnLimit = true;
        #endregion

        #region Constructors

        /// <summary>
        /// Create a new instance of the GetOnuBridgingModeResponseBase object.
        /// </summary>
        public GetOnuBridgingModeResponseBase()
        {
            this.port = new PortLabel();
            this.learnLimit = 0;
            this.ageLimit = 0;
            // Forward802dot1d is the default mode until a value is set or unpacked.
            this.fwMode = OnuForwardMode.Forward802dot1d;
            this.minLearnLimit = 0;
        }

        /// <summary>
        /// Create a new instance of the GetOnuBridgingModeResponseBase object.
        /// </summary>
        public GetOnuBridgingModeResponseBase(PortLabel port, UInt16 learnLimit, UInt16 ageLimit, OnuForwardMode fwMode, UInt16 minLearnLimit)
            : this()
        {
            this.Port = port;
            this.LearnLimit = learnLimit;
            this.AgeLimit = ageLimit;
            this.FwMode = fwMode;
            this.MinLearnLimit = minLearnLimit;
        }

        #endregion

        #region Public member accessor functions

        /// <summary>
        /// Gets or sets the Port member.
        /// </summary>
        public PortLabel Port
        {
            get { return this.port; }
            set
            {
                if (value == this.Port)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.port = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        /// <summary>
        /// Gets or sets the LearnLimit member.
        /// </summary>
        public UInt16 LearnLimit
        {
            get { return this.learnLimit; }
            set
            {
                if (value == this.LearnLimit)
                {
                    return;
                }

                this.learnLimit = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("LearnLimit"));
            }
        }

        /// <summary>
        /// Gets or sets the AgeLimit member.
        /// </summary>
        public UInt16 AgeLimit
        {
            get { return this.ageLimit; }
            set
            {
                if (value == this.AgeLimit)
                {
                    return;
                }

                this.ageLimit = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("AgeLimit"));
            }
        }

        /// <summary>
        /// Gets or sets the FwMode member.
        /// </summary>
        public OnuForwardMode FwMode
        {
            get { return this.fwMode; }
            set
            {
                if (value == this.FwMode)
                {
                    return;
                }

                this.fwMode = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("FwMode"));
            }
        }

        /// <summary>
        /// Gets or sets the MinLearnLimit member.
        /// </summary>
        public UInt16 MinLearnLimit
        {
            get { return this.minLearnLimit; }
            set
            {
                if (value == this.MinLearnLimit)
                {
                    return;
                }

                this.minLearnLimit = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("MinLearnLimit"));
            }
        }

        /// <summary>
        /// Gets or sets the HasMinLearnLimit member.
        /// </summary>
        public bool HasMinLearnLimit
        {
            get { return this.hasMinLearnLimit; }
            // This has no change event, and Equals still compares the flag; Unpack sets the
            // backing field directly.
            set
            {
                // don't do the equality-to-existing check, as it won't work
                this.hasMinLearnLimit = value;
            }
        }


        #endregion

        #region IEquatable<GetOnuBridgingModeResponseBase> Members

        /// <summary>
        /// Compare this GetOnuBridgingModeResponseBase to another.
        /// </summary>
        /// <param name="other">The GetOnuBridgingModeResponseBase to compare to.</param>
        /// <returns>True if all values are equal, otherwise false.</returns>
        public bool Equals(GetOnuBridgingModeResponseBase other)
        {
            if (other == null)
            {
                return false;
            }

            return (this.Port.Equals(other.Port))
                && (this.LearnLimit.Equals(other.LearnLimit))
                && (this.AgeLimit.Equals(other.AgeLimit))
                && (this.FwMode.Equals(other.FwMode))
                && (this.MinLearnLimit.Equals(other.MinLearnLimit))
                && (this.HasMinLearnLimit == other.HasMinLearnLimit);
        }

        #endregion

        #region IBytePackable Members

        /// <summary>
        /// Pack the GetOnuBridgingModeResponseBase to an IO writer.
        /// </summary>
        /// <param name="writer">The IO writer.</param>
        public override void Pack(BinaryWriter writer)
        {
            this.Port.Pack(writer);
            writer.Write(this.LearnLimit);
            writer.Write(this.AgeLimit);
            // The forward mode is sent as one byte, so an enum value above 255 would be truncated.
            writer.Write((byte)this.FwMode);
            // The minimum learn limit is optional at the end of the message; when it is left out,
            // the body is 2 bytes shorter.
            if (this.HasMinLearnLimit)
            {
                writer.Write(this.MinLearnLimit);
            }
        }

        #endregion

        #region IUnpackable Members

        /// <summary>
        /// Unpack the GetOnuBridgingModeResponseBase from an IO reader.
        /// </summary>
        /// <param name="reader">The IO reader.</param>
        public override void Unpack(BinaryReader reader)
        {
            #region Unpack Port
            try
            {
                this.Port.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Port");
            }
            #endregion Unpack Port

            #region Unpack LearnLimit
            try
            {
                this.LearnLimit = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LearnLimit");
            }
            #endregion Unpack LearnLimit

            #region Unpack AgeLimit
            try
            {
                this.AgeLimit = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("AgeLimit");
            }
            #endregion Unpack AgeLimit

            #region Unpack FwMode
            try
            {
                // The byte is cast without a range check, so a value with no named enum member is
                // still stored.
                this.FwMode = (OnuForwardMode)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("FwMode");
            }
            #endregion Unpack FwMode

            #region Unpack MinLearnLimit
            try
            {
                // The optional field is present only if at least 2 bytes remain, which requires a
                // seekable stream with a known length. A message followed by other data in the
                // same stream would make this read those bytes as the field.
                hasMinLearnLimit = (reader.BaseStream.Length - reader.BaseStream.Position) >= 2;
                if (this.HasMinLearnLimit)
                {
                    this.MinLearnLimit = reader.ReadUInt16();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MinLearnLimit");
            }
            #endregion Unpack MinLearnLimit
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Return the number of bytes in the GetOnuBridgingModeResponseBase when it is packed.
        /// </summary>
        /// <returns>The number of bytes the packet will occupy when packed.</returns>
        public virtual int GetByteLength()
        {
            int length = 0;

            // 8 bytes of port, 2 + 2 for the limits and 1 for the mode make 13, or 15 with the
            // minimum learn limit.
            length += 8;
            length += 2;
            length += 2;
            length += 1;
            if (this.HasMinLearnLimit)
            {
                length += 2;
            }

            return length;
        }

        #endregion
    }
}
