/*
 * Exposes the TLV Length for reading only: CanSetValue reports false and no SetValue is overridden
 * here.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class OnuInfoTlv_LengthFieldDescriptor : FieldDescriptor<System.UInt16, OnuInfoTlv>
	{
		public OnuInfoTlv_LengthFieldDescriptor()
			: base("Length", "Length", "The length of the data in this TLV")
		{ }

		public override bool CanSetValue
		{ get { return false; } }

		public override System.UInt16 GetValue(OnuInfoTlv parent)
		{ return parent.Length; }
	}
}
