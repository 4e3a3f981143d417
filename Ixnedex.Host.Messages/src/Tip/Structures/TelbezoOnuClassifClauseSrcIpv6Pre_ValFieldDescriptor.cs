/*
 * Exposes the prefix clause's Ipv6Address Val, whose description says the prefix length goes in
 * the LSB, as a field named Val.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using Ixnedex.Host.MessageFramework;
    using Utilities;

	internal class TelbezoOnuClassifClauseSrcIpv6Pre_ValFieldDescriptor : FieldDescriptor<Ipv6Address, TelbezoOnuClassifClauseSrcIpv6Pre>
	{
		public TelbezoOnuClassifClauseSrcIpv6Pre_ValFieldDescriptor() : base("Val", "Val", "The value to match (the prefix length must be packed into the LSB)")
		{}

		public override Ipv6Address GetValue(TelbezoOnuClassifClauseSrcIpv6Pre parent)
		{
			return parent.Val;
		}

		/// <summary>
		/// The Val setter throws ArgumentNullException for null and returns early when the value ==
		/// the one already held.
		/// </summary>
		public override void SetValue(TelbezoOnuClassifClauseSrcIpv6Pre parent, Ipv6Address value)
		{
			parent.Val = value;
		}
	}
}
