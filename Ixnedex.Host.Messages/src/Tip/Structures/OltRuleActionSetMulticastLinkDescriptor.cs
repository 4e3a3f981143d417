using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{

	/// <summary>
	/// This is descriptor class for the OltRuleActionSetMulticastLink.
	/// </summary>
	internal class OltRuleActionSetMulticastLinkDescriptor : StructureDescriptor<OltRuleActionSetMulticastLink>
	{
		/// <summary>
		/// Initialize a new instance.
		/// </summary>
		public OltRuleActionSetMulticastLinkDescriptor() : base("OltRuleActionSetMulticastLink", @"OLT Rule Action Set Multicast Link", @"OLT rule action for 'SetMulticastLink'", Categories.Classification, (ILengthFieldInfo)null)		{}
		
		/// <summary>
		/// Gets an enumerator to the fields in this <see cref="StructureDescriptor{TObject}"/>.
		/// </summary>
		/// <returns>An enumerator that can be used to iterate through the collection.</returns>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// Order matches packing: DomainID, then McastLinkOffset.
			IFieldDescriptor[] retVal = new IFieldDescriptor[2];
			
			retVal[0] = new OltRuleActionSetMulticastLink_DomainIDFieldDescriptor();
			retVal[1] = new OltRuleActionSetMulticastLink_McastLinkOffsetFieldDescriptor();
			
			return retVal;
		}
	}
}
