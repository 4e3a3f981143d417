/*
 * Lets the message framework read and write the one-byte strobe Len on an OltStrobeSingle by name.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class OltStrobeSingle_LenFieldDescriptor : FieldDescriptor<byte, OltStrobeSingle>
	{
		public OltStrobeSingle_LenFieldDescriptor()
			: base("Len", "Len", "Strobe length")
		{ }

		public override byte GetValue(OltStrobeSingle parent)
		{ return parent.Len; }

		public override void SetValue(OltStrobeSingle parent, byte value)
		{ parent.Len = value; }
	}
}
