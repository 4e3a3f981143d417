/*
 * Exposes the IP-type clause's single match byte Val to the framework as a byte field named Val.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System;
    using Ixnedex.Host.MessageFramework;
    using Utilities;

	internal class TelbezoOnuClassifClauseIpType_ValFieldDescriptor : FieldDescriptor<Byte, TelbezoOnuClassifClauseIpType>
	{
		public TelbezoOnuClassifClauseIpType_ValFieldDescriptor() : base("Val", "Val", "The value to match")
		{}

		public override Byte GetValue(TelbezoOnuClassifClauseIpType parent)
		{
			return parent.Val;
		}

		/// <summary>
		/// Setting the current value again changes nothing and raises no PropertyChanged.
		/// </summary>
		public override void SetValue(TelbezoOnuClassifClauseIpType parent, Byte value)
		{
			parent.Val = value;
		}
	}
}
