/*
 * Lets the framework read and set an OnuRuleEntry's Flags through the property, so assigning the
 * current value raises no change event.
 */
using System;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Tip.Structures
{
		internal class OnuRuleEntry_FlagsFieldDescriptor : FieldDescriptor<OnuPerRuleFlags, OnuRuleEntry>
		{
			public OnuRuleEntry_FlagsFieldDescriptor()
				: base("Flags", "Flags", "Per-rule flags")
			{
			}
			public override  OnuPerRuleFlags GetValue(OnuRuleEntry parent)
			{
				return parent.Flags;
			}
			public override void SetValue(OnuRuleEntry parent, OnuPerRuleFlags value)
			{
				parent.Flags = value;
			}}
	}
