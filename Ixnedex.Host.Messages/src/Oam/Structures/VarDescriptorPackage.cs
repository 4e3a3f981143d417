#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

#endregion

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Variable descriptor fixed to the Package branch, carrying a 16-bit leaf code.
    /// </summary>
    public class VarDescriptorPackage : VarDescriptorBase, IEquatable<VarDescriptorPackage>
    {
        #region Instance Members

        #region Field Backing Fields

        private VarLeafPackage leaf;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructs a new <see cref="VarDescriptorPackage"/> and
        /// initializes all fields to their default values.
        /// </summary>
        public VarDescriptorPackage()
        {
            // Leaf starts as Illegal until a caller or Unpack sets it.
            leaf = VarLeafPackage.Illegal;

            // The branch is fixed here; the override below refuses to change it afterward.
            Branch = VarBranch.Package;
        }

        /// <summary>
        /// Constructs a new <see cref="VarDescriptorPackage"/>, initializing
        /// all of its fields to the supplied values.
        /// </summary>
        public VarDescriptorPackage(
            VarLeafPackage leaf)
            : this()
        {
            Leaf = leaf;
        }

        #endregion
        #region Fields

        public VarLeafPackage Leaf
        {
			get
			{
				return leaf;
			}

            set
            {
                if (value == Leaf)
                    return;

                leaf = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
            }
        }
        #endregion

        public override VarBranch Branch
        {
            get
            {
                return base.Branch;
            }

            // Package is stored in the base; any other value throws, so the
            // branch always stays Package.
            set
            {
                if (value != VarBranch.Package)
                    throw new MessageFrameworkOperationException(
                        "Classifier value cannot be changed from Package");
                base.Branch = value;
            }
        }

        #region IEquatable<VarDescriptorPackage> Members

        /// <summary>
        /// Equality based on field-by-field comparison
        /// </summary>
        /// <param name="other">The other class instance</param>
        /// <returns>True if the other class instance's fields all have
        /// values equal to this class instance's respective fields' 
        /// values; False otherwise.</returns>
        public bool Equals(VarDescriptorPackage other)
        {
            if (other == null)
                return false;

            return base.Equals(other) &&

                (Leaf.Equals(other.Leaf));
        }
        #endregion

        public override bool Equals(VarDescriptorBase other)
        {
             // Only descriptors of this type or a subclass can be equal here; other
             // VarDescriptorBase types give false.
             return other != null &&
                typeof(VarDescriptorPackage).IsAssignableFrom(other.GetType()) &&
                Equals((VarDescriptorPackage)other);
        }

        #region Methods

        /// <summary>
        /// Packs this instance into a stream
        /// </summary>
        /// <param name="writer">The binary writer given access to the underlying
        /// stream</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);

            // The leaf is written as an unsigned 16-bit value after the base fields, in the byte
            // order of BinaryWriter.
            writer.Write((ushort)Leaf);
        }

        /// <summary>
        /// Performs a shallow field-by-field clone of this instance.
        /// </summary>
        /// <returns>A clone of all of this instance's public field values.</returns>
        public VarDescriptorPackage CloneSpecific()
        {
            VarDescriptorPackage clone = new VarDescriptorPackage();

            // The clone's branch comes from its constructor, so only the leaf needs copying.
            clone.Leaf = Leaf;

            return clone;
        }

        /// <summary>
        /// Retrieves the number of bytes to encode this
        /// instance.
        /// </summary>
        /// <returns>Number of bytes needed to encode this
        /// instance.</returns>
        protected override Int32 GetSpecificByteLength()
        {
            int byteLength = 0;

            // The specific part is always the 2-byte leaf code.
            byteLength +=
                sizeof(UInt16);


            return byteLength;
        }

        /// <summary>
        /// Unpacks the data in the extended part on an OAM
        /// packet into this class instance.
        /// </summary>
        /// <param name="reader">The binary reader giving access
        /// to the underlying stream.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // Any 16-bit value is cast to the enum, including values with no named member.
                Leaf = (VarLeafPackage)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Leaf");
            }
        }

        #endregion

        #region ICloneable members

		public override Object Clone()
		{
			return CloneSpecific();
		}

		#endregion


        #endregion
    }

    internal class VarDescriptorPackageDescriptor : StructureDescriptor<VarDescriptorPackage>
    {
        public VarDescriptorPackageDescriptor()
            : base("VarDescriptorPackage",
            "Var Descriptor Package",
			"",
			Categories.Misc)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new VarDescriptorPackage_LeafFieldDescriptor(),
            };
        }
    }

    internal class VarDescriptorPackage_LeafFieldDescriptor :
		FieldDescriptor<VarLeafPackage, VarDescriptorPackage>
    {
        public VarDescriptorPackage_LeafFieldDescriptor()
            : base("Leaf",
                   "Leaf",
			       "")
        {
        }

        public override VarLeafPackage GetValue(VarDescriptorPackage parent)
        {
            return parent.Leaf;
        }

        public override void SetValue(VarDescriptorPackage parent, VarLeafPackage value)
        {
            parent.Leaf = value;
        }
    }
}
