/*
 * Exposes the prefix clause's Op property as a field named Op; when packed, it is the enum value
 * cast to a single byte.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using Ixnedex.Host.MessageFramework;
    using Utilities;

	internal class TelbezoOnuClassifClauseSrcIpv6Pre_OpFieldDescriptor : FieldDescriptor<TelbezoOnuClassifOperator, TelbezoOnuClassifClauseSrcIpv6Pre>
	{
		public TelbezoOnuClassifClauseSrcIpv6Pre_OpFieldDescriptor() : base("Op", "Op", "The operation to perform if matched")
		{}

		public override TelbezoOnuClassifOperator GetValue(TelbezoOnuClassifClauseSrcIpv6Pre parent)
		{
			return parent.Op;
		}

		/// <summary>
		/// Uses the Op setter, so an unchanged value raises no PropertyChanged and no range check
		/// is made.
		/// </summary>
		public override void SetValue(TelbezoOnuClassifClauseSrcIpv6Pre parent, TelbezoOnuClassifOperator value)
		{
			parent.Op = value;
		}
	}
}
