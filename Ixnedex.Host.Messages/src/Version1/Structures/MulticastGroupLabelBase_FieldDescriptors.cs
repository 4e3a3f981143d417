using System;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
	#region Fields Descriptors

	/// <summary>
    /// Field descriptor for the 'Length' field in the 'MulticastGroupLabelBase' structure
	/// </summary>
    internal class MulticastGroupLabelBase_LengthFieldDescriptor : FieldDescriptor<byte, MulticastGroupLabelBase>
	{
		/// <summary>
        /// Construct a new <see cref="MulticastGroupLabelBase_LengthFieldDescriptor"/>
		/// </summary>
        public MulticastGroupLabelBase_LengthFieldDescriptor() :
			base("Length", "Length", "Length of the label")
		{
		}

		/// <summary>
        /// Get the value of the 'Length' field from an instance of <see cref="MulticastGroupLabelBase"/>
		/// </summary>
        /// <param name="parent">The instance of <see cref="MulticastGroupLabelBase"/> to query</param>
        /// <returns>The 'Length' field value</returns>
		public override byte GetValue(MulticastGroupLabelBase parent)
		{
			// Length is a single byte, so a label can report at most 255.
			return parent.Length;
		}

		/// <summary>
        /// Set the value of the 'Length' field in an instance of <see cref="MulticastGroupLabelBase"/>
		/// </summary>
        /// <param name="parent">The instance of <see cref="MulticastGroupLabelBase"/> to modify</param>
        /// <param name="value">The new value for the 'Length' field</param>
        public override void SetValue(MulticastGroupLabelBase parent, byte value)
		{
            parent.Length = value;
		}
	}

	/// <summary>
    /// Field descriptor for the 'LabelType' field in the 'MulticastGroupLabelBase' structure
	/// </summary>
    internal class MulticastGroupLabelBase_LabelTypeFieldDescriptor : FieldDescriptor<MulticastGroupLabelId, MulticastGroupLabelBase>
	{
		/// <summary>
        /// Construct a new <see cref="MulticastGroupLabelBase_LabelTypeFieldDescriptor"/>
		/// </summary>
        public MulticastGroupLabelBase_LabelTypeFieldDescriptor() :
			base("LabelType", "Label Type", "Type of multicast group label")
		{
		}

		/// <summary>
        /// Get the value of the 'LabelType' field from an instance of <see cref="MulticastGroupLabelBase"/>
		/// </summary>
        /// <param name="parent">The instance of <see cref="MulticastGroupLabelBase"/> to query</param>
        /// <returns>The 'LabelType' field value</returns>
		public override MulticastGroupLabelId GetValue(MulticastGroupLabelBase parent)
		{
			return parent.LabelType;
		}

		/// <summary>
        /// Set the value of the 'LabelType' field in an instance of <see cref="MulticastGroupLabelBase"/>
		/// </summary>
        /// <param name="parent">The instance of <see cref="MulticastGroupLabelBase"/> to modify</param>
        /// <param name="value">The new value for the 'LabelType' field</param>
        public override void SetValue(MulticastGroupLabelBase parent, MulticastGroupLabelId value)
		{
            // Changing LabelType in place does not change the runtime class of the label object.
            parent.LabelType = value;
		}
	}

	#endregion

}
