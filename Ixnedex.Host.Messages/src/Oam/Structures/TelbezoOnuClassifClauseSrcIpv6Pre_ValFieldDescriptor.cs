/*
 * Exposes the 16-byte IPv6 value of a source prefix clause as the framework field "Val", with get
 * and set going through the clause's Val property.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    class TelbezoOnuClassifClauseSrcIpv6Pre_ValFieldDescriptor : FieldDescriptor<Ipv6Address, TelbezoOnuClassifClauseSrcIpv6Pre>
	{
		#region IFieldDescriptor<TelbezoOnuClassifClauseSrcIpv6Pre,Ipv6Address> Members

		public override Ipv6Address GetValue(TelbezoOnuClassifClauseSrcIpv6Pre parent)
		{
			return parent.Val;
		}

		public override void SetValue(TelbezoOnuClassifClauseSrcIpv6Pre parent, Ipv6Address value)
		{
			// The clause's setter rejects a null that differs from the current value with
			// ArgumentNullException and raises PropertyChanged only on change.
			parent.Val = value;
		}

		#endregion
		
		public TelbezoOnuClassifClauseSrcIpv6Pre_ValFieldDescriptor() : base("Val", "Val", "The value to match (the prefix length must be packed into the LSB)") { }
	}
}
