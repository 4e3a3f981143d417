/*
 * Describes the reset ONU action structure to the framework, and the structure declares no fields.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	#region Structure Descriptor
	
	[StructureDescriptorAttribute(typeof(TelbezoExtActionValueResetOnu))]
	internal class TelbezoExtActionValueResetOnuDescriptor : StructureDescriptor<TelbezoExtActionValueResetOnu>
	{
		public TelbezoExtActionValueResetOnuDescriptor()
			: base(@"TelbezoExtActionValueResetOnu", "TELBEZO Ext Action Value Reset ONU", @"", Categories.Misc, null)
		{
		}
		
		/// <summary>
		/// Returns an empty list, which matches the structure packing no body fields and reporting
		/// a specific length of zero.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
			};
		}
	}
	
	#endregion
}
