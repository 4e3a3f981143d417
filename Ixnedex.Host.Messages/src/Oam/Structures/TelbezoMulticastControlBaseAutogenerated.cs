/*
 * Describes the multicast control base structure for the message framework: its common Action and
 * Type fields and the subclass that goes with each TelbezoMulticastControlType value. The Type
 * field descriptor is passed to the base descriptor as the classifier field, so the Type value
 * decides which subclass a structure is handled as. The two field descriptors read and write
 * properties of TelbezoMulticastControlBase directly.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	/// <summary>
	/// Maps each TelbezoMulticastControlType value to its concrete subclass; the entry without a
	/// classifier value is used for types not listed.
	/// </summary>
	internal class TelbezoMulticastControlBaseDescriptor : ClassifiedStructureDescriptor<TelbezoMulticastControlBase, TelbezoMulticastControlType>
	{
		public TelbezoMulticastControlBaseDescriptor()
			: base("TelbezoMulticastControlBase", "TELBEZO Multicast Control Base", "", Categories.Misc, null, new TelbezoMulticastControlBase_TypeFieldDescriptor())
		{
			;
		}

		public override IEnumerable<IFieldDescriptor> GetCommonFields()
		{
			return (new IFieldDescriptor[]
				{
				 new TelbezoMulticastControlBase_ActionFieldDescriptor (),
				 new TelbezoMulticastControlBase_TypeFieldDescriptor ()
				});
		}
		
		/// <summary>
		/// Five type values are mapped here, one subclass each, alongside the fallback entry that
		/// carries no type value.
		/// </summary>
		public override IEnumerable<SubStructureDescriptor<TelbezoMulticastControlType>> GetSubStructures()
		{
			return (new SubStructureDescriptor<TelbezoMulticastControlType>[]
				{
				new SubStructureDescriptor<TelbezoMulticastControlType>(typeof (TelbezoMulticastControlUnknown)),
				new SubStructureDescriptor<TelbezoMulticastControlType>(typeof (TelbezoMulticastControlGdaMacOnly),      TelbezoMulticastControlType.GdaMacOnly), 
				new SubStructureDescriptor<TelbezoMulticastControlType>(typeof (TelbezoMulticastControlGdaMacPlusVlanID),      TelbezoMulticastControlType.GdaMacPlusVlanID), 
				new SubStructureDescriptor<TelbezoMulticastControlType>(typeof (TelbezoMulticastControlGdaMacPlusIPSA),      TelbezoMulticastControlType.GdaMacPlusIPSA), 
				new SubStructureDescriptor<TelbezoMulticastControlType>(typeof (TelbezoMulticastControlGdaIPPlusMcastVlanID),      TelbezoMulticastControlType.GdaIPPlusMcastVlanID), 
				new SubStructureDescriptor<TelbezoMulticastControlType>(typeof (TelbezoMulticastControlGdaIPv6PlusMcastVlanID),      TelbezoMulticastControlType.GdaIPv6PlusMcastVlanID)
				});
		}
	}
							
	internal class TelbezoMulticastControlBase_ActionFieldDescriptor : FieldDescriptor<TelbezoMulticastControlAction, TelbezoMulticastControlBase>
		{
		public TelbezoMulticastControlBase_ActionFieldDescriptor()
			: base("Action", "Action", "")
		{
			;
		}

		/// <summary>
		/// Action is a common field, read and written the same way for every subclass.
		/// </summary>
		public override TelbezoMulticastControlAction GetValue(TelbezoMulticastControlBase parent)
		{
			return (parent.Action);
		}

		public override void SetValue(TelbezoMulticastControlBase parent, TelbezoMulticastControlAction value)
		{
			parent.Action = value;
		}

		
		}
	
	internal class TelbezoMulticastControlBase_TypeFieldDescriptor : FieldDescriptor<TelbezoMulticastControlType, TelbezoMulticastControlBase>
	{
		public TelbezoMulticastControlBase_TypeFieldDescriptor()
			: base("Type", "Type", "")
		{
			;
		}

		public override TelbezoMulticastControlType GetValue(TelbezoMulticastControlBase parent)
		{
			return (parent.Type);
		}

		/// <summary>
		/// Subclasses such as TelbezoMulticastControlGdaIPPlusMcastVlanID override Type and throw
		/// on any other value, so on them this setter can only confirm the current type.
		/// </summary>
		public override void SetValue(TelbezoMulticastControlBase parent, TelbezoMulticastControlType value)
		{
			parent.Type = value;
		}

		}
}
