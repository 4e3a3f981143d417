/*
 * Exposes the raw payload of an unknown-layout container as a byte-list framework field "Value".
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	class TelbezoVarContainerUnknown_ValueFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoVarContainerUnknown>
	{
		#region IFieldDescriptor<TelbezoVarContainerUnknown,BoundedList<byte>> Members

		public override IListFieldInfo GetListInfo()
		{
			return new ListFieldInfo<byte>(null, null, null, null);
		}

		public override BoundedList<byte> GetValue(TelbezoVarContainerUnknown parent)
		{
			return parent.Value;
		}

		public override void SetValue(TelbezoVarContainerUnknown parent, BoundedList<byte> value)
		{
			parent.Value = value;
		}

		public override bool GetHasValue(TelbezoVarContainerUnknown parent)
		{
			// Whether the field is present comes from the container's HasValue flag, not from
			// testing the Value list.
			return parent.HasValue;
		}

		#endregion
		
		public TelbezoVarContainerUnknown_ValueFieldDescriptor() : base("Value", "Value", "") { }
	}
}
