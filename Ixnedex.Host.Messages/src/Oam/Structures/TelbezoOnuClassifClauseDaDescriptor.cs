using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	/// <summary>
	/// Descriptor for <see cref="TelbezoOnuClassifClauseDa"/> .
	/// </summary>
    class TelbezoOnuClassifClauseDaDescriptor : StructureDescriptor<TelbezoOnuClassifClauseDa>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="TelbezoOnuClassifClauseDaDescriptor"/> .
		/// </summary>
        public TelbezoOnuClassifClauseDaDescriptor() : base("TelbezoOnuClassifClauseDa", "Telbezo ONU Classif Clause Da", "TELBEZO ONU Classification 6 bytes", Categories.Telbezo, null) { }

		#region StructureDescriptor<TelbezoOnuClassifClauseDa> Members

		/// <summary>
		/// Return an Ienumerable of fields in order for the structure.
		/// </summary>
		/// <returns>An IEnumerable of Field Descriptors in order of the structure.</returns>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// The address and then the operator, in packed order.
			return new IFieldDescriptor[]
			{
				new TelbezoOnuClassifClauseDa_ValFieldDescriptor(),
				new TelbezoOnuClassifClauseDa_OpFieldDescriptor(),
				
			};
		}

		#endregion
	}
}
