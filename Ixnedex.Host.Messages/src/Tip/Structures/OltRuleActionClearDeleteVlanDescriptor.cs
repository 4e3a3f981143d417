using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{

	/// <summary>
	/// This is descriptor class for the OltRuleActionClearDeleteVlan.
	/// </summary>
	internal class OltRuleActionClearDeleteVlanDescriptor : StructureDescriptor<OltRuleActionClearDeleteVlan>
	{
		/// <summary>
		/// Initialize a new instance.
		/// </summary>
		public OltRuleActionClearDeleteVlanDescriptor() : base("OltRuleActionClearDeleteVlan", @"OLT Rule Action Clear Delete Vlan", @"OLT rule action for 'ClearDeleteVlan'", Categories.Classification, (ILengthFieldInfo)null)		{}
		
		/// <summary>
		/// Gets an enumerator to the fields in this <see cref="StructureDescriptor{TObject}"/>.
		/// </summary>
		/// <returns>An enumerator that can be used to iterate through the collection.</returns>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// A single field descriptor, for VlanLayerBitmap.
			IFieldDescriptor[] retVal = new IFieldDescriptor[1];
			
			// The descriptor type is built and used here by name only.
			retVal[0] = new OltRuleActionClearDeleteVlan_VlanLayerBitmapFieldDescriptor();
			
			return retVal;
		}
	}
}
