/*
 * Lets the message framework read and write the four-byte Reserved value of a
 * TelbezoOnuPortLabel20Extended by name. SetValue goes through the Reserved property, so
 * PropertyChanged fires on a change.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.MessageFramework;

class TelbezoOnuPortLabel20Extended_ReservedFieldDescriptor : FieldDescriptor<uint, TelbezoOnuPortLabel20Extended>
{
	  public TelbezoOnuPortLabel20Extended_ReservedFieldDescriptor() : base(
	  "Reserved",
		  "Reserved",
		  ""
	  )
	{}

	public override uint GetValue(TelbezoOnuPortLabel20Extended parent)
	{
	  return parent.Reserved;
	}

	public override void SetValue(TelbezoOnuPortLabel20Extended parent, uint value)
	{
	  parent.Reserved = value;
	}
}
}
