/*
 * Lets the message framework read and write Mode on an OltStrobeSingle; Pack writes the enum cast
 * to one byte.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class OltStrobeSingle_ModeFieldDescriptor : FieldDescriptor<OltStrobeMode, OltStrobeSingle>
	{
		public OltStrobeSingle_ModeFieldDescriptor()
			: base("Mode", "Mode", "Strobe mode")
		{ }

		public override OltStrobeMode GetValue(OltStrobeSingle parent)
		{ return parent.Mode; }

		public override void SetValue(OltStrobeSingle parent, OltStrobeMode value)
		{ parent.Mode = value; }
	}
}
