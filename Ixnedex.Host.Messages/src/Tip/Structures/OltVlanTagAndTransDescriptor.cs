/*
 * Registers OltVlanTagAndTrans as a classification structure and lists its two fields, network tag
 * then translated tag, as new descriptors on each call.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{	
	internal class OltVlanTagAndTransDescriptor : StructureDescriptor<OltVlanTagAndTrans>
	{
		public OltVlanTagAndTransDescriptor() : base("OltVlanTagAndTrans", "OLT Vlan Tag And Trans", "A network+translated VLAN tag", Categories.Classification, null) { }
		
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] {
				new OltVlanTagAndTrans_NetworkVlanFieldDescriptor(),
				new OltVlanTagAndTrans_TranslatedVlanFieldDescriptor(),
			};
		}
	}
}
