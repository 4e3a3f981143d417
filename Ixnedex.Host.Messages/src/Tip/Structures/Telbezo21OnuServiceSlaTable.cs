/*
 * Holds one service-level record made of six unsigned values and converts it to and from a fixed
 * 10-byte binary layout. Each property setter returns early when the value is unchanged and
 * otherwise stores it and raises PropertyChanged under the property's name. Pack writes the
 * backing fields in declaration order, and Unpack reads them back in the same order through the
 * setters. GetByteLength must agree with what Pack writes. Clone and Equals both work through all
 * six values, so a new field has to be added to Pack, Unpack, GetByteLength, Clone, Equals and
 * both constructors together.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Every field is a value type, so copies and comparisons need no per-field cloning or
    /// reference handling.
    /// </summary>
    public class  Telbezo21OnuServiceSlaTable : PackableNotifyBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable <Telbezo21OnuServiceSlaTable>
    {

        #region QueueNumber

        private byte queueNumber;

        #endregion
        #region FixedPacketSize

        private ushort fixedPacketSize;

        #endregion
        #region FixedBandwidth

        private ushort fixedBandwidth;

        #endregion
        #region GuaranteedBandwidth

        private ushort guaranteedBandwidth;

        #endregion
        #region BestEffortBandwidth

        private ushort bestEffortBandwidth;

        #endregion
        #region WrrWeight

        private byte wrrWeight;

        #endregion

	    /// <summary>
	    /// Zeroes the backing fields directly instead of through the setters, so building an
	    /// instance raises no change notifications.
	    /// </summary>
	    public Telbezo21OnuServiceSlaTable() : base()
	    {
			this.queueNumber = 0;
			this.fixedPacketSize = 0;
			this.fixedBandwidth = 0;
			this.guaranteedBandwidth = 0;
			this.bestEffortBandwidth = 0;
			this.wrrWeight = 0;
		}

		/// <summary>
		/// Chaining to this() starts every field at zero, and the values are then assigned through
		/// the setters; a zero argument hits the early return, so for arguments (3, 0, 0, 0, 0, 1)
		/// only QueueNumber and WrrWeight raise PropertyChanged.
		/// </summary>
		public Telbezo21OnuServiceSlaTable(byte queueNumber, ushort fixedPacketSize, ushort fixedBandwidth, ushort guaranteedBandwidth, ushort bestEffortBandwidth, byte wrrWeight) : this()
		{
			this.QueueNumber = queueNumber;
			this.FixedPacketSize = fixedPacketSize;
			this.FixedBandwidth = fixedBandwidth;
			this.GuaranteedBandwidth = guaranteedBandwidth;
			this.BestEffortBandwidth = bestEffortBandwidth;
			this.WrrWeight = wrrWeight;
		}

        public byte QueueNumber
        {
            get 
            { 
                return this.queueNumber;
            }
            set 
            {
                // Assigning the current value returns before the store, so listeners are told only
                // about real changes; all six setters follow this pattern.
                if (value == this.QueueNumber )
                {
                    return;
                }

                this.queueNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("QueueNumber"));
            }
        }

        public ushort FixedPacketSize
        {
            get 
            { 
                return this.fixedPacketSize;
            }
            set 
            {
                if (value == this.FixedPacketSize )
                {
                    return;
                }

                this.fixedPacketSize = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FixedPacketSize"));
            }
        }

        public ushort FixedBandwidth
        {
            get 
            { 
                return this.fixedBandwidth;
            }
            set 
            {
                if (value == this.FixedBandwidth )
                {
                    return;
                }

                this.fixedBandwidth = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FixedBandwidth"));
            }
        }

        public ushort GuaranteedBandwidth
        {
            get 
            { 
                return this.guaranteedBandwidth;
            }
            set 
            {
                if (value == this.GuaranteedBandwidth )
                {
                    return;
                }

                this.guaranteedBandwidth = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GuaranteedBandwidth"));
            }
        }

        public ushort BestEffortBandwidth
        {
            get 
            { 
                return this.bestEffortBandwidth;
            }
            set 
            {
                if (value == this.BestEffortBandwidth )
                {
                    return;
                }

                this.bestEffortBandwidth = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BestEffortBandwidth"));
            }
        }

        public byte WrrWeight
        {
            get 
            { 
                return this.wrrWeight;
            }
            set 
            {
                if (value == this.WrrWeight )
                {
                    return;
                }

                this.wrrWeight = value;
                OnPropertyChanged(new PropertyChangedEventArgs("WrrWeight"));
            }
        }
        #region Equals
        /// <summary>
        /// Returns false for null and otherwise compares the six values one by one, stopping at the
        /// first that differs.
        /// </summary>
        public bool Equals(Telbezo21OnuServiceSlaTable other)
        {
            if (other == null)
            {
                return false;
            }

            bool result = this.QueueNumber.Equals(other.QueueNumber)   && this.FixedPacketSize.Equals(other.FixedPacketSize)   && this.FixedBandwidth.Equals(other.FixedBandwidth)   && this.GuaranteedBandwidth.Equals(other.GuaranteedBandwidth)   && this.BestEffortBandwidth.Equals(other.BestEffortBandwidth)   && this.WrrWeight.Equals(other.WrrWeight )   ;
            return result;
        }

        #endregion

        #region Output pack

        /// <summary>
        /// The write order here must match Unpack; BinaryWriter writes each byte as one byte and
        /// each ushort as two little-endian bytes, so the record is 1+2+2+2+2+1 bytes.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.queueNumber);
            writer.Write(this.fixedPacketSize);
            writer.Write(this.fixedBandwidth);
            writer.Write(this.guaranteedBandwidth);
            writer.Write(this.bestEffortBandwidth);
            writer.Write(this.wrrWeight);
        }

        /// <summary>
        /// Builds a fresh instance and copies each value through the setters; since all fields are
        /// value types, the copy shares nothing with the source.
        /// </summary>
        public Telbezo21OnuServiceSlaTable Clone()
        {
            Telbezo21OnuServiceSlaTable clone = new Telbezo21OnuServiceSlaTable ();
            clone.QueueNumber = this.QueueNumber;
            clone.FixedPacketSize = this.FixedPacketSize;
            clone.FixedBandwidth = this.FixedBandwidth;
            clone.GuaranteedBandwidth = this.GuaranteedBandwidth;
            clone.BestEffortBandwidth = this.BestEffortBandwidth;
            clone.WrrWeight = this.WrrWeight;
            return clone;
        }

		/// <summary>
		/// Returns a constant that does not depend on the values: 1 + 2 + 2 + 2 + 2 + 1 = 10 bytes,
		/// matching the six writes in Pack.
		/// </summary>
		public int GetByteLength()
        {
            int count = 0;
            count++; //queue number
            count += 2; //fixed packet size
            count += 2; //fixed bandwidth
            count += 2; //guaranteed bandwidth
            count += 2; //best effort bandwidth
            count++; //wrr weight
            return count;
        }

        #endregion

        #region ICustomType Implementations

        /// <summary>
        /// Reads in the same order as Pack writes, and each read is wrapped so that any failure is
        /// rethrown as MessageUnpackException naming the field. Values read before the failure stay
        /// assigned: with only 4 bytes left, QueueNumber and FixedPacketSize are set, and the
        /// FixedBandwidth read, which needs two of the single remaining byte, raises the exception
        /// for "FixedBandwidth".
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.QueueNumber = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("QueueNumber");
            }

            try
            {
                this.FixedPacketSize = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("FixedPacketSize");
            }

            try
            {
                this.FixedBandwidth = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("FixedBandwidth");
            }

            try
            {
                this.GuaranteedBandwidth = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("GuaranteedBandwidth");
            }

            try
            {
                this.BestEffortBandwidth = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("BestEffortBandwidth");
            }

            try
            {
                this.WrrWeight = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("WrrWeight");
            }

        }

        /// <summary>
        /// The explicit ICloneable implementation forwards to the typed Clone, so untyped callers
        /// get the same copy.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
    }
}
