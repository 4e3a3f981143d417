/*
 * Lets the message framework read and write the Port byte of a TelbezoOnuPortLabel20Extended by
 * name. SetValue goes through the Port property, so its change notification still applies.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.MessageFramework;

class TelbezoOnuPortLabel20Extended_PortFieldDescriptor : FieldDescriptor<byte, TelbezoOnuPortLabel20Extended>
{
	  public TelbezoOnuPortLabel20Extended_PortFieldDescriptor() : base(
	  "Port",
		  "Port",
		  ""
	  )
	{}

	public override byte GetValue(TelbezoOnuPortLabel20Extended parent)
	{
	  return parent.Port;
	}

	public override void SetValue(TelbezoOnuPortLabel20Extended parent, byte value)
	{
	  parent.Port = value;
	}
}
}
