namespace Ixnedex.Host.Messages.Tip.Structures 
{
    using System;
    using System.IO;

    using Ixnedex.Host.MessageFramework;

    using Utilities;

    /// <summary>
    /// A port VLAN entry that has no specific fields of its own. Only the base class is packed.
    /// </summary>
    public sealed class TelbezoOnuPortVlanUnknown : TelbezoOnuPortVlanTlv, IEquatable<TelbezoOnuPortVlanUnknown> 
    {
        public TelbezoOnuPortVlanUnknown()
            : base()
        {
            this.Mode = TelbezoOnuPortVlanMode.Transparent;
        }

        /// <summary>
        /// Checks if this TelbezoOnuPortVlanUnknown is equal to another TelbezoOnuPortVlanUnknown.
        /// </summary>
        /// <param name= "other">
        /// The TelbezoOnuPortVlanUnknown to compare it to.
        /// </param>
        /// <returns>
        /// True if they are equal, false otherwise.
        /// </returns>
        public bool Equals(TelbezoOnuPortVlanUnknown other) 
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
            // Only values of this type match, so equal base data in another subtype still compares
            // unequal.
            if (other == null || !typeof(TelbezoOnuPortVlanUnknown).IsAssignableFrom(other.GetType()))
            {
                return false;
            }

            return this.Equals((TelbezoOnuPortVlanUnknown)other);
        }

        /// <summary>
        /// Packs a binary writer with the data of this TelbezoOnuPortVlanUnknown.
        /// </summary>
        /// <param name= "writer">
        /// The writer to be packed with the data from this object.
        /// </param>
        public override void Pack(BinaryWriter writer) 
        {
            // Everything written comes from the base class.
            base.Pack(writer);
        }

        /// <summary>
        /// Returns a duplicate TelbezoOnuPortVlanUnknown.
        /// </summary>
        /// <returns>
        /// The duplicate TelbezoOnuPortVlanUnknown.
        /// </returns>
        public TelbezoOnuPortVlanUnknown CloneSpecific() 
        {
            // The type holds no state of its own, so only the mode from the base is carried over.
            TelbezoOnuPortVlanUnknown duplicate = new TelbezoOnuPortVlanUnknown();
            duplicate.Mode = this.Mode;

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
        /// Unpacks a binary reader into this TelbezoOnuPortVlanUnknown.
        /// </summary>
        /// <param name= "reader">
        /// The reader that provides the data for this object.
        /// </param>
        protected override void UnpackClassifiedFields(BinaryReader reader) { }

        /// <summary>
        /// Returns a duplicate TelbezoOnuPortVlanUnknown.
        /// </summary>
        /// <returns>
        /// The duplicate TelbezoOnuPortVlanUnknown.
        /// </returns>
        public override object Clone() 
        {
            return this.CloneSpecific();
        }
    }
}
