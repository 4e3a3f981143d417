using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	public class TelbezoVarDescriptorOldManagementObject :
        TelbezoVarDescriptorBase,
        IEquatable<TelbezoVarDescriptorOldManagementObject>
    {
		#region Private Members
		
		/// <summary>
		/// Nested management object; it is never null once constructed.
		/// </summary>
		private TelbezoOldManagementObjectBase value;
		
		#endregion
		
		#region Constructor
		
		/// <summary>
        /// Default constructor.
        /// </summary>
        public TelbezoVarDescriptorOldManagementObject()
        {
			// Starts as an unknown object so that Value is never null, even before unpacking.
			value = new TelbezoOldManagementObjectUnknown();
			
			// The branch is fixed to OldManagementObject; the override below rejects any other
			// value.
			Branch = TelbezoBranch.OldManagementObject;
        }
		
		/// <summary>
        /// Initializes a new instance of the <see cref="TelbezoVarDescriptorOldManagementObject"/> class as a copy of the specified <see cref="TelbezoOldManagementObjectBase"/>.
        /// </summary>
        /// <param name="value">The object to copy.</param>
        public TelbezoVarDescriptorOldManagementObject(TelbezoOldManagementObjectBase value) : this()
        {
            this.Value = value;
        }
        #endregion
		
		#region Properties
		
        public TelbezoOldManagementObjectBase Value
        {
            get
            {
                return this.value;
            }
            set
            {
                // Assigning the same instance is a no-op and raises no change notification.
                if (value == this.Value)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                
                this.value = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Value"));
            }
        }
		#endregion
		
		/// <summary>
		/// The classifier is fixed for this type. OldManagementObject is stored in the base, and any
		/// other value throws.
		/// </summary>
		public override TelbezoBranch Branch
		{
			get
			{
				return base.Branch;
			}
			set
			{
				if (value != TelbezoBranch.OldManagementObject)
				{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from OldManagementObject");
				}
				base.Branch = value;
			}
		}

		/// <summary>
        /// Compares if two TelbezoVarDescriptorOldManagementObject objects are equal.
        /// </summary>
        /// <param name="other">The other object to check equalness with.</param>
        /// <returns>True if the objects are equal, false otherwise.</returns>
        public bool Equals(TelbezoVarDescriptorOldManagementObject other)
        {
			//Make sure we actually recieved a valid object to compare to.
			if (other == null)
			{
				return false;
			}
			
			//Compare all fields.
			return base.Equals(other) &&
                   this.Value.Equals(other.Value);
        }
		
		/// <summary>
        /// Compares if the specified TelbezoVarDescriptorBase is equal to the current TelbezoVarDescriptorBase.
        /// </summary>
        /// <param name="other">The other TelbezoVarDescriptorBase to compare with.</param>
        /// <returns>True if the objects are equal, false otherwise.</returns>
        public override bool Equals(TelbezoVarDescriptorBase other)
        {
            return (other != null && 
                    typeof(TelbezoVarDescriptorOldManagementObject).IsAssignableFrom(other.GetType()) &&
                    this.Equals((TelbezoVarDescriptorOldManagementObject)other));
        }
		
        /// <summary>
        /// Writes out the TelbezoVarDescriptorOldManagementObject to the passed in stream using network byte ordering.
        /// </summary>
        /// <param name="writer">The BinaryWriter stream to write the data to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Write base members to stream
            base.Pack(writer);
            
			#region Pack the Value
			
			this.Value.Pack(writer);

			#endregion
			
        }
		
		#region Copying
		
		/// <summary>
        /// Creates an independent copy of the current value.
        /// </summary>
        /// <returns>TelbezoVarDescriptorOldManagementObject.</returns>
        public TelbezoVarDescriptorOldManagementObject CloneSpecific()
        {
            var ctcvardescriptorold_management_object = new TelbezoVarDescriptorOldManagementObject();
			
			// The nested object is cloned through its own Clone, so the copy does not share it.
			ctcvardescriptorold_management_object.Value = (TelbezoOldManagementObjectBase)this.Value.Clone();
            
            return ctcvardescriptorold_management_object;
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
        /// <returns>Returns the length of the current TelbezoVarDescriptorOldManagementObject in bytes.</returns>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            
			#region Add length of Value
			
			// The length is whatever the nested object reports, including its own header fields.
			length += this.Value.GetByteLength();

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
			
				#region Unpack Value
				
				// StaticUnpack chooses the concrete object type; assigning through the property
				// raises a change notification.
				this.Value = TelbezoOldManagementObjectBase.StaticUnpack(reader);
				
				#endregion
				
            }
            catch (MessageUnpackException ex)
            {
                // The inner failure path is kept and prefixed with Value.
                throw new MessageUnpackException("Value", ex.FailurePath);
            }
			
        }
		
        #endregion
    }
}
