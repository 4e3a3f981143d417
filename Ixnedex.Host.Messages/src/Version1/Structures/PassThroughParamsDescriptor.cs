/*
 * Describes PassThroughParams to the message framework, with one field descriptor per wire field
 * listed in the order Pack writes them: the two default actions, the entry count and the override
 * list. The count descriptor is read-only because the count comes from the list's size. The list
 * descriptor points back to a count descriptor through its list info.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
	class PassThroughParamsDescriptor
	: StructureDescriptor<PassThroughParams>
	{
		public PassThroughParamsDescriptor()
		: base("PassThroughParams", "Pass Through Params", "Pass-through message parameters", Categories.Orphan, null)
		{
		}
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new PassThroughParams_DefaultTaggedFieldDescriptor(), 
				new PassThroughParams_DefaultNonTaggedFieldDescriptor(), 
				new PassThroughParams_OverridesCountFieldDescriptor(), 
				new PassThroughParams_OverridesFieldDescriptor(), 
			};
		}
	}
	class PassThroughParams_DefaultTaggedFieldDescriptor
	: FieldDescriptor<PassThroughAction, PassThroughParams>
	{
		public PassThroughParams_DefaultTaggedFieldDescriptor()
		: base("DefaultTagged", "Default Tagged", "Default behavior for all VLANs")
		{
		}
		public override PassThroughAction GetValue(PassThroughParams parent)
		{
			return parent.DefaultTagged;
		}
		public override void SetValue(PassThroughParams parent, PassThroughAction value)
		{
			parent.DefaultTagged = value;
		}
	}
	class PassThroughParams_DefaultNonTaggedFieldDescriptor
	: FieldDescriptor<PassThroughAction, PassThroughParams>
	{
		public PassThroughParams_DefaultNonTaggedFieldDescriptor()
		: base("DefaultNonTagged", "Default Non Tagged", "Default behavior for non-tagged frames")
		{
		}
		public override PassThroughAction GetValue(PassThroughParams parent)
		{
			return parent.DefaultNonTagged;
		}
		public override void SetValue(PassThroughParams parent, PassThroughAction value)
		{
			parent.DefaultNonTagged = value;
		}
	}
	class PassThroughParams_OverridesCountFieldDescriptor
	: FieldDescriptor<UInt16, PassThroughParams>
	{
		public PassThroughParams_OverridesCountFieldDescriptor()
		: base("OverridesCount", "Overrides Count", "Number of elements in Overrides")
		{
		}
		/// <summary>
		/// No SetValue is overridden here, so the count changes only when Overrides entries are
		/// added or removed.
		/// </summary>
		public override bool CanSetValue
		{
			get
			{
				return false;
			}
		}
		public override UInt16 GetValue(PassThroughParams parent)
		{
			return parent.OverridesCount;
		}
	}
	class PassThroughParams_OverridesFieldDescriptor
	: FieldDescriptor<BoundedList<PassThroughOverride>, PassThroughParams>
	{
		public PassThroughParams_OverridesFieldDescriptor()
		: base("Overrides", "Overrides", "Override VLAN entries")
		{
		}
		public override IListFieldInfo GetListInfo()
		{
			// Pairs the list with a fresh OverridesCount descriptor, the field that records its
			// length; the other arguments are left null.
			return new ListFieldInfo<PassThroughOverride>(null, null, new PassThroughParams_OverridesCountFieldDescriptor(), null);
		}
		public override BoundedList<PassThroughOverride> GetValue(PassThroughParams parent)
		{
			return parent.Overrides;
		}
		public override void SetValue(PassThroughParams parent, BoundedList<PassThroughOverride> value)
		{
			// Assigning through the property applies its checks: null throws
			// ArgumentNullException, and a list with different bounds throws ArgumentException.
			parent.Overrides = value;
		}
	}
}
