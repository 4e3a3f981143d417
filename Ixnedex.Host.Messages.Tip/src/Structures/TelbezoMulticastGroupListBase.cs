using System;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Base class for holding lists of similar multicast labels
    /// </summary>
    /// <remarks>
    /// Code Signature: 4abd5773a4b6ef6eb9d07ade9f132f6e
    /// </remarks>
    public abstract class TelbezoMulticastGroupListBase : PackableBase, ICustomType, ICloneable, IEquatable<TelbezoMulticastGroupListBase>
    {
        /// <summary>
        /// The one common field, written first as a single byte that selects the concrete list
        /// type.
        /// </summary>
        private TelbezoMulticastLabelType lblType;

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoMulticastGroupListBase"/> class.
        /// </summary>
        public TelbezoMulticastGroupListBase()
        {
            // IdDa is only the starting value; each subclass constructor sets its own type.
            this.lblType = TelbezoMulticastLabelType.IdDa;
        }

        /// <summary>
        /// Gets or sets LblType.
        /// The type of this multicast labels
        /// </summary>
        public virtual TelbezoMulticastLabelType LblType
        {
            get
            {
                return this.lblType;
            }
            set
            {
                this.lblType = value;
            }
        }

        /// <summary>
        /// Returns if the passed in object is equal to this object.
        /// If other is not null and has matching values for all fields
        /// then this method returns true.
        /// </summary>
        /// <param name="other">Another object to compare to.</param>
        /// <returns>True if objects match, otherwise false.</returns>
        public virtual bool Equals(TelbezoMulticastGroupListBase other)
        {
            if (other == null)
            {
                return false;
            }
            // Compares the label type only; subclasses add the comparison of their entries.
            return this.LblType.Equals(other.LblType);
        }

        /// <summary>
        /// Packs this object into the buffer using the provided BinaryWriter.
        /// Assumes that the BinaryWriter's IsBigEndian field is set correctly.
        /// </summary>
        /// <param name="writer">The BinaryWriter to use during packing.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The enum value is narrowed to one byte, so it must fit in a byte.
            writer.Write((byte)this.LblType);
        }

        /// <summary>
        /// Unpacks this object using the provided BinaryReader.
        /// Assumes that the BinaryReader's IsBigEndian field is set correctly.
        /// </summary>
        /// <param name="reader">The BinaryReader to use during unpacking.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Reads the type byte before the entries; for a subclass, the LblType setter throws if
            // that byte does not match its type.
            this.UnpackCommonFields(reader);
            this.UnpackClassifiedFields(reader);
        }

        /// <summary>
        /// Unpacks the common fields.  If there are no common fields
        /// return this method will do nothing.
        /// </summary>
        /// <param name="reader">Reader for reading.</param>
        protected void UnpackCommonFields(BinaryReader reader)
        {
            this.LblType = (TelbezoMulticastLabelType)reader.ReadByte();
        }

        /// <summary>
        /// Unpacks this object from the buffer using the provided BinaryReader.
        /// Unlike the static Unpack method this StaticUnpack method can be
        /// used with custom instances and provides a central place to perform
        /// custom packing.
        /// </summary>
        /// <param name="reader"></param>
        /// <returns>The created object.</returns>
        public static TelbezoMulticastGroupListBase StaticUnpack(BinaryReader reader)
        {
            TelbezoMulticastLabelType classifierValue = TelbezoMulticastLabelType.IdDa;
            // The IdDa default on the line above is always overwritten here.
            classifierValue = (TelbezoMulticastLabelType)reader.ReadByte();
            if (classifierValue == TelbezoMulticastLabelType.IdDa)
            {
                TelbezoMulticastGroupListDa retVal = new TelbezoMulticastGroupListDa();
                retVal.LblType = classifierValue;
                retVal.UnpackClassifiedFields(reader);
                return retVal;
            }
            else if (classifierValue == TelbezoMulticastLabelType.IdDaVid)
            {
                TelbezoMulticastGroupListDaVid retVal = new TelbezoMulticastGroupListDaVid();
                retVal.LblType = classifierValue;
                retVal.UnpackClassifiedFields(reader);
                return retVal;
            }
            else if (classifierValue == TelbezoMulticastLabelType.IdDaSa)
            {
                TelbezoMulticastGroupListDaSa retVal = new TelbezoMulticastGroupListDaSa();
                retVal.LblType = classifierValue;
                retVal.UnpackClassifiedFields(reader);
                return retVal;
            }
            else
            {
                // The raw type byte is kept on the unknown list so it can be packed again
                // unchanged.
                TelbezoMulticastGroupListUnknown retVal = new TelbezoMulticastGroupListUnknown();
                retVal.LblType = classifierValue;
                retVal.UnpackClassifiedFields(reader);
                return retVal;
            }
        }

        protected abstract void UnpackClassifiedFields(BinaryReader reader);

        /// <summary>
        /// Return a copy of this object as the base type.
        /// IMPORTANT: This method should not be used if the type of the object is
        /// not known at compile time, use CloneSpecific.
        /// </summary>
        /// <returns>A copy of this object.</returns>
        public abstract object Clone();

        /// <summary>
        /// The common part is one byte, the label type.
        /// </summary>
        protected int GetCommonByteLength()
        {
            int byteCount = 0;
            byteCount = byteCount + 1;
            return byteCount;
        }

        protected abstract int GetSpecificByteLength();

        /// <summary>
        /// For example, a DA and VID list with two 8-byte labels gives 1 + 16 = 17; this depends on
        /// each label's GetByteLength.
        /// </summary>
        public int GetByteLength()
        {
            return this.GetCommonByteLength() + this.GetSpecificByteLength();
        }
    }
}
