using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	public class TelbezoVarDescriptorExtAttribute :
        TelbezoVarDescriptorBase,
        IEquatable<TelbezoVarDescriptorExtAttribute>
    {
		#region Private Members
		
		/// <summary>
		/// Attribute leaf code, written as two bytes after the branch.
		/// </summary>
		private TelbezoLeafExtAttribute leaf;
		
		#endregion
		
		#region Constructor
		
		/// <summary>
        /// Default constructor.
        /// </summary>
        public TelbezoVarDescriptorExtAttribute()
        {
			// Starts at End until a real leaf is set or unpacked.
			leaf = TelbezoLeafExtAttribute.End;
			
			// The branch is fixed to ExtAttribute; the override below rejects any other value.
			Branch = TelbezoBranch.ExtAttribute;
        }
		
		/// <summary>
        /// Initializes a new instance of the <see cref="TelbezoVarDescriptorExtAttribute"/> class as a copy of the specified <see cref="TelbezoLeafExtAttribute"/>.
        /// </summary>
        /// <param name="leaf">The object to copy.</param>
        public TelbezoVarDescriptorExtAttribute(TelbezoLeafExtAttribute leaf) : this()
        {
            this.Leaf = leaf;
        }
        #endregion
		
		#region Properties
		
        public TelbezoLeafExtAttribute Leaf
        {
            get
            {
                return this.leaf;
            }
            set
            {
                if (Equals(value, this.Leaf))
                {
                    return;
                }
                
                this.leaf = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
            }
        }
		#endregion
		
		/// <summary>
		/// The classifier is fixed for this type. ExtAttribute is stored in the base, and any other
		/// value throws.
		/// </summary>
		public override TelbezoBranch Branch
		{
			get
			{
				return base.Branch;
			}
			set
			{
				if (value != TelbezoBranch.ExtAttribute)
				{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from ExtAttribute");
				}
				base.Branch = value;
			}
		}

		/// <summary>
        /// Compares if two TelbezoVarDescriptorExtAttribute objects are equal.
        /// </summary>
        /// <param name="other">The other object to check equalness with.</param>
        /// <returns>True if the objects are equal, false otherwise.</returns>
        public bool Equals(TelbezoVarDescriptorExtAttribute other)
        {
			//Make sure we actually recieved a valid object to compare to.
			if (other == null)
			{
				return false;
			}
			
			//Compare all fields.
			return base.Equals(other) &&
                   Equals(Leaf, other.Leaf);
        }
		
		/// <summary>
        /// Compares if the specified TelbezoVarDescriptorBase is equal to the current TelbezoVarDescriptorBase.
        /// </summary>
        /// <param name="other">The other TelbezoVarDescriptorBase to compare with.</param>
        /// <returns>True if the objects are equal, false otherwise.</returns>
        public override bool Equals(TelbezoVarDescriptorBase other)
        {
            return (other != null && 
                    typeof(TelbezoVarDescriptorExtAttribute).IsAssignableFrom(other.GetType()) &&
                    this.Equals((TelbezoVarDescriptorExtAttribute)other));
        }
		
        /// <summary>
        /// Writes out the TelbezoVarDescriptorExtAttribute to the passed in stream using network byte ordering.
        /// </summary>
        /// <param name="writer">The BinaryWriter stream to write the data to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Write base members to stream
            base.Pack(writer);
            
			#region Pack the Leaf
			
			// The enum is cast to UInt16, so its value must fit in 16 bits to match the two bytes
			// counted in the length.
			writer.Write((UInt16)this.Leaf);

			#endregion
			
        }
		
		#region Copying
		
		/// <summary>
        /// Creates an independent copy of the current value.
        /// </summary>
        /// <returns>TelbezoVarDescriptorExtAttribute.</returns>
        public TelbezoVarDescriptorExtAttribute CloneSpecific()
        {
            var ctcvardescriptorext_attribute = new TelbezoVarDescriptorExtAttribute();
            
            ctcvardescriptorext_attribute.Leaf = this.Leaf;
            
            return ctcvardescriptorext_attribute;
        }
		
		/// <summary>
        /// Creates an independent copy of the current value.
        /// </summary>
        /// <returns>The copy.</returns>
        public override object Clone()
        {
            return this.CloneSpecific();
        }
		
		#endregion
		
		#region Determining Length
 
        /// <summary>
        /// Function that can calculate the length of this object in bytes.
        /// </summary>
        /// <returns>Returns the length of the current TelbezoVarDescriptorExtAttribute in bytes.</returns>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            
			#region Add length of Leaf
			
            // The leaf always takes exactly two bytes.
            length += sizeof(UInt16);

			#endregion

            return length;
        }
		
		#endregion
		
        #region Unpacking Fields

        /// <summary>
        /// Fills in the fields that depend on the classifier fields. Occurs after base fields are unpacked.
        /// </summary>
        /// <param name="reader">The reader to use.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
			
				#region Unpack Leaf
				
				// Any 16-bit value is accepted and cast, including codes the enum does not name.
				this.Leaf = (TelbezoLeafExtAttribute)reader.ReadUInt16();
				
				#endregion
				
            }
            catch (Exception)
            {
                // A short stream is reported against Leaf.
                throw new MessageUnpackException("Leaf");
            }
			
        }
		
        #endregion
    }
}
