namespace Ixnedex.Host.Messages.Tip.Structures 
{
    using System;
    using System.IO;

    using Ixnedex.Host.MessageFramework;

    using Utilities;

    /// <summary>
    /// The transparent port VLAN mode. It carries no fields beyond what the base class packs.
    /// </summary>
    public sealed class TelbezoOnuPortVlanTransparent : TelbezoOnuPortVlanTlv, IEquatable<TelbezoOnuPortVlanTransparent> 
    {
        public TelbezoOnuPortVlanTransparent()
            : base()
        {
            // The mode is set on base directly, because the overridden setter below ignores
            // assignments.
            base.Mode = TelbezoOnuPortVlanMode.Transparent;
        }

        public override TelbezoOnuPortVlanMode Mode
        {
            get 
            {
                return base.Mode;
            }
            // Assigning Transparent is accepted but stores nothing. Any other value throws, so the
            // mode stays fixed.
            set
            {
                if (value != TelbezoOnuPortVlanMode.Transparent)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Transparent");
                }
            }
        }

        /// <summary>
        /// Checks if this TelbezoOnuPortVlanTransparent is equal to another TelbezoOnuPortVlanTransparent.
        /// </summary>
        /// <param name= "other">
        /// The TelbezoOnuPortVlanTransparent to compare it to.
        /// </param>
        /// <returns>
        /// True if they are equal, false otherwise.
        /// </returns>
        public bool Equals(TelbezoOnuPortVlanTransparent other) 
        {
            // A null other is never equal. Otherwise the comparison is left to the base class.
            if (other == null) 
            {
                return false;
            }

            return base.Equals(other);
        }

        /// <summary>
        /// The specific equals method for the derived type.
        /// </summary>
        /// <param name="other">
        /// The TelbezoOnuPortVlanTlv to compare to.
        /// </param>
        /// <returns>
        /// True if they are equal, false otherwise.
        /// </returns>
        public override bool Equals(TelbezoOnuPortVlanTlv other) 
        {
            // Only values of this type can match, so different modes never compare equal even if
            // their base data does.
            if (other == null || !typeof(TelbezoOnuPortVlanTransparent).IsAssignableFrom(other.GetType()))
            {
                return false;
            }

            return this.Equals((TelbezoOnuPortVlanTransparent)other);
        }

        /// <summary>
        /// Packs a binary writer with the data of this TelbezoOnuPortVlanTransparent.
        /// </summary>
        /// <param name= "writer">
        /// The writer to be packed with the data from this object.
        /// </param>
        public override void Pack(BinaryWriter writer) 
        {
            // Everything written comes from the base class. This type adds no bytes.
            base.Pack(writer);
        }

        /// <summary>
        /// Returns a duplicate TelbezoOnuPortVlanTransparent.
        /// </summary>
        /// <returns>
        /// The duplicate TelbezoOnuPortVlanTransparent.
        /// </returns>
        public TelbezoOnuPortVlanTransparent CloneSpecific() 
        {
            // A new instance is enough, since the type holds no state of its own.
            TelbezoOnuPortVlanTransparent duplicate = new TelbezoOnuPortVlanTransparent();

            return duplicate;
        }

        /// <summary>
        /// The method that returns the length of specific type.
        /// </summary>
        /// <returns>
        /// Length of specific type.
        /// </returns>
        protected override int GetSpecificByteLength() 
        {
            // Zero extra bytes beyond the base length.
            int byteLength = 0;

            return byteLength;
        }

        /// <summary>
        /// Unpacks a binary reader into this TelbezoOnuPortVlanTransparent.
        /// </summary>
        /// <param name= "reader">
        /// The reader that provides the data for this object.
        /// </param>
        protected override void UnpackClassifiedFields(BinaryReader reader) { }

        /// <summary>
        /// Returns a duplicate TelbezoOnuPortVlanTransparent.
        /// </summary>
        /// <returns>
        /// The duplicate TelbezoOnuPortVlanTransparent.
        /// </returns>
        public override object Clone() 
        {
            return this.CloneSpecific();
        }
    }
}
