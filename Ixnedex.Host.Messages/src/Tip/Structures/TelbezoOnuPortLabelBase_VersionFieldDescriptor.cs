/*
 * Exposes the Version classifier of any TelbezoOnuPortLabelBase to the message framework by name.
 * SetValue calls the virtual Version property, so a variant that locks its classifier, such as
 * TelbezoOnuPortLabel20Extended, throws on any other value.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.MessageFramework;

class TelbezoOnuPortLabelBase_VersionFieldDescriptor : FieldDescriptor<TelbezoVersionInfo, TelbezoOnuPortLabelBase>
{
	  public TelbezoOnuPortLabelBase_VersionFieldDescriptor() : base(
	  "Version",
		  "Version",
		  "Telbezo Version"
	  )
	{}

	public override TelbezoVersionInfo GetValue(TelbezoOnuPortLabelBase parent)
	{
	  return parent.Version;
	}

	public override void SetValue(TelbezoOnuPortLabelBase parent, TelbezoVersionInfo value)
	{
	  parent.Version = value;
	}
}
}
