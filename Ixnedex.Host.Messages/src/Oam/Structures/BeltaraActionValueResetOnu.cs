/*
 * Represents an action value whose leaf is fixed to ResetOnu and which carries no fields of its
 * own. The constructor fixes the leaf and the Leaf override rejects any other value. Packing and
 * length add nothing beyond the base. Unpacking keeps whatever bytes remain in the stream as
 * unparsedBytes.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class BeltaraActionValueResetOnu
        :
        BeltaraActionValueBase,
        IEquatable<BeltaraActionValueResetOnu>
    {
        #region Instance Data
        #endregion

        #region PackableBase
        public BeltaraActionValueResetOnu()
        {
            // Assigns the base property directly because this class's own Leaf setter only
            // validates and never stores.
            base.Leaf = BeltaraLeafAction.ResetOnu;
        }

        public override BeltaraLeafAction Leaf
        {
            get { return base.Leaf; }
            set
            {
                // Setting ResetOnu again is accepted and does nothing; any other value throws, so
                // the classifier cannot drift from the type.
                if (value != BeltaraLeafAction.ResetOnu)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from ResetOnu");
                }
            }
        }
        #endregion

        #region IEquatable<BeltaraActionValueResetOnu> Members
        public Boolean Equals(BeltaraActionValueResetOnu other)
        {
            if (other == null)
            {
                return false;
            }
            return ( base.Equals( other ) 
                    && true );
        }
        #endregion

        #region BeltaraActionValueBase
        public override Boolean Equals(BeltaraActionValueBase other)
        {
            // Accepts ResetOnu instances and any subclass of them, then defers to the typed
            // Equals; any other action type compares unequal.
            return        other != null
                       && typeof( BeltaraActionValueResetOnu ).IsAssignableFrom(other.GetType())
                       && Equals( other as BeltaraActionValueResetOnu )
                   ;
        }
        #endregion

        #region IPackable Members
        public override void Pack( BinaryWriter writer )
        {
            base.Pack(writer);
        }
        #endregion

        #region Clone
        public BeltaraActionValueResetOnu CloneSpecific()
        {
            BeltaraActionValueResetOnu clone = new BeltaraActionValueResetOnu();
            return clone;
        }
        #endregion

        #region IHasByteLength Members
        protected override Int32 GetSpecificByteLength()
        {
            // The action adds no bytes of its own, so its total length is the base length alone.
            Int32 length = 0;
            return length;
        }
        #endregion

        #region PackableNotifyBase Memebrs
        protected override void UnpackClassifiedFields( BinaryReader reader )
        {
          // Takes every byte from the current position to the end of the underlying stream, so
          // anything after this structure in the same stream ends up in unparsedBytes as well.
          unparsedBytes = new ReadOnlyCollection<Byte>( reader.ReadBytes( (Int32) ( reader.BaseStream.Length - reader.BaseStream.Position ) ) );
        }

        public override Object Clone()
        {
            return CloneSpecific();
        }
        #endregion
    }
}
