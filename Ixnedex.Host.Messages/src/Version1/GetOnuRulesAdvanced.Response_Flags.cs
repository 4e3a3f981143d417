/*
 * Lets the message framework get and set the response's global rule flags by name. SetValue goes
 * through the Flags property, so PropertyChanged fires only when the new value differs from the
 * current one.
 */
#region Using Directives

using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

#endregion // Using

namespace Ixnedex.Host.Messages.Version1
{
  internal class GetOnuRulesAdvanced_Response_FlagsFieldDescriptor : FieldDescriptor<OnuGlobalRulesFlags, GetOnuRulesAdvancedResponseBase>
  {
    public GetOnuRulesAdvanced_Response_FlagsFieldDescriptor()
      : base("Flags","Flags","Global flags to modify what happens when rules are applied")
    {
    }
    public override OnuGlobalRulesFlags GetValue(GetOnuRulesAdvancedResponseBase parent)
    {
      return parent.Flags;
    }
    public override void SetValue(GetOnuRulesAdvancedResponseBase parent, OnuGlobalRulesFlags value)
    {
      parent.Flags = value;
    }
  }
}
