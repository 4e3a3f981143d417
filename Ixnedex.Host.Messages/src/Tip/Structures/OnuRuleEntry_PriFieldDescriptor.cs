/*
 * Gives the framework get and set access to the Pri field of an OnuRuleEntry, routing writes
 * through the property and its change notification.
 */
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Tip.Structures
{
		internal class OnuRuleEntry_PriFieldDescriptor : FieldDescriptor<OnuRulePriority, OnuRuleEntry>
		{
			public OnuRuleEntry_PriFieldDescriptor()
				: base("Pri", "Pri", "Rule priority level")
			{
			}
			public override  OnuRulePriority GetValue(OnuRuleEntry parent)
			{
				return parent.Pri;
			}
			public override void SetValue(OnuRuleEntry parent, OnuRulePriority value)
			{
				parent.Pri = value;
			}}
	}
