using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	using MessageFramework;

	/// <summary>
	/// Structure Descriptor for 'StatElemNniRx'.
	/// </summary>
	internal class StatElemNniRxDescriptor : StructureDescriptor<StatElemNniRx>
	{
		/// <summary>Basic constructor.</summary>
		public StatElemNniRxDescriptor() : base("StatElemNniRx", "Stat Elem Nni Rx", "Uniquely identifies a statistic in the group 'NniRx'", Categories.Statistics, null){}

		/// <summary>Gets a traversable collection of all fields in this structure.</summary>
		/// <returns>IEnumerable&lt;FieldDescriptor&gt;.</returns>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// Element is the only field shown; the group is handled by the base class.
			return new IFieldDescriptor[]
            {
				new StatElemNniRx_ElementFieldDescriptor()
            };
		}
	}
}
