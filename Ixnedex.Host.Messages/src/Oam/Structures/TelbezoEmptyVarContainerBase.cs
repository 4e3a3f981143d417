using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region TelbezoEmptyVarContainerBase
    /// <summary>
    /// Defines the TelbezoEmptyVarContainerBase container
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract class TelbezoEmptyVarContainerBase : PackableNotifyBase, ICustomType, IHasByteLength, IEquatable<TelbezoEmptyVarContainerBase>
    {
        #region Members and Accessors
        /// <summary>
        /// A one-byte branch code that selects the concrete subtype in StaticUnpack.
        /// </summary>
        private TelbezoBranch branch;
        public virtual TelbezoBranch Branch
        {
            get { return branch; }
            set
            {
                if (value == Branch) { return; }
                branch = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Branch"));
            }
        }
        #endregion
        #region Constructors
        /// <summary>
        /// Initializes a new TelbezoEmptyVarContainerBase
        /// </summary>
        public TelbezoEmptyVarContainerBase()
        {
            // Defaults to End, the branch whose code value StaticUnpack treats as 0.
            branch = TelbezoBranch.End;
        }
        #endregion
        #region Class Methods
        /// <summary>
        /// Indicates if other is equal to the current instance of TelbezoEmptyVarContainerBase
        /// </summary>
        public virtual bool Equals(TelbezoEmptyVarContainerBase other)
        {
            if (other == null)
            {
                return false;
            }
            return(
                this.Branch.Equals(other.Branch));
        }
        #endregion
        #region PackableNotifyBase Methods
        /// <summary>
        /// Packs the full length of the TelbezoEmptyVarContainerBase class to the specified BinaryWriter
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // Only the classifier byte is written here; derived classes must call this first and
            // then append their own fields.
            writer.Write((byte)this.Branch);
        }
        #endregion
        #region IPackable Methods
        /// <summary>
        /// Unpacks the full length of the TelbezoEmptyVarContainerBase/derived class to the specified BinaryReader, and
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            // The reader is passed by ref so that UnpackCommonFields could substitute a bounded
            // reader, but the version here does not replace it.
            UnpackCommonFields(ref reader);
            this.UnpackClassifiedFields(reader);
        }
        #endregion
        #region Internal
        /// <summary>
        /// Implemented in the derived classes, called by Unpack
        /// </summary>
        protected abstract void UnpackClassifiedFields(System.IO.BinaryReader reader);
        /// <summary>
        /// Unpacks the common fields of the supported derived types
        /// </summary>
        protected void UnpackCommonFields(ref BinaryReader reader)
        {
            try
            {
                // The property setter is used here, so a derived class that fixes its classifier
                // throws if the byte read does not match its own branch.
                this.Branch = (TelbezoBranch)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Branch");
            }
        }
        public static TelbezoEmptyVarContainerBase StaticUnpack(System.IO.BinaryReader reader)
        {
            TelbezoBranch classifierField = TelbezoBranch.End;
            try
            {
                // The byte is read once, and the subtype's UnpackClassifiedFields continues from
                // the next position; Unpack is not called on the result, which would read the
                // branch byte again.
                classifierField = (TelbezoBranch)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Branch");
            }
            // Branch code 0 is compared as a raw byte and maps to End.
            if ((byte)classifierField == 0)
            {
                TelbezoEmptyVarContainerEnd retVal = new TelbezoEmptyVarContainerEnd();
                    // The classifier must be assigned before the remaining fields are unpacked,
                    // and for the fixed subtypes the assignment is accepted only because the value
                    // matches.
                    retVal.Branch = classifierField;
                    retVal.UnpackClassifiedFields(reader);
                    return retVal;
            }
            else if ((TelbezoBranch)classifierField == TelbezoBranch.Attribute)
            {
                TelbezoEmptyVarContainerAttribute retVal = new TelbezoEmptyVarContainerAttribute();
                    retVal.Branch = classifierField;
                    retVal.UnpackClassifiedFields(reader);
                    return retVal;
            }
            else if ((TelbezoBranch)classifierField == TelbezoBranch.Action)
            {
                TelbezoEmptyVarContainerAction retVal = new TelbezoEmptyVarContainerAction();
                    retVal.Branch = classifierField;
                    retVal.UnpackClassifiedFields(reader);
                    return retVal;
            }
            else if ((TelbezoBranch)classifierField == TelbezoBranch.OldManagementObject)
            {
                TelbezoEmptyVarContainerOldManagementObject retVal = new TelbezoEmptyVarContainerOldManagementObject();
                    retVal.Branch = classifierField;
                    retVal.UnpackClassifiedFields(reader);
                    return retVal;
            }
            else if ((TelbezoBranch)classifierField == TelbezoBranch.ManagementObject)
            {
                TelbezoEmptyVarContainerManagementObject retVal = new TelbezoEmptyVarContainerManagementObject();
                    retVal.Branch = classifierField;
                    retVal.UnpackClassifiedFields(reader);
                    return retVal;
            }
            else if ((TelbezoBranch)classifierField == TelbezoBranch.ExtAttribute)
            {
                TelbezoEmptyVarContainerExtAttribute retVal = new TelbezoEmptyVarContainerExtAttribute();
                    retVal.Branch = classifierField;
                    retVal.UnpackClassifiedFields(reader);
                    return retVal;
            }
            else if ((TelbezoBranch)classifierField == TelbezoBranch.ExtAction)
            {
                TelbezoEmptyVarContainerExtAction retVal = new TelbezoEmptyVarContainerExtAction();
                    retVal.Branch = classifierField;
                    retVal.UnpackClassifiedFields(reader);
                    return retVal;
            }
            else
            {
                // Any unrecognised code is kept in an Unknown container instead of throwing, so
                // the exact classifier byte can be packed again.
                TelbezoEmptyVarContainerUnknown retVal = new TelbezoEmptyVarContainerUnknown();
                    retVal.Branch = classifierField;
                    retVal.UnpackClassifiedFields(reader);
                    return retVal;
            }

        }
        protected abstract int GetSpecificByteLength();
        /// <summary>
        /// Gets the byte length of the base class of TelbezoEmptyVarContainerBase
        /// </summary>
        protected int GetCommonByteLength()
        {
            // The common part is only the one branch byte.
            int length = 0;
            length += 1;
            return length;
        }
        #endregion
        #region IHasByteLength Members
        /// <summary>
        /// Gets the length of the specified TelbezoEmptyVarContainerBase instance
        /// in bytes.  This is a sum of all of the individual leaf types.
        /// </summary>
        public int GetByteLength()
        {
            return this.GetCommonByteLength() + this.GetSpecificByteLength();
        }
        #endregion
        #region ICloneable Members
        /// <summary>
        /// Clones TelbezoEmptyVarContainerBase - Called by Clone, and implements ICloneable interface, intended to be overridden
        /// to allow child types to return an instance of the correct type
        /// </summary>
        public abstract object Clone();
        #endregion
    }
    #endregion
}
