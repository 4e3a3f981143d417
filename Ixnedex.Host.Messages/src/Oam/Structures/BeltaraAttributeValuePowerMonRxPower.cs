/*
 * Holds a received-power attribute with a single unsigned 64-bit Power value, with its leaf fixed
 * to PowerMonRxPower. The presence of Power depends on the inherited widthCache. Below 128, the
 * value is packed as 8 bytes, counted in the length and read on unpack; at 128 or more, it is
 * skipped in all three. Unpacking keeps any bytes left in the underlying stream as unparsedBytes.
 */
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.IO;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class BeltaraAttributeValuePowerMonRxPower
        :
        BeltaraAttributeValueBase,
        IEquatable<BeltaraAttributeValuePowerMonRxPower>
    {
        #region Instance Data
        private UInt64  power;
        #endregion

        #region PackableBase
        /// <summary>
        /// Sets the field directly without raising an event and fixes the leaf through base.Leaf,
        /// because the Leaf override below only validates.
        /// </summary>
        public BeltaraAttributeValuePowerMonRxPower()
        {
            this.power = 0;
            base.Leaf = BeltaraLeafAttribute.PowerMonRxPower;
        }

        public BeltaraAttributeValuePowerMonRxPower(UInt64 power)
            :
            this()
        {
            Power = power;
        }

        public UInt64 Power
        {
            get { return power; }
            set
            {
                // Skips the event when the value is unchanged, so listeners only hear of real
                // changes.
                if (value == Power) { return; }
                power = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Power"));
            }
        }

        public Boolean HasPower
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
                // Assigning PowerMonRxPower again does nothing; any other leaf throws.
                if (value != BeltaraLeafAttribute.PowerMonRxPower)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from PowerMonRxPower");
                }
            }
        }
        #endregion

        #region IEquatable<BeltaraAttributeValuePowerMonRxPower> Members
        public Boolean Equals(BeltaraAttributeValuePowerMonRxPower other)
        {
            if (other == null)
            {
                return false;
            }
            // The objects are equal only when the base parts, the Power values and the presence
            // flags all match.
            return ( base.Equals( other ) 
                    && Power.Equals(other.Power) 
                    && HasPower.Equals(other.HasPower) 
                    && true );
        }
        #endregion

        #region BeltaraAttributeValueBase
        public override Boolean Equals(BeltaraAttributeValueBase other)
        {
            return        other != null
                       && typeof( BeltaraAttributeValuePowerMonRxPower ).IsAssignableFrom(other.GetType())
                       && Equals( other as BeltaraAttributeValuePowerMonRxPower )
                   ;
        }
        #endregion

        #region IPackable Members
        public override void Pack( BinaryWriter writer )
        {
            base.Pack(writer);
            if (HasPower) { writer.Write(Power); }
        }
        #endregion

        #region Clone
        public BeltaraAttributeValuePowerMonRxPower CloneSpecific()
        {
            BeltaraAttributeValuePowerMonRxPower clone = new BeltaraAttributeValuePowerMonRxPower();
            clone.Power = Power;
            return clone;
        }
        #endregion

        #region IHasByteLength Members
        protected override Int32 GetSpecificByteLength()
        {
            Int32 length = 0;
            // Adds 8 bytes when Power is present and 0 otherwise.
            if (HasPower) { length += sizeof(UInt64); }
            return length;
        }
        #endregion

        #region PackableNotifyBase Memebrs
        protected override void UnpackClassifiedFields( BinaryReader reader )
        {
          // If fewer than 8 bytes remain, ReadUInt64 fails, and the failure is reported as a
          // MessageUnpackException naming Power.
          try
          { if (HasPower) { Power = reader.ReadUInt64(); } }
          catch(Exception)
          { throw new MessageUnpackException("Power"); }
          unparsedBytes = new ReadOnlyCollection<Byte>( reader.ReadBytes( (Int32) ( reader.BaseStream.Length - reader.BaseStream.Position ) ) );
        }

        public override Object Clone()
        {
            return CloneSpecific();
        }
        #endregion
    }
}
