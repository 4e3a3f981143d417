/*
 * Exposes the TargetMac of any TelbezoOnuPortLabelBase to the message framework by name. SetValue
 * goes through the TargetMac property, so its null check and change notification apply.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.MessageFramework;
using Utilities;

class TelbezoOnuPortLabelBase_TargetMacFieldDescriptor : FieldDescriptor<MacAddress, TelbezoOnuPortLabelBase>
{
	  public TelbezoOnuPortLabelBase_TargetMacFieldDescriptor() : base(
	  "TargetMac",
		  "Target Mac",
		  "Target ONU Mac Address"
	  )
	{}

	public override MacAddress GetValue(TelbezoOnuPortLabelBase parent)
	{
	  return parent.TargetMac;
	}

	public override void SetValue(TelbezoOnuPortLabelBase parent, MacAddress value)
	{
	  parent.TargetMac = value;
	}
}
}
