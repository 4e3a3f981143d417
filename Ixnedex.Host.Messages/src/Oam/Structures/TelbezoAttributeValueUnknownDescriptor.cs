/*
 * Describes TelbezoAttributeValueUnknown to the message framework as a structure with a single
 * byte-list field, Unknown, which is read and written through the structure's property.
 */
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoAttributeValueUnknownDescriptor : StructureDescriptor<TelbezoAttributeValueUnknown>
    {
        public TelbezoAttributeValueUnknownDescriptor() : base("TelbezoAttributeValueUnknown", "TELBEZO Attribute Value Unknown", "", Categories.Misc, null) { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
			yield return new TelbezoAttributeValueUnknown_UnknownFieldDescriptor();
        }

    }
	internal class TelbezoAttributeValueUnknown_UnknownFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoAttributeValueUnknown>
	{
		public TelbezoAttributeValueUnknown_UnknownFieldDescriptor() : base("Unknown","Unknown","") { }
		public override IListFieldInfo GetListInfo() { return new ListFieldInfo<byte>(); }
		public override BoundedList<byte> GetValue(TelbezoAttributeValueUnknown parent) { return parent.Unknown; }
		/// <summary>
		/// This goes through the property setter, so a null list or one with different entry bounds
		/// throws.
		/// </summary>
		public override void SetValue(TelbezoAttributeValueUnknown parent, BoundedList<byte> value) { parent.Unknown = value; }
		/// <summary>
		/// Presence comes from HasUnknown, not from the list's count, so an empty list can still
		/// count as present.
		/// </summary>
		public override bool GetHasValue(TelbezoAttributeValueUnknown parent) { return parent.HasUnknown; }
	}
}
