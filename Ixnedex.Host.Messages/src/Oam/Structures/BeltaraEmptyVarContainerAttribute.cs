using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region BeltaraEmptyVarContainerAttribute
    /// <summary>
    /// Defines an OAM empty var container structure using an attribute value
    /// </summary>
    public class BeltaraEmptyVarContainerAttribute : BeltaraEmptyVarContainerBase, IEquatable<BeltaraEmptyVarContainerAttribute>
    {
        #region Data
        private BeltaraLeafAttribute leaf;
        private OamErrorCode error;
        #endregion

        #region Construction
        /// <summary>
        /// Creates a new instance with the default values
        /// </summary>
        public BeltaraEmptyVarContainerAttribute()
            : base()
        {
            // Both fields start at their enum defaults, and the classifier is then fixed to
            // Attribute through base.
            leaf = default(BeltaraLeafAttribute);
            error = default(OamErrorCode);
            //Set the classifier's default value
            base.Branch = BeltaraBranch.Attribute;
        }

        /// <summary>
        /// Creates a new instance with the specified values
        /// </summary>
        /// <param name="leaf">Two Byte value that identifies the type (not the value) information that is contained in the Value field.</param>
        /// <param name="error">Single Byte value that is used to indicate error conditions resulting from SET or GET operations, or corruption of OAM.</param>
        public BeltaraEmptyVarContainerAttribute(BeltaraLeafAttribute leaf, OamErrorCode error)
            : this()
        {
            Leaf = leaf;
            Error = error;
        }
        #endregion

        #region Properties
        #region Leaf
        /// <summary>
        /// Two Byte value that identifies the type (not the value) information that is contained in the Value field.
        /// </summary>
        public BeltaraLeafAttribute Leaf
        {
            get
            {
                return leaf;
            }
            set
            {
                // Assigning an unchanged value raises no change event.
                if (value.Equals(Leaf)) return;

                leaf = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
            }
        }
        #endregion

        #region Error
        /// <summary>
        /// Single Byte value that is used to indicate error conditions resulting from SET or GET operations, or corruption of OAM.
        /// </summary>
        public OamErrorCode Error
        {
            get
            {
                return error;
            }
            set
            {
                if (value.Equals(Error)) return;

                error = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Error"));
            }
        }
        #endregion

        #region Branch
        /// <inheritdoc />
        public override BeltaraBranch Branch
        {
            get
            {
                return base.Branch;
            }
            set
            {
                // Only Attribute is accepted, and even that assignment has no effect.
                if (value != BeltaraBranch.Attribute)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Attribute");
                }
            }
        }
        #endregion
        #endregion

        #region IEquatable
        /// <inheritdoc />
        public  Boolean Equals(BeltaraEmptyVarContainerAttribute other)
        {
            if (Object.ReferenceEquals(other, null)) return false;
            // Both Leaf and Error must match as well as the base fields.
            return base.Equals(other) &&
                Leaf.Equals(other.Leaf) &&
                Error.Equals(other.Error);
        }

        /// <inheritdoc />
        public override Boolean Equals(BeltaraEmptyVarContainerBase other)
        {
            if (Object.ReferenceEquals(other, null)) return false;
            // Subclasses also pass this type check.
            if (!typeof(BeltaraEmptyVarContainerAttribute).IsAssignableFrom(other.GetType()))
                return false;
            return Equals((BeltaraEmptyVarContainerAttribute)other);
        }
        #endregion

        #region Packing
        /// <summary>
        /// Fixed layout after the base: a two-byte Leaf, then a one-byte Error, 3 bytes in all, as
        /// GetSpecificByteLength reports.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write((UInt16)Leaf);
            writer.Write((Byte)Error);
        }

        /// <inheritdoc />
        public BeltaraEmptyVarContainerAttribute CloneSpecific()
        {
            BeltaraEmptyVarContainerAttribute newInstance = new BeltaraEmptyVarContainerAttribute();
            newInstance.Leaf = Leaf;
            newInstance.Error = Error;
            return newInstance;
        }

        /// <inheritdoc />
        protected override Int32 GetSpecificByteLength()
        {
            // Neither field is optional, so the length is always 3.
            Int32 length = 0;
            length += 2; //Leaf
            length += 1; //Error
            return length;
        }

        /// <inheritdoc />
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Each read is wrapped so a short stream reports which field failed; Leaf must be read
            // before Error.
            try
            {
                Leaf = (BeltaraLeafAttribute)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Leaf");
            }
            try
            {
                Error = (OamErrorCode)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Error");
            }
        }
        #endregion

        #region ICloneable
        /// <summary>
        /// Creates an exact copy of the object
        /// </summary>
        public override Object Clone()
        {
            return CloneSpecific();
        }
        #endregion
    }
    #endregion
}
