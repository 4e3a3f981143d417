/*
 * Holds a Target queue label and seven SLA values, and defines how they are compared, written,
 * read and measured. Each property setter ignores unchanged values and otherwise raises
 * PropertyChanged, and both the parameterised constructor and Unpack assign through these setters.
 * Pack writes the fields in a fixed order and Unpack reads them back in the same order, wrapping a
 * failed read in a MessageUnpackException that names the field. GetByteLength sums their sizes, so
 * the three methods must change together. The Get response derives from this class and appends
 * Enabled after these fields.
 */
namespace Ixnedex.Host.Messages.Version1
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using Ixnedex.Host.Messages.Version1.Structures;
    using Ixnedex.Host.MessageFramework;
    using Utilities;

    public class SetMulticastSlaForSharedVlanRequestBase
        : PackableNotifyBase, IEquatable<SetMulticastSlaForSharedVlanRequestBase>
    {
        /// <summary>
        /// Set to a new OltQueueLabel in the constructor. Pack, Unpack and Equals call into it
        /// directly, and Unpack fills this existing object rather than replacing it.
        /// </summary>
        private OltQueueLabel target;
        
        /// <summary>
        /// the minimum guaranteed bandwidth
        /// </summary>
        /// <remarks>0 - 1,244,160,000 kbps</remarks>
        private UInt32 minBw;
        
        /// <summary>
        /// the maximum bandwidth allowed
        /// </summary>
        /// <remarks>0 - 1,244,160,000 kbps</remarks>
        private UInt32 maxBw;

        /// <summary>
        /// whether the traffic is time sensitive or best-efforts
        /// 0-NA / 1-fixed delay - Tight guarantees, tight delay / 2-Bounded fixed delay - Tight guarantees, tight upper bound on delay / 3-Low Delay - Timing can be compromised a little / 4-Tolerant - No guarantee on Timing / 5-Excessively Tolerant
        /// </summary>
        /// <remarks>
        /// 1 - fixed delay - Tight guarantees, tight delay
        /// 2 - Bounded fixed delay - Tight guarantees, tight upper bound on delay
        /// 3 - Low Delay - Timing can be compromised a little
        /// 4 - Tolerant - No guarantee on Timing
        /// 5 - Excessively Tolerant
        /// </remarks>
        private DelayMode delay;
        
        /// <summary>
        /// burst size in bytes
        /// </summary>
        private UInt16 maxBurst;

        /// <summary>
        /// total grant rate for VoIP or Video ONUs
        /// </summary>
        /// <remarks>0 - 1,244,160,000 kbps</remarks>
        private UInt32 tdmRate;

        /// <summary>
        /// The Maximum size of Grant Sent to TDM ONU (Voice or video)
        /// </summary>
        /// <remarks>0 - 1518 bytes</remarks>
        private UInt32 tdmGrantLen;

        /// <summary>
        /// Packed, compared and cloned like the other values, and 0 by default.
        /// </summary>
        private UInt16 reserved;

        /// <summary>
        /// Defaults are 0 for every number and Tolerant for Delay. The fields are assigned
        /// directly, so no PropertyChanged events fire here.
        /// </summary>
        public SetMulticastSlaForSharedVlanRequestBase()
        {
            this.target = new OltQueueLabel();
            this.minBw = 0;
            this.maxBw = 0;
            this.delay = DelayMode.Tolerant;
            this.maxBurst = 0;
            this.tdmRate = 0;
            this.tdmGrantLen = 0;
            this.reserved = 0;
        }
        
        /// <summary>
        /// Runs the default constructor first, then assigns through the setters. Values equal to
        /// the defaults raise no event, each other value raises one PropertyChanged, and the Target
        /// setter's null check applies.
        /// </summary>
        public SetMulticastSlaForSharedVlanRequestBase
        (
            OltQueueLabel target,
            UInt32 minBw,
            UInt32 maxBw,
            DelayMode delay,
            UInt16 maxBurst,
            UInt32 tdmRate,
            UInt32 tdmGrantLen,
            UInt16 reserved
        ) : this()
        {
            this.Target = target;
            this.MinBw = minBw;
            this.MaxBw = maxBw;
            this.Delay = delay;
            this.MaxBurst = maxBurst;
            this.TdmRate = tdmRate;
            this.TdmGrantLen = tdmGrantLen;
            this.Reserved = reserved;
        }

        public OltQueueLabel Target
        {
            get { return this.target; }

            set
            {
                // Equality is tested before null, so assigning an equal label does nothing. A null
                // value throws ArgumentNullException instead of being stored.
                if (value == this.Target) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                this.target = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        /// <summary>
        /// Like the other numeric setters, this one does not enforce the ranges in the field
        /// remarks; any value of the type is stored and packed.
        /// </summary>
        public UInt32 MinBw
        {
            get { return this.minBw; }
            
            set
            {
                if (value == this.MinBw) { return; }
                this.minBw = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("MinBw"));
            }
        }

        public UInt32 MaxBw
        {
            get { return this.maxBw; }
            
            set
            {
                if (value == this.MaxBw) { return; }
                this.maxBw = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("MaxBw"));
            }
        }

        /// <summary>
        /// Any DelayMode value is accepted, including values cast from numbers the enum does not
        /// name.
        /// </summary>
        public DelayMode Delay
        {
            get { return this.delay; }
            
            set
            {
                if (value == this.Delay) { return; }
                this.delay = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Delay"));
            }
        }

        public UInt16 MaxBurst
        {
            get { return this.maxBurst; }
            
            set
            {
                if (value == this.MaxBurst) { return; }
                this.maxBurst = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("MaxBurst"));
            }
        }

        public UInt32 TdmRate
        {
            get { return this.tdmRate; }
            
            set
            {
                if (value == this.TdmRate) { return; }
                this.tdmRate = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("TdmRate"));
            }
        }

        public UInt32 TdmGrantLen
        {
            get { return this.tdmGrantLen; }
            
            set
            {
                if (value == this.TdmGrantLen) { return; }
                this.tdmGrantLen = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("TdmGrantLen"));
            }
        }

        public UInt16 Reserved
        {
            get { return this.reserved; }
            
            set
            {
                if (value == this.Reserved) { return; }
                this.reserved = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
            }
        }

        #region IEquatable Members

        /// <summary>
        /// Compares all eight values, Target through its own Equals and the rest by value; a null
        /// argument gives false. The derived response's Equals calls this and adds Enabled.
        /// </summary>
        public bool Equals(SetMulticastSlaForSharedVlanRequestBase other)
        {
            if (other == null)
            {
                return false;
            }
            return
                this.Target.Equals(other.Target) &&
                this.MinBw.Equals(other.MinBw) &&
                this.MaxBw.Equals(other.MaxBw) &&
                this.Delay.Equals(other.Delay) &&
                this.MaxBurst.Equals(other.MaxBurst) &&
                this.TdmRate.Equals(other.TdmRate) &&
                this.TdmGrantLen.Equals(other.TdmGrantLen) &&
                this.Reserved.Equals(other.Reserved);
        }

        #endregion

        #region Data Serialization Methods

        /// <summary>
        /// The wire order is Target, MinBw, MaxBw, Delay, MaxBurst, TdmRate, TdmGrantLen, Reserved.
        /// Delay is cast to UInt16, so only enum values that fit in 16 bits come back unchanged
        /// after Unpack.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.Target.Pack(writer);
            writer.Write(this.MinBw);
            writer.Write(this.MaxBw);
            writer.Write((UInt16)this.Delay);
            writer.Write(this.MaxBurst);
            writer.Write(this.TdmRate);
            writer.Write(this.TdmGrantLen);
            writer.Write(this.Reserved);
        }

        /// <summary>
        /// Reads in Pack's order into this object. A failure stops at that field, leaving earlier
        /// fields already updated and later ones untouched.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Only a MessageUnpackException from Target is rewrapped, with the name Target and
                // the inner FailurePath. Any other exception from Target.Unpack passes through
                // unchanged.
                this.Target.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Target", ex.FailurePath);
            }

            try
            {
                // For these single-value fields any exception, such as EndOfStreamException from a
                // short stream, is replaced by a MessageUnpackException naming the field. The
                // original exception is not attached.
                this.MinBw = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MinBw");
            }

            try
            {
                this.MaxBw = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MaxBw");
            }

            try
            {
                // The cast does no checking, so any 16-bit number becomes a DelayMode, whether the
                // enum names it or not.
                this.Delay = (DelayMode)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Delay");
            }

            try
            {
                this.MaxBurst = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MaxBurst");
            }

            try
            {
                this.TdmRate = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TdmRate");
            }

            try
            {
                this.TdmGrantLen = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TdmGrantLen");
            }

            try
            {
                this.Reserved = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Reserved");
            }
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Virtual so derived messages can add their own bytes. The seven sizeof terms follow
        /// Pack's writes from MinBw to Reserved: 4+4+2+2+4+4+2 = 22 bytes. With the fixed 10 the
        /// result is 32, and the Get response adds 1 for Enabled, making 33.
        /// </summary>
        public virtual Int32 GetByteLength()
        {
            Int32 byteLength = 0;

            byteLength += 10;
            byteLength += sizeof(UInt32);
            byteLength += sizeof(UInt32);
            byteLength += sizeof(UInt16);
            byteLength += sizeof(UInt16);
            byteLength += sizeof(UInt32);
            byteLength += sizeof(UInt32);
            byteLength += sizeof(UInt16);
            
            return byteLength;
        }
        #endregion
    }
}
