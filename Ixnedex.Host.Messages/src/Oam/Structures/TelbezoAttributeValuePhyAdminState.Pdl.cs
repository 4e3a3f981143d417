/*
 * Describes the PHY admin state attribute value to the message framework. A structure descriptor
 * names it and lists its single State field, and the field descriptor reads and writes State and
 * reports whether State is present through the structure's HasState.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	#region Structure Descriptor
	
	[StructureDescriptorAttribute(typeof(TelbezoAttributeValuePhyAdminState))]
	internal class TelbezoAttributeValuePhyAdminStateDescriptor : StructureDescriptor<TelbezoAttributeValuePhyAdminState>
	{
		public TelbezoAttributeValuePhyAdminStateDescriptor()
			: base(@"TelbezoAttributeValuePhyAdminState", "TELBEZO Attribute Value PHY Admin State", @"", Categories.Misc, null)
		{
		}
		
		/// <summary>
		/// Builds a new array on each call that holds only the State field descriptor.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new TelbezoAttributeValuePhyAdminState_StateFieldDescriptor(),
			};
		}
	}
	
	#endregion
	#region Field Descriptors
	
	[FieldDescriptor(typeof(TelbezoAttributeValuePhyAdminState), typeof(TelbezoEnabledState))]
	internal class TelbezoAttributeValuePhyAdminState_StateFieldDescriptor : FieldDescriptor<TelbezoEnabledState, TelbezoAttributeValuePhyAdminState>
	{
		public TelbezoAttributeValuePhyAdminState_StateFieldDescriptor()
			: base(@"State", "State", @"")
		{
		}
		
		public override TelbezoEnabledState GetValue(TelbezoAttributeValuePhyAdminState parent)
		{
			return parent.State;
		}
		
		public override void SetValue(TelbezoAttributeValuePhyAdminState parent, TelbezoEnabledState value)
		{
			parent.State = value;
		}
		
		/// <summary>
		/// Delegates to HasState, the same check that Pack and GetSpecificByteLength use. A field
		/// reported absent here is therefore also left out of the packed bytes and out of the
		/// 4-byte length.
		/// </summary>
		public override bool GetHasValue(TelbezoAttributeValuePhyAdminState parent)
		{
			return parent.HasState;
		}
	}
	
	#endregion
}
