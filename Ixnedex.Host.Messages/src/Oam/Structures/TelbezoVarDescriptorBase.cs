#region File Name Header
//
// TelbezoVarDescriptor.cs
//
#endregion

#region Using Directives
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
#endregion
                                   
namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Message Structure: "TelbezoVarDescriptor"
    #region Class
    /// <summary>
    /// TELBEZO Var Descriptor
    /// </summary>
    public abstract class TelbezoVarDescriptorBase : PackableNotifyBase, ICustomType, IEquatable<TelbezoVarDescriptorBase>
    {
        #region Fields
        /// <summary>
        /// The branch byte is the first byte on the wire and decides which subclass parses the
        /// rest.
        /// </summary>
        private TelbezoBranch branch;
        #endregion

        #region Construction
        /// <summary>
        /// Default constructor.
        /// </summary>
        public TelbezoVarDescriptorBase()
        {
            // Starts at End; subclasses replace this through base.Branch in their constructors.
            branch = TelbezoBranch.End;
        }

        #endregion

        #region Prototypes
        /// <summary>
        ///  Unpacking method to extract the field values from an existing binary stream.
        /// </summary>
        /// <param name="reader">Reader to extract values from.</param>
        protected abstract void UnpackClassifiedFields(BinaryReader reader);

        #endregion

        #region Properties
        /// <summary>
        /// The branch that classifies the descriptor
        /// </summary>
        public virtual TelbezoBranch Branch
        {
            [DebuggerStepThrough]
            get { return branch; }
            
            [DebuggerStepThrough]
            set
            {
                if (value == Branch)
                    return;

                branch = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("Branch"));
            }
        }
        #endregion

        #region Methods

        #region IBytePackable Members

        /// <summary>
        /// Determines whether the specified descriptor is equal to the current instance.
        /// </summary>
        /// <param name="other">
        /// The <see cref="TelbezoVarDescriptorBase"/> to compare against.
        /// </param>
        /// <returns>
        /// <c>true</c> if the specified <i>other</i> is equal to the current instance;
        /// otherwise, <c>false</c>.
        /// </returns>
        public virtual bool Equals(TelbezoVarDescriptorBase other)
        {
            if(other == null)
                return false;

            // The base compares only Branch; subclasses add their own fields.
            return(Branch.Equals(other.Branch));
        }

        /// <summary>
        /// Packs the structure into the binary stream
        /// </summary>
        /// <param name="writer">The binary stream to write to</param>
        public override void Pack(BinaryWriter writer)
        {
            // One byte, which matches GetCommonByteLength.
            writer.Write((byte)Branch);

        }
        #endregion

        #region IUnpackable Methods
        /// <summary>
        /// The unpack method for the structure
        /// </summary>
        /// <param name="reader">The binary stream to read from</param>
        public override void Unpack(BinaryReader reader)
        {
            // The byte is read here through the Branch setter, so on a subclass it must match that
            // subclass's fixed branch or the setter throws.
            UnpackCommonFields(ref reader);
            UnpackClassifiedFields(reader);
        }

        /// <summary>
        /// Unpacks the fields common to all implementations from the binary stream
        /// </summary>
        /// <param name="reader">The binary stream to read from</param>
        protected void UnpackCommonFields(ref BinaryReader reader)
        {
            try
            {
                // Any read failure, such as the stream ending, is reported as a Branch unpack
                // failure.
                Branch = (TelbezoBranch)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Branch");
            }
            
        }
        #endregion

        /// <summary>
        /// Reads the branch byte before an object exists, then builds the matching subclass and
        /// lets it read its own fields. Branch codes not listed become TelbezoVarDescriptorUnknown, so
        /// an unknown code never fails here.
        /// </summary>
        public static TelbezoVarDescriptorBase StaticUnpack(BinaryReader reader)
        {
            //Unpack common fields we need
            TelbezoBranch branch = TelbezoBranch.End;

            try
            {
                branch = (TelbezoBranch)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Branch");
            }

            if(branch == TelbezoBranch.End)
            {
                TelbezoVarDescriptorEnd target = new TelbezoVarDescriptorEnd();
                // The value matches the subclass's own branch, so fixed-branch setters accept it.
                // The Unknown type keeps whatever code was read.
                target.Branch = branch;      
                target.UnpackClassifiedFields(reader);
                return target;
            }
            else if(branch == TelbezoBranch.Attribute)
            {
                TelbezoVarDescriptorAttribute target = new TelbezoVarDescriptorAttribute();
                target.Branch = branch;      
                target.UnpackClassifiedFields(reader);
                return target;
            }
            else if(branch == TelbezoBranch.Action)
            {
                TelbezoVarDescriptorAction target = new TelbezoVarDescriptorAction();
                target.Branch = branch;      
                target.UnpackClassifiedFields(reader);
                return target;
            }
            else if(branch == TelbezoBranch.OldManagementObject)
            {
                TelbezoVarDescriptorOldManagementObject target = new TelbezoVarDescriptorOldManagementObject();
                target.Branch = branch;      
                target.UnpackClassifiedFields(reader);
                return target;
            }
            else if(branch == TelbezoBranch.ManagementObject)
            {
                TelbezoVarDescriptorManagementObject target = new TelbezoVarDescriptorManagementObject();
                target.Branch = branch;      
                target.UnpackClassifiedFields(reader);
                return target;
            }
            else if(branch == TelbezoBranch.ExtAttribute)
            {
                TelbezoVarDescriptorExtAttribute target = new TelbezoVarDescriptorExtAttribute();
                target.Branch = branch;      
                target.UnpackClassifiedFields(reader);
                return target;
            }
            else
            {
                TelbezoVarDescriptorUnknown target = new TelbezoVarDescriptorUnknown();
                target.Branch = branch;      
                target.UnpackClassifiedFields(reader);
                return target;
            }
        }

        #region AbstractMessageFrameworkStructure Methods
        /// <summary>
        /// Determines the length that the common area of the TelbezoVarDescriptor class occupies.
        /// </summary>
        /// <returns>The length in bytes.</returns>
        protected int GetCommonByteLength()
        {
            int length = 0;

            // One byte for Branch.
            length = length + 1;

            return length;
        }

        /// <summary>
        /// Determines the length of the TelbezoVarDescriptor.
        /// </summary>
        /// <returns>The length in bytes of the TelbezoVarDescriptor.</returns>
        public int GetByteLength()
        {
            return GetCommonByteLength() + GetSpecificByteLength();
        }

        /// <summary>
        /// Determines the length that the class specific area of the TelbezoVarDescriptor class occupies.
        /// </summary>
        /// <returns>The length in bytes.</returns>
        protected abstract int GetSpecificByteLength();

        #endregion
        #region ICloneable Members

        /// <summary>
        /// Clones the current instance
        /// </summary>
        /// <returns>A new copy of the current instance</returns>
        public abstract object Clone();

        #endregion

        #endregion
    }
    #endregion
    #endregion
}
