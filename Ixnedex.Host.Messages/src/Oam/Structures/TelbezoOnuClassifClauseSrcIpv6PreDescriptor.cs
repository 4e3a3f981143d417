using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	/// <summary>
	/// Descriptor for <see cref="TelbezoOnuClassifClauseSrcIpv6Pre"/> .
	/// </summary>
    class TelbezoOnuClassifClauseSrcIpv6PreDescriptor : StructureDescriptor<TelbezoOnuClassifClauseSrcIpv6Pre>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="TelbezoOnuClassifClauseSrcIpv6PreDescriptor"/> .
		/// </summary>
        public TelbezoOnuClassifClauseSrcIpv6PreDescriptor() : base("TelbezoOnuClassifClauseSrcIpv6Pre", "Telbezo ONU Classif Clause Src Ipv6 Pre", "TELBEZO ONU Classification 16 bytes", Categories.Telbezo, null) { }

		#region StructureDescriptor<TelbezoOnuClassifClauseSrcIpv6Pre> Members

		/// <summary>
		/// Return an Ienumerable of fields in order for the structure.
		/// </summary>
		/// <returns>An IEnumerable of Field Descriptors in order of the structure.</returns>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// Base fields are left out; the address and then the operator follow the packed order.
			return new IFieldDescriptor[]
			{
				new TelbezoOnuClassifClauseSrcIpv6Pre_ValFieldDescriptor(),
				new TelbezoOnuClassifClauseSrcIpv6Pre_OpFieldDescriptor(),
				
			};
		}

		#endregion
	}
}
