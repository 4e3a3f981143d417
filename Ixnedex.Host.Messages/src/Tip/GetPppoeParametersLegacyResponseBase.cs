/*
 * Holds the nine-field body of a legacy PPPoE parameter reply, serializes it to and from a binary
 * stream in one fixed order, and raises property-change notifications when a field actually
 * changes. Pack, Unpack and GetByteLength must agree field by field: the same order, with Mode
 * carried as a 16-bit value, giving a fixed 20-byte body. Unpack writes through the public
 * properties, so reading a reply can fire change events, and a failure part way leaves the earlier
 * fields already updated. Equals compares every field, Reserved included.
 */
using System;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetPppoeParametersLegacyResponseBase : PackableNotifyBase, IEquatable<GetPppoeParametersLegacyResponseBase>
    {
      
        /// <summary>
        /// Kept as the enum in memory but written and read as a UInt16, so any 16-bit code read
        /// from the stream is stored even if the enum defines no member for it.
        /// </summary>
        private OltLegacyPppoeMode mode;
        private UInt16 maxLearnedMacs;
        private UInt16 minGuaranteedMacs;
        private UInt16 maxSessionsPerClient;
        private UInt16 timerInterval;
        private UInt16 respTimerTicks;
        private UInt32 sessionTimeout;
        private UInt16 pppoePlusTagType;
        /// <summary>
        /// Carried, packed and compared like the other fields; only the default constructor sets it
        /// to zero.
        /// </summary>
        private UInt16 reserved;
      
        /// <summary>
        /// Starts every field at zero or None; the parameterized constructor chains here first, so
        /// its property assignments raise change events only for values that differ from these
        /// defaults.
        /// </summary>
        public GetPppoeParametersLegacyResponseBase()
        {
            mode = OltLegacyPppoeMode.None;
            maxLearnedMacs = 0;
            minGuaranteedMacs = 0;
            maxSessionsPerClient = 0;
            timerInterval = 0;
            respTimerTicks = 0;
            sessionTimeout = 0;
            pppoePlusTagType = 0;
            reserved = 0;
        }

        public GetPppoeParametersLegacyResponseBase(
            OltLegacyPppoeMode mode,
            UInt16 maxLearnedMacs,
            UInt16 minGuaranteedMacs,
            UInt16 maxSessionsPerClient,
            UInt16 timerInterval,
            UInt16 respTimerTicks,
            UInt32 sessionTimeout,
            UInt16 pppoePlusTagType,
            UInt16 reserved
            )
            : this()
        {
            this.Mode = mode;
            this.MaxLearnedMacs = maxLearnedMacs;
            this.MinGuaranteedMacs = minGuaranteedMacs;
            this.MaxSessionsPerClient = maxSessionsPerClient;
            this.TimerInterval = timerInterval;
            this.RespTimerTicks = respTimerTicks;
            this.SessionTimeout = sessionTimeout;
            this.PppoePlusTagType = pppoePlusTagType;
            this.Reserved = reserved;
        }
      
        public OltLegacyPppoeMode Mode 
        {
            get { return mode;}
            set  
            {
                // Returning early on an equal value keeps listeners from getting an event when
                // nothing changed, for example when Unpack reads back the value already held.
                // Every setter below follows the same pattern.
                if (value == Mode)
                {
                    return;
                }
                mode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Mode"));
            }
        }
      
        public UInt16 MaxLearnedMacs 
        {
            get { return maxLearnedMacs;}
            set  
            {
                if (value == MaxLearnedMacs)
                {
                    return;
                }
                maxLearnedMacs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxLearnedMacs"));
            }
        }
      
        public UInt16 MinGuaranteedMacs 
        {
            get { return minGuaranteedMacs;}
            set  
            {
                if (value == MinGuaranteedMacs)
                {
                    return;
                }
                minGuaranteedMacs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MinGuaranteedMacs"));
            }
        }
      
        public UInt16 MaxSessionsPerClient 
        {
            get { return maxSessionsPerClient;}
            set  
            {
                if (value == MaxSessionsPerClient)
                {
                    return;
                }
                maxSessionsPerClient = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxSessionsPerClient"));
            }
        }
     
        public UInt16 TimerInterval 
        {
            get { return timerInterval;}
            set  
            {
                if (value == TimerInterval)
                {
                    return;
                }
                timerInterval = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TimerInterval"));
            }
        }
      
        public UInt16 RespTimerTicks 
        {
            get { return respTimerTicks;}
            set  
            {
                if (value == RespTimerTicks)
                {
                    return;
                }
                respTimerTicks = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RespTimerTicks"));
            }
        }

        /// <summary>
        /// The only 32-bit field; it takes 4 of the 20 bytes that GetByteLength reports.
        /// </summary>
        public UInt32 SessionTimeout 
        {
            get { return sessionTimeout;}
            set  
            {
                if (value == SessionTimeout)
                {
                    return;
                }
                sessionTimeout = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SessionTimeout"));
            }
        }
      
        public UInt16 PppoePlusTagType 
        {
            get { return pppoePlusTagType;}
            set  
            {
                if (value == PppoePlusTagType)
                {
                    return;
                }
                pppoePlusTagType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PppoePlusTagType"));
            }
        }

        public UInt16 Reserved 
        {
            get { return reserved;}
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
     

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>true if the current object is equal to the other parameter; otherwise, false.</returns>
        public bool Equals(GetPppoeParametersLegacyResponseBase other)
        {
            if (other == null)
            {
                return false;
            }

            // All nine fields must match, Reserved included, so two replies that differ only in
            // Reserved are not equal.
            if (Mode.Equals(other.Mode)
                &&
                MaxLearnedMacs.Equals(other.MaxLearnedMacs)
                &&
                MinGuaranteedMacs.Equals(other.MinGuaranteedMacs)
                &&
                MaxSessionsPerClient.Equals(other.MaxSessionsPerClient)
                &&
                TimerInterval.Equals(other.TimerInterval)
                &&
                RespTimerTicks.Equals(other.RespTimerTicks)
                &&
                SessionTimeout.Equals(other.SessionTimeout)
                &&
                PppoePlusTagType.Equals(other.PppoePlusTagType)
                &&
                Reserved.Equals(other.Reserved)
                )
            {
                return true;
            }
            return false;
        }

        public override void Pack(BinaryWriter writer)
        {
            // This order is the wire layout; Unpack reads and GetByteLength counts in exactly this
            // order, so adding or moving a field means changing all three together. BinaryWriter
            // writes each integer little-endian.
            writer.Write((UInt16)Mode);
            writer.Write(MaxLearnedMacs);
            writer.Write(MinGuaranteedMacs);
            writer.Write(MaxSessionsPerClient);
            writer.Write(TimerInterval);
            writer.Write(RespTimerTicks);
            writer.Write(SessionTimeout);
            writer.Write(PppoePlusTagType);
            writer.Write(Reserved);
        }
      
        public override void Unpack(BinaryReader reader)
        {
            // Each read has its own try, so the MessageUnpackException names the field that
            // failed, such as "SessionTimeout" when the stream ends before its four bytes; the
            // original exception is not passed on.
            try
            {
                // The enum cast is unchecked: an undefined code such as 0x1234 is accepted as it
                // is.
                Mode = (OltLegacyPppoeMode)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Mode");
            }
            try
            {
                MaxLearnedMacs = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MaxLearnedMacs");
            }
            try
            {
                MinGuaranteedMacs = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MinGuaranteedMacs");
            }
            try
            {
                MaxSessionsPerClient = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MaxSessionsPerClient");
            }
            try
            {
                TimerInterval = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TimerInterval");
            }
            try
            {
                RespTimerTicks = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("RespTimerTicks");
            }
            try
            {
                SessionTimeout = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("SessionTimeout");
            }
            try
            {
                PppoePlusTagType = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PppoePlusTagType");
            }
            try
            {
                Reserved = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Reserved");
            }
        }

        /// <summary>
        /// Counts bytes per field in Pack's order: eight 2-byte values (Mode plus the seven UInt16
        /// fields) and one 4-byte SessionTimeout, so 8 × 2 + 4 = 20. The result never depends on
        /// field values.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            length += sizeof(ushort);
            length += sizeof(ushort);
            length += sizeof(ushort);
            length += sizeof(ushort);
            length += sizeof(ushort);
            length += sizeof(ushort);
            length += sizeof(uint);
            length += sizeof(ushort);
            length += sizeof(ushort);
            return length;
        }
    }
}
