using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures

{
    #region Structure Descriptor

	/// <summary>
    /// Structure Definition: 'Multicast Group Label Base'
    /// Description: 'Base structure for multicast group labels'
    /// </summary>
	internal class MulticastGroupLabelBaseDescriptor : ClassifiedStructureDescriptor<MulticastGroupLabelBase, MulticastGroupLabelId>
	{
		/// <summary>
        /// Construct new instance of <see cref="MulticastGroupLabelBaseDescriptor"/>
		/// </summary>
		public MulticastGroupLabelBaseDescriptor() :
			base("MulticastGroupLabelBase", "Multicast Group Label Base", "Base structure for multicast group labels", Categories.Igmp, null, new MulticastGroupLabelBase_LabelTypeFieldDescriptor())
		{
		}

		/// <summary>
		/// Override for the retrieval of field descriptors
		/// </summary>
		/// <returns>Enumeration of the common fields for this discrimainted structure</returns>
		public override IEnumerable<IFieldDescriptor> GetCommonFields()
		{
			// Length comes before LabelType; the same LabelType descriptor is also passed to the
			// base constructor as the field that picks the substructure.
			return new IFieldDescriptor[] {
				new MulticastGroupLabelBase_LengthFieldDescriptor(),
				new MulticastGroupLabelBase_LabelTypeFieldDescriptor()
			};
		}

		/// <summary>
		/// Override for the retrieval of structure definitions
		/// </summary>
		/// <returns>Enumeration of the definitions of sub-structures</returns>
		public override IEnumerable<SubStructureDescriptor<MulticastGroupLabelId>> GetSubStructures()
		{
			// The Unknown entry has no label ID, so it appears to be the fallback for any
			// LabelType not listed; None and VlanIpV4 each map to their own class.
			return new SubStructureDescriptor<MulticastGroupLabelId>[] {
				new SubStructureDescriptor<MulticastGroupLabelId>(typeof(MulticastGroupLabelUnknown)),
				new SubStructureDescriptor<MulticastGroupLabelId>(typeof(MulticastGroupLabelNone), MulticastGroupLabelId.None),
				new SubStructureDescriptor<MulticastGroupLabelId>(typeof(MulticastGroupLabelVlanIpV4), MulticastGroupLabelId.VlanIpV4)
			};
		}
	}
	#endregion

}
