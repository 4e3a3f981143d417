/*
 * Lets the framework read and set an OnuRuleEntry's Action by name. Setting goes through the
 * property, so a change event fires only if the value differs.
 */
using System;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Tip.Structures
{
		internal class OnuRuleEntry_ActionFieldDescriptor : FieldDescriptor<OnuRuleCmd, OnuRuleEntry>
		{
			public OnuRuleEntry_ActionFieldDescriptor()
				: base("Action", "Action", "Command to execute if true")
			{
			}
			public override  OnuRuleCmd GetValue(OnuRuleEntry parent)
			{
				return parent.Action;
			}
			public override void SetValue(OnuRuleEntry parent, OnuRuleCmd value)
			{
				parent.Action = value;
			}}
	}
