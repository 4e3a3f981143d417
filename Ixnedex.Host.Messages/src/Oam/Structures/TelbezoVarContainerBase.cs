using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// TELBEZO Variable Container Base
    /// </summary>
    public abstract class TelbezoVarContainerBase : PackableNotifyBase, ICustomType, IEquatable<TelbezoVarContainerBase>
    {
        /// <summary>
        /// Deafult Constructor
        /// </summary>
        public TelbezoVarContainerBase()
        {
            // A new container starts at End; each subclass constructor then replaces this with its
            // own branch.
            branch = TelbezoBranch.End;
        }

        private TelbezoBranch branch;
        /// <summary>
        /// Branch field
        /// </summary>
        public virtual TelbezoBranch Branch 
        {
            get { return branch; }
            set
            {
                if (value == Branch)
                {
                    return;
                }
                branch = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Branch"));
            }
        }

        #region IEquatable<TelbezoVarContainerBase> Members

        /// <summary>
        /// Equals function
        /// </summary>
        /// <param name="other">Other object to compare</param>
        /// <returns>True if the other object is Equal to this, false otherwise</returns>
        public virtual bool Equals(TelbezoVarContainerBase other)
        {
            if (other == null)
            {
                return false;
            }
            return
                 Branch.Equals(other.Branch);
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Packs the object into a binary stream
        /// </summary>
        /// <param name="writer">Writer to pack into</param>
        public override void Pack(BinaryWriter writer)
        {
            // Only the one-byte branch is written here; subclasses append their own payload after
            // calling this.
            writer.Write((byte)Branch);
        }

        #endregion

        #region ICustomType Members

        /// <summary>
        /// Unpacking the object from a binary stream
        /// </summary>
        /// <param name="reader">Reader to unpack from</param>
        public override void Unpack(BinaryReader reader)
        {
            // The branch is read before the payload because subclasses rely on the stream being
            // past the classifier.
            UnpackCommonFields(ref reader);
            UnpackClassifiedFields(reader);
        }

        /// <summary>
        /// Unpacks the Common fields
        /// </summary>
        /// <param name="reader">Reader</param>
        protected void UnpackCommonFields(ref BinaryReader reader)
        {
            try
            {
                // In subclasses the Branch setter throws when the byte read differs from the fixed
                // branch, and that becomes an unpack error.
                Branch = (TelbezoBranch)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Branch");
            }
        }

        /// <summary>
        /// Function to unpack a TELBEZO VAR Container stand-alone
        /// </summary>
        /// <param name="reader">Binary reader to read from</param>
        public static TelbezoVarContainerBase StaticUnpack(BinaryReader reader)
        {
            TelbezoBranch branch = TelbezoBranch.End;
            try
            {
                // Any read failure, such as the end of the stream, is reported as a failure on
                // Branch.
                branch = (TelbezoBranch)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Branch");
            }

            // Compares against the literal 0; this chain assumes End has the value 0.
            if (branch == 0)
            {
                TelbezoVarContainerEnd specificStruct =  new TelbezoVarContainerEnd();

                // Setting Branch to the value just read matches the subclass's fixed branch, so
                // its setter does not throw.
                specificStruct.Branch = branch;
                specificStruct.UnpackClassifiedFields(reader);
                return specificStruct;
            }
            else if (branch == TelbezoBranch.Attribute)
            {
                TelbezoVarContainerAttribute specificStruct = new TelbezoVarContainerAttribute();

                specificStruct.Branch = branch;
                specificStruct.UnpackClassifiedFields(reader);
                return specificStruct;
            }
            else if (branch == TelbezoBranch.Action)
            {
                TelbezoVarContainerAction specificStruct = new TelbezoVarContainerAction();

                specificStruct.Branch = branch;
                specificStruct.UnpackClassifiedFields(reader);
                return specificStruct;
            }
            else if (branch == TelbezoBranch.OldManagementObject)
            {
                TelbezoVarContainerOldManagementObject specificStruct = new TelbezoVarContainerOldManagementObject();

                specificStruct.Branch = branch;
                specificStruct.UnpackClassifiedFields(reader);
                return specificStruct;
            }
            else if (branch == TelbezoBranch.ManagementObject)
            {
                TelbezoVarContainerManagementObject specificStruct = new TelbezoVarContainerManagementObject();

                specificStruct.Branch = branch;
                specificStruct.UnpackClassifiedFields(reader);
                return specificStruct;
            }
            else if (branch == TelbezoBranch.ExtAttribute)
            {
                TelbezoVarContainerExtAttribute specificStruct = new TelbezoVarContainerExtAttribute();

                specificStruct.Branch = branch;
                specificStruct.UnpackClassifiedFields(reader);
                return specificStruct;
            }
            else if (branch == TelbezoBranch.ExtAction)
            {
                TelbezoVarContainerExtAction specificStruct = new TelbezoVarContainerExtAction();

                specificStruct.Branch = branch;
                specificStruct.UnpackClassifiedFields(reader);
                return specificStruct;
            }
            else
            {
                // Branch values that are not recognised still unpack, as TelbezoVarContainerUnknown,
                // so a new branch code does not stop parsing.
                TelbezoVarContainerUnknown specificStruct = new TelbezoVarContainerUnknown();
                
                specificStruct.Branch = branch;
                specificStruct.UnpackClassifiedFields(reader);
                return specificStruct;
            }
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Unpacks the information from the reader
        /// </summary>
        /// <param name="reader">Reader</param>
        protected abstract void UnpackClassifiedFields(BinaryReader reader);

        /// <summary>
        /// Clones this
        /// </summary>
        /// <returns>Copy of this</returns>
        public abstract object Clone();

        /// <summary>
        /// Gets the length of the common fields
        /// </summary>
        /// <returns>Length of the common fields</returns>
        protected int GetCommonByteLength()
        {
            int retLength = 0;

            // The common part is the single branch byte, so the total length is 1 plus the
            // payload.
            retLength += 1;

            return retLength;
        }

        /// <summary>
        /// Gets the length of the specific portion of the object
        /// </summary>
        /// <returns>The length of the object</returns>
        protected abstract int GetSpecificByteLength();

        /// <summary>
        /// Gets the byte length
        /// </summary>
        /// <returns>Length in bytes</returns>
        public int GetByteLength()
        {
            // For example, an ExtAttribute container with a 5-byte attribute gives 1 + 5 = 6
            // bytes.
            return GetCommonByteLength() + GetSpecificByteLength();
        }

        #endregion
    }
}
