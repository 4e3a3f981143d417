/*
 * Describes OltStrobeSingle to the message framework under the Developer category, with a display
 * name, a description and descriptors for its four fields.
 */
using Ixnedex.Host.MessageFramework;

#pragma warning disable 1591

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class OltStrobeSingleDescriptor : StructureDescriptor<OltStrobeSingle>
	{
		public OltStrobeSingleDescriptor()
            : base( "OltStrobeSingle",
					"OLT Strobe Single",
					"Configuration data for a single strobe",
					Categories.Developer,
					null)
		{ }

		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
		{
            // Same order as Pack writes them: a 3-byte Offset, then Len, Mode and Polarity at one
            // byte each, six bytes in all.
            return new IFieldDescriptor[] {
				new OltStrobeSingle_OffsetFieldDescriptor(),
				new OltStrobeSingle_LenFieldDescriptor(),
				new OltStrobeSingle_ModeFieldDescriptor(),
				new OltStrobeSingle_PolarityFieldDescriptor()};
		}
	}
}
