/*
 * Lets the framework read and set the 16-bit ActionParam of an OnuRuleEntry. Writes go through the
 * property, which skips the change event for an equal value.
 */
using System;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Tip.Structures
{
		internal class OnuRuleEntry_ActionParamFieldDescriptor : FieldDescriptor<UInt16, OnuRuleEntry>
		{
			public OnuRuleEntry_ActionParamFieldDescriptor()
				: base("ActionParam", "Action Param", "Action parameter for this rule")
			{
			}
			public override  UInt16 GetValue(OnuRuleEntry parent)
			{
				return parent.ActionParam;
			}
			public override void SetValue(OnuRuleEntry parent, UInt16 value)
			{
				parent.ActionParam = value;
			}}
	}
