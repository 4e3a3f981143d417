/*
 * Lets the message framework read and write the UInt24 Offset on an OltStrobeSingle, which packs
 * into three bytes.
 */
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class OltStrobeSingle_OffsetFieldDescriptor : FieldDescriptor<UInt24, OltStrobeSingle>
	{
		public OltStrobeSingle_OffsetFieldDescriptor()
			: base("Offset", "Offset", "Strobe offset")
		{ }

		public override UInt24 GetValue(OltStrobeSingle parent)
		{ return parent.Offset; }

		public override void SetValue(OltStrobeSingle parent, UInt24 value)
		{ parent.Offset = value; }
	}
}
