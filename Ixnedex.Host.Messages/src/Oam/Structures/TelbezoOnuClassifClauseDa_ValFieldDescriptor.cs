/*
 * Exposes the MAC address a Da clause matches against as the framework field "Val", with reads and
 * writes going to the clause's Val property.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    class TelbezoOnuClassifClauseDa_ValFieldDescriptor : FieldDescriptor<MacAddress, TelbezoOnuClassifClauseDa>
	{
		#region IFieldDescriptor<TelbezoOnuClassifClauseDa,MacAddress> Members

		public override MacAddress GetValue(TelbezoOnuClassifClauseDa parent)
		{
			return parent.Val;
		}

		public override void SetValue(TelbezoOnuClassifClauseDa parent, MacAddress value)
		{
			// The Val setter throws ArgumentNullException for a null that differs from the current
			// value, and it raises PropertyChanged only when the value changes.
			parent.Val = value;
		}

		#endregion
		
		public TelbezoOnuClassifClauseDa_ValFieldDescriptor() : base("Val", "Val", "The value to match") { }
	}
}
