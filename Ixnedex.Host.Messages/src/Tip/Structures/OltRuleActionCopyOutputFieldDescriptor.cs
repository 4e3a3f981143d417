using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{

	/// <summary>
	/// This is descriptor class for the OltRuleActionCopyOutputField.
	/// </summary>
	internal class OltRuleActionCopyOutputFieldDescriptor : StructureDescriptor<OltRuleActionCopyOutputField>
	{
		/// <summary>
		/// Initialize a new instance.
		/// </summary>
		public OltRuleActionCopyOutputFieldDescriptor() : base("OltRuleActionCopyOutputField", @"OLT Rule Action Copy Output Field", @"OLT rule action for 'CopyOutputField'", Categories.Classification, (ILengthFieldInfo)null)		{}
		
		/// <summary>
		/// Gets an enumerator to the fields in this <see cref="StructureDescriptor{TObject}"/>.
		/// </summary>
		/// <returns>An enumerator that can be used to iterate through the collection.</returns>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// Field order here matches the packing order: operand, source, reserved.
			IFieldDescriptor[] retVal = new IFieldDescriptor[3];
			
			// The operand descriptor edits Operand on the action through the property setter.
			retVal[0] = new OltRuleActionCopyOutputField_OperandFieldDescriptor();
			retVal[1] = new OltRuleActionCopyOutputField_SourceFieldDescriptor();
			// Reserved is listed too, so it can be shown and edited like the others.
			retVal[2] = new OltRuleActionCopyOutputField_ReservedFieldDescriptor();
			
			return retVal;
		}
	}
}
