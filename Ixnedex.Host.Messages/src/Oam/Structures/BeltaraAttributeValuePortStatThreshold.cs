/*
 * Holds a port statistic threshold attribute made of a 16-bit statistic identifier followed by
 * 32-bit rising and falling thresholds, with its leaf fixed to PortStatThreshold. All three fields
 * share one presence test on the inherited widthCache. When widthCache is 128 or more, none of the
 * fields is packed, counted in the length, or read during unpack. Setters raise PropertyChanged
 * only on a real change. The field order StatisticId, RisingThreshold, FallingThreshold is the
 * same in Pack, GetSpecificByteLength and UnpackClassifiedFields, and the three must stay in step.
 */
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.IO;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class BeltaraAttributeValuePortStatThreshold
        :
        BeltaraAttributeValueBase,
        IEquatable<BeltaraAttributeValuePortStatThreshold>
    {
        #region Instance Data
        private UInt16  statisticId;
        private UInt32  risingThreshold;
        private UInt32  fallingThreshold;
        #endregion

        #region PackableBase
        /// <summary>
        /// Zeroes the fields without raising events and fixes the leaf through base.Leaf, because
        /// the overriding Leaf setter here never stores a value.
        /// </summary>
        public BeltaraAttributeValuePortStatThreshold()
        {
            this.statisticId = 0;
            this.risingThreshold = 0;
            this.fallingThreshold = 0;
            base.Leaf = BeltaraLeafAttribute.PortStatThreshold;
        }

        /// <summary>
        /// Chains to the default constructor first so the leaf is already set, then assigns through
        /// the properties; an argument of zero matches the default and raises no event.
        /// </summary>
        public BeltaraAttributeValuePortStatThreshold(UInt16 statisticId, UInt32 risingThreshold, UInt32 fallingThreshold)
            :
            this()
        {
            StatisticId = statisticId;
            RisingThreshold = risingThreshold;
            FallingThreshold = fallingThreshold;
        }

        public UInt16 StatisticId
        {
            get { return statisticId; }
            set
            {
                // Returns early on an equal value, so listeners are not notified of an assignment
                // that changes nothing.
                if (value == StatisticId) { return; }
                statisticId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StatisticId"));
            }
        }

        public Boolean HasStatisticId
        {
            get
            {
                // All three Has properties use this same test, so the fields are present or absent
                // together; a widthCache of 127 keeps all three and 128 drops all three.
                if( widthCache >= 128u)
                {
                    return false;
                }
                return true;
            }
        }

        public UInt32 RisingThreshold
        {
            get { return risingThreshold; }
            set
            {
                if (value == RisingThreshold) { return; }
                risingThreshold = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RisingThreshold"));
            }
        }

        public Boolean HasRisingThreshold
        {
            get
            {
                if( widthCache >= 128u)
                {
                    return false;
                }
                return true;
            }
        }

        public UInt32 FallingThreshold
        {
            get { return fallingThreshold; }
            set
            {
                if (value == FallingThreshold) { return; }
                fallingThreshold = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FallingThreshold"));
            }
        }

        public Boolean HasFallingThreshold
        {
            get
            {
                if( widthCache >= 128u)
                {
                    return false;
                }
                return true;
            }
        }

        public override BeltaraLeafAttribute Leaf
        {
            get { return base.Leaf; }
            set
            {
                // Only PortStatThreshold is accepted, and assigning it changes nothing; any other
                // leaf throws.
                if (value != BeltaraLeafAttribute.PortStatThreshold)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from PortStatThreshold");
                }
            }
        }
        #endregion

        #region IEquatable<BeltaraAttributeValuePortStatThreshold> Members
        public Boolean Equals(BeltaraAttributeValuePortStatThreshold other)
        {
            if (other == null)
            {
                return false;
            }
            // Compares the base part, then each value and its presence flag. Because the flags
            // depend only on widthCache, two objects with equal values but widthCache on opposite
            // sides of 128 compare unequal.
            return ( base.Equals( other ) 
                    && StatisticId.Equals(other.StatisticId) 
                    && HasStatisticId.Equals(other.HasStatisticId) 
                    && RisingThreshold.Equals(other.RisingThreshold) 
                    && HasRisingThreshold.Equals(other.HasRisingThreshold) 
                    && FallingThreshold.Equals(other.FallingThreshold) 
                    && HasFallingThreshold.Equals(other.HasFallingThreshold) 
                    && true );
        }
        #endregion

        #region BeltaraAttributeValueBase
        public override Boolean Equals(BeltaraAttributeValueBase other)
        {
            // Accepts this type or a subclass and defers to the typed comparison; any other
            // attribute value compares unequal.
            return        other != null
                       && typeof( BeltaraAttributeValuePortStatThreshold ).IsAssignableFrom(other.GetType())
                       && Equals( other as BeltaraAttributeValuePortStatThreshold )
                   ;
        }
        #endregion

        #region IPackable Members
        public override void Pack( BinaryWriter writer )
        {
            // Writes the base part first, then each present field in turn, using BinaryWriter's
            // little-endian encoding.
            base.Pack(writer);
            if (HasStatisticId) { writer.Write(StatisticId); }
            if (HasRisingThreshold) { writer.Write(RisingThreshold); }
            if (HasFallingThreshold) { writer.Write(FallingThreshold); }
        }
        #endregion

        #region Clone
        public BeltaraAttributeValuePortStatThreshold CloneSpecific()
        {
            // Copies the three values through the property setters onto a fresh instance whose
            // leaf the constructor has already fixed.
            BeltaraAttributeValuePortStatThreshold clone = new BeltaraAttributeValuePortStatThreshold();
            clone.StatisticId = StatisticId;
            clone.RisingThreshold = RisingThreshold;
            clone.FallingThreshold = FallingThreshold;
            return clone;
        }
        #endregion

        #region IHasByteLength Members
        protected override Int32 GetSpecificByteLength()
        {
            // Counts 2 bytes for StatisticId and 4 for each threshold; with all fields present
            // that adds 2 + 4 + 4 = 10 bytes to the base length, and with none present it adds 0.
            Int32 length = 0;
            if (HasStatisticId) { length += sizeof(UInt16); }
            if (HasRisingThreshold) { length += sizeof(UInt32); }
            if (HasFallingThreshold) { length += sizeof(UInt32); }
            return length;
        }
        #endregion

        #region PackableNotifyBase Memebrs
        protected override void UnpackClassifiedFields( BinaryReader reader )
        {
          // Each read is wrapped so that a stream that runs short raises an exception naming the
          // field that failed; the reads follow the order in which Pack writes.
          try
          { if (HasStatisticId) { StatisticId = reader.ReadUInt16(); } }
          catch(Exception)
          { throw new MessageUnpackException("StatisticId"); }
          try
          { if (HasRisingThreshold) { RisingThreshold = reader.ReadUInt32(); } }
          catch(Exception)
          { throw new MessageUnpackException("RisingThreshold"); }
          try
          { if (HasFallingThreshold) { FallingThreshold = reader.ReadUInt32(); } }
          catch(Exception)
          { throw new MessageUnpackException("FallingThreshold"); }
          // Whatever remains up to the end of the underlying stream after the three fields is kept
          // as unparsedBytes.
          unparsedBytes = new ReadOnlyCollection<Byte>( reader.ReadBytes( (Int32) ( reader.BaseStream.Length - reader.BaseStream.Position ) ) );
        }

        public override Object Clone()
        {
            return CloneSpecific();
        }
        #endregion
    }
}
