/*
 * Exposes the IP-type clause's reserved bytes as a fixed-length byte list field.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using Ixnedex.Host.MessageFramework;
    using Utilities;

	internal class TelbezoOnuClassifClauseIpType_ReservedFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoOnuClassifClauseIpType>
	{
		public TelbezoOnuClassifClauseIpType_ReservedFieldDescriptor() : base("Reserved", "Reserved", "Reserved bytes (set to 0)")
		{}

		public override FieldOptions Options
		{
			get
			{
				return FieldOptions.FixedLength;
			}
		}
		/// <summary>
		/// Bounds of 5 and 5 match the BoundedList(5, 5) the clause constructor creates and the
		/// five bytes Pack writes before Val.
		/// </summary>
		public override IListFieldInfo GetListInfo()
		{
			return new ListFieldInfo<byte>(5, 5, null, null);
		}

		public override BoundedList<byte> GetValue(TelbezoOnuClassifClauseIpType parent)
		{
			return parent.Reserved;
		}

		/// <summary>
		/// The Reserved setter throws ArgumentNullException on null and ArgumentException unless
		/// the new list's bounds are also 5 and 5; a value == the current list is ignored.
		/// </summary>
		public override void SetValue(TelbezoOnuClassifClauseIpType parent, BoundedList<byte> value)
		{
			parent.Reserved = value;
		}
	}
}
