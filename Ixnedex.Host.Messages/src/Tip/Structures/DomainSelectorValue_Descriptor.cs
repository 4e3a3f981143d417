using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Class which describes the structure DomainSelectorValue.
    /// </summary>
    internal class DomainSelectorValueDescriptor : StructureDescriptor<DomainSelectorValue>
    {
		public DomainSelectorValueDescriptor() : 
		base("DomainSelectorValue", "Domain Selector Value", @"A single selector value structure", Categories.Domain, (ILengthFieldInfo)null)
		{
			
		}
		
		/// <summary>
		/// Gets the fields which belong to this structure.
		/// </summary>
		/// <returns>Fields for the structure</returns>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// Field order matches the pack order: Value, then RightMask.
			return new IFieldDescriptor[2] {
				new DomainSelectorValue_ValueFieldDescriptor(),
				new DomainSelectorValue_RightMaskFieldDescriptor()
			};
		}
    }
	
	/// <summary>
	/// Class which describes the field Value.
	/// </summary>
	internal class DomainSelectorValue_ValueFieldDescriptor : FieldDescriptor<ulong,DomainSelectorValue>
	{
		/// <summary>
		/// Binds Value for generic get and set access.
		/// </summary>
		public DomainSelectorValue_ValueFieldDescriptor() : 
		base("Value", "Value", @"Selector value")
		{
			
		}
		
		/// <summary>
		/// Gets the value of this field on the given message.
		/// </summary>
		/// <param name="parent">Parent message to retrieve from</param>
		/// <returns>The value for this field on the message</returns>
		public override ulong GetValue(DomainSelectorValue parent)
		{
		
		    return parent.Value;

		}

        /// <summary>
        /// Sets the value of this field on the given message.
        /// </summary>
        /// <param name="parent">Parent message to set to</param>
        /// <param name="value">Value to set on this field</param>
		public override void SetValue(DomainSelectorValue parent, ulong value)
		{
		    parent.Value = value;
		}
		
	}
	
	/// <summary>
	/// Class which describes the field RightMask.
	/// </summary>
	internal class DomainSelectorValue_RightMaskFieldDescriptor : FieldDescriptor<byte,DomainSelectorValue>
	{
		/// <summary>
		/// Binds RightMask; the range of the byte is not checked against Value's 64 bits.
		/// </summary>
		public DomainSelectorValue_RightMaskFieldDescriptor() : 
		base("RightMask", "Right Mask", @"Selector value right mask. This is the number of Selector Value bits to ignore from the right.")
		{
			
		}
		
		/// <summary>
		/// Gets the value of this field on the given message.
		/// </summary>
		/// <param name="parent">Parent message to retrieve from</param>
		/// <returns>The value for this field on the message</returns>
		public override byte GetValue(DomainSelectorValue parent)
		{
		
		    return parent.RightMask;

		}

        /// <summary>
        /// Sets the value of this field on the given message.
        /// </summary>
        /// <param name="parent">Parent message to set to</param>
        /// <param name="value">Value to set on this field</param>
		public override void SetValue(DomainSelectorValue parent, byte value)
		{
		    parent.RightMask = value;
		}
	}
}
