/*
 * Holds the SLA fields shared by GetSlaResponse, which extends this class and appends one Enabled
 * byte, and converts them to and from bytes. Each property setter raises PropertyChanged only when
 * the value really changes. Pack writes the nine fields in a fixed order and width, and Unpack
 * reads them back in that same order. GetByteLength must equal what Pack produces, so changing one
 * of the three needs the same change in the other two.
 */
#region Using Directives

using System;
using System.IO;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

using Utilities;
using System.ComponentModel;

#endregion

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// This message is the base message for 0x0072 and 0x0071, since the format is the same
    /// </summary>
    public class SetSlaRequestBase : PackableNotifyBase, IEquatable<SetSlaRequestBase>
    {
        /// <summary>
        /// These back the nine properties. The constructor sets target to a new label and the
        /// Target setter rejects null, so the code below dereferences it without checks.
        /// </summary>
        private OltQueueLabel target;
        private Direction dir;
        private uint minBw;
        private uint maxBw;
        private DelayMode delay;
        private ushort maxBurst;
        private uint tdmRate;
        private uint tdmGrantLen;
        private ushort reserved;

        /// <summary>
        /// Empty constructor
        /// </summary>
        public SetSlaRequestBase()
        {
            // Defaults are written straight into the fields rather than through the setters, so
            // building an object raises no PropertyChanged, and each new instance starts with its
            // own label object.
            target = new OltQueueLabel();
            dir = Direction.Upstream;
            minBw = 0;
            maxBw = 0;
            delay = DelayMode.Tolerant;
            maxBurst = 0;
            tdmRate = 0;
            tdmGrantLen = 0;
            reserved = 0;
        }

        /// <summary>
        /// Constructor with simple arguments
        /// </summary>
        public SetSlaRequestBase(OltQueueLabel target, Direction dir, uint minBw, uint maxBw, DelayMode delay, ushort maxBurst, uint tdmRate, uint tdmGrantLen, ushort reserved)
            : this()
        {
            // Runs after the parameterless constructor has set the defaults, so each argument
            // passes through its setter. A null target throws ArgumentNullException before any
            // other argument is applied.
            Target = target;
            Dir = dir;
            MinBw = minBw;
            MaxBw = maxBw;
            Delay = delay;
            MaxBurst = maxBurst;
            TdmRate = tdmRate;
            TdmGrantLen = tdmGrantLen;
            Reserved = reserved;
        }

        /// <summary>
        /// ONU to Queue label
        /// </summary>
        public OltQueueLabel Target
        {
            get
            {
                return target;
            }
            set
            {
                // The equality test comes before the null test. Because target is never null, a
                // null value always fails the first test and reaches the throw. Whether ==
                // compares label contents or only references depends on how OltQueueLabel defines
                // it.
                if (value == Target)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        /// <summary>
        /// Upstream or downstream
        /// </summary>
        public Direction Dir
        {
            get
            {
                return dir;
            }
            set
            {
                // Every scalar setter in this class has this shape. Returning early on an
                // unchanged value means listeners hear only real changes, so setting MinBw to 5
                // twice raises a single PropertyChanged.
                if (value == Dir)
                {
                    return;
                }

                dir = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Dir"));
            }
        }

        /// <summary>
        /// Minimum bandwidth
        /// </summary>
        public uint MinBw
        {
            get
            {
                return minBw;
            }
            set
            {
                if (value == MinBw)
                {
                    return;
                }

                minBw = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MinBw"));
            }
        }

        /// <summary>
        /// Maximum bandwidth
        /// </summary>
        public uint MaxBw
        {
            get
            {
                return maxBw;
            }
            set
            {
                if (value == MaxBw)
                {
                    return;
                }

                maxBw = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxBw"));
            }
        }

        /// <summary>
        /// Delay tolerance
        /// </summary>
        public DelayMode Delay
        {
            get
            {
                return delay;
            }
            set
            {
                if (value == Delay)
                {
                    return;
                }

                delay = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Delay"));
            }
        }

        /// <summary>
        /// Maximum allowed bytes for bursting
        /// </summary>
        public ushort MaxBurst
        {
            get
            {
                return maxBurst;
            }
            set
            {
                if (value == MaxBurst)
                {
                    return;
                }

                maxBurst = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxBurst"));
            }
        }

        /// <summary>
        /// Rate for TDM. In kbps
        /// </summary>
        public uint TdmRate
        {
            get
            {
                return tdmRate;
            }
            set
            {
                if (value == TdmRate)
                {
                    return;
                }

                tdmRate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TdmRate"));
            }
        }

        /// <summary>
        /// Guaranteed grant length for TDM
        /// </summary>
        public uint TdmGrantLen
        {
            get
            {
                return tdmGrantLen;
            }
            set
            {
                if (value == TdmGrantLen)
                {
                    return;
                }

                tdmGrantLen = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TdmGrantLen"));
            }
        }

        /// <summary>
        /// Reserved space, must be 0
        /// </summary>
        public ushort Reserved
        {
            get
            {
                return reserved;
            }
            set
            {
                if (value == Reserved)
                {
                    return;
                }

                reserved = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
            }
        }

        #region IEquatable<SetSlaRequestBase> Members

        /// <summary>
        /// Compare this message to any other SetSlaRequestBase for equality
        /// </summary>
        /// <param name="other">Other message to compare to</param>
        /// <returns>True if all properties are the same, otherwise false</returns>
        public bool Equals(SetSlaRequestBase other)
        {
            if (other == null)
            {
                return false;
            }

            // Compares all nine fields and stops at the first mismatch. Target uses the label's
            // own Equals, while the enums and integers compare by value.
            return Target.Equals(other.Target) && Dir.Equals(other.Dir) && MinBw.Equals(other.MinBw) && MaxBw.Equals(other.MaxBw) && Delay.Equals(other.Delay) && MaxBurst.Equals(other.MaxBurst) && TdmRate.Equals(other.TdmRate) && TdmGrantLen.Equals(other.TdmGrantLen) && Reserved.Equals(other.Reserved);
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Serializes this messages into a BinaryWriter
        /// </summary>
        /// <param name="writer">BinaryWriter to pack this message into</param>
        public override void Pack(BinaryWriter writer)
        {
            // The field order and widths here define the wire layout and must stay in step with
            // Unpack and GetByteLength. BinaryWriter writes multi-byte integers little-endian, so
            // MinBw = 1000 becomes the bytes E8 03 00 00.
            Target.Pack(writer);
            // Dir is narrowed to a single byte, and Delay below to two bytes, whatever the
            // underlying type of each enum.
            writer.Write((byte)Dir);
            writer.Write((UInt32)MinBw);
            writer.Write((UInt32)MaxBw);
            writer.Write((UInt16)Delay);
            writer.Write((UInt16)MaxBurst);
            writer.Write((UInt32)TdmRate);
            writer.Write((UInt32)TdmGrantLen);
            writer.Write((UInt16)Reserved);
        }

        /// <summary>
        /// Populates this messages from the BinaryReader
        /// </summary>
        /// <param name="reader">The BinaryReader containing this message as bytes.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Reads the fields in exactly the order Pack writes them. A failure stops the read at
            // that field, while the fields already read keep their new values, so a failed Unpack
            // can leave the object partly updated.
            try {
                // The existing label object reads itself from the stream, so the Target property
                // is not reassigned here. Only MessageUnpackException is caught and rewrapped with
                // the name Target and the inner FailurePath; any other exception passes through
                // unchanged.
                Target.Unpack(reader);
            } catch(MessageUnpackException ex) {
                throw new MessageUnpackException("Target", ex.FailurePath);
            }

            try {
                // The byte is cast to Direction with no range check, so an undefined value is
                // stored as is. Any exception, such as the end of the stream, becomes a
                // MessageUnpackException naming the field, and each field below works the same
                // way.
                Dir = (Direction)reader.ReadByte();
            } catch(Exception) {
                throw new MessageUnpackException("Dir");
            }

            try {
                MinBw = (UInt32)reader.ReadUInt32();
            } catch(Exception) {
                throw new MessageUnpackException("MinBw");
            }

            try {
                MaxBw = (UInt32)reader.ReadUInt32();
            } catch(Exception) {
                throw new MessageUnpackException("MaxBw");
            }

            try {
                // Delay is read as two bytes to match Pack, then cast to DelayMode without a
                // check.
                Delay = (DelayMode)reader.ReadUInt16();
            } catch(Exception) {
                throw new MessageUnpackException("Delay");
            }

            try {
                MaxBurst = (UInt16)reader.ReadUInt16();
            } catch(Exception) {
                throw new MessageUnpackException("MaxBurst");
            }

            try {
                TdmRate = (UInt32)reader.ReadUInt32();
            } catch(Exception) {
                throw new MessageUnpackException("TdmRate");
            }

            try {
                TdmGrantLen = (UInt32)reader.ReadUInt32();
            } catch(Exception) {
                throw new MessageUnpackException("TdmGrantLen");
            }

            try {
                Reserved = (UInt16)reader.ReadUInt16();
            } catch(Exception) {
                throw new MessageUnpackException("Reserved");
            }
        }

        #endregion

        #region IByteLengthable Members

        /// <summary>
        /// Gets the number of bytes that this message will serialize into.
        /// </summary>
        /// <returns>The number of bytes this message will serialize into</returns>
        public virtual int GetByteLength()
        {
            // Sums the widths Pack writes: 10 + 1 + 4 + 4 + 2 + 2 + 4 + 4 + 2 = 33 bytes.
            // GetSlaResponse adds one byte for Enabled, which gives 34.
            int length = 0;

            // Ten bytes are counted for the packed Target label, and this must match what
            // Target.Pack writes.
            length += 10;
            length += 1;
            length += 4;
            length += 4;
            length += 2;
            length += 2;
            length += 4;
            length += 4;
            length += 2;

            return length;
        }

        #endregion
    }
}
