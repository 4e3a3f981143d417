/*
 * Exposes the Op operator of a source IPv6 prefix clause to the message framework as the field
 * "Op", with reads and writes going through the clause's Op property.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	class TelbezoOnuClassifClauseSrcIpv6Pre_OpFieldDescriptor : FieldDescriptor<TelbezoOnuClassifOperator, TelbezoOnuClassifClauseSrcIpv6Pre>
	{
		#region IFieldDescriptor<TelbezoOnuClassifClauseSrcIpv6Pre,TelbezoOnuClassifOperator> Members

		public override TelbezoOnuClassifOperator GetValue(TelbezoOnuClassifClauseSrcIpv6Pre parent)
		{
			return parent.Op;
		}

		public override void SetValue(TelbezoOnuClassifClauseSrcIpv6Pre parent, TelbezoOnuClassifOperator value)
		{
			// An equal value makes the Op setter return early, so no change notification fires and
			// Pack output stays the same.
			parent.Op = value;
		}

		#endregion
		
		public TelbezoOnuClassifClauseSrcIpv6Pre_OpFieldDescriptor() : base("Op", "Op", "The operation to perform if matched") { }
	}
}
