/*
 * Lets the message framework read and write Polarity on an OltStrobeSingle; Pack writes the enum
 * cast to one byte.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class OltStrobeSingle_PolarityFieldDescriptor : FieldDescriptor<OltStrobePolarity, OltStrobeSingle>
	{
		public OltStrobeSingle_PolarityFieldDescriptor()
			: base("Polarity", "Polarity", "Strobe polarity")
		{ }

		public override OltStrobePolarity GetValue(OltStrobeSingle parent)
		{ return parent.Polarity; }

		public override void SetValue(OltStrobeSingle parent, OltStrobePolarity value)
		{ parent.Polarity = value; }
	}
}
