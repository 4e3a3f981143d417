using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// This is descriptor class for the OltRuleFieldOperandValueVlan1CosAndVid.
	/// </summary>
	internal class OltRuleFieldOperandValueVlan1CosAndVidDescriptor : StructureDescriptor<OltRuleFieldOperandValueVlan1CosAndVid>
	{
		/// <summary>
		/// Initialize a new instance.
		/// </summary>
		public OltRuleFieldOperandValueVlan1CosAndVidDescriptor() : base("OltRuleFieldOperandValueVlan1CosAndVid", @"OLT Rule Field Operand Value Vlan1 Cos And Vid", @"A value to operate on the 'Vlan1CosAndVid' operand type", Categories.Classification, (ILengthFieldInfo)null)		{}
		
		/// <summary>
		/// Gets an enumerator to the fields in this <see cref="StructureDescriptor{TObject}"/>.
		/// </summary>
		/// <returns>An enumerator that can be used to iterate through the collection.</returns>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// A single field descriptor, for Value.
			IFieldDescriptor[] retVal = new IFieldDescriptor[1];
			
			retVal[0] = new OltRuleFieldOperandValueVlan1CosAndVid_ValueFieldDescriptor();
			
			return retVal;
		}
	}
}
