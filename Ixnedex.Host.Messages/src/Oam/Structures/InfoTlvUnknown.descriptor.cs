/*
 * Describes InfoTlvUnknown to the message framework as a structure with two fields, a read-only
 * byte Length and an editable byte list Value, grouped under the Misc category. GetFields lists
 * Length before Value, the same order Pack writes them and UnpackClassifiedFields reads them. The
 * Value field's list info carries a Length field descriptor, the only list info in these
 * descriptors that is not all null.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class InfoTlvUnknownDescriptor : StructureDescriptor<InfoTlvUnknown>
    {
        public InfoTlvUnknownDescriptor() : base(
			"InfoTlvUnknown",
            "Information TLV Unknown",
            "",
            Categories.Misc,
            null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
				new InfoTlvUnknown_LengthFieldDescriptor(),
				new InfoTlvUnknown_ValueFieldDescriptor(),
            };
        }
    }

	#region Fields
	
	/// <summary>
	/// Length is derived from Value.Count, so it is shown but not stored.
	/// </summary>
	internal class InfoTlvUnknown_LengthFieldDescriptor : FieldDescriptor<byte, InfoTlvUnknown>
    {
        public InfoTlvUnknown_LengthFieldDescriptor() : base(
			"Length",
            "Length",
            "")
        {
        }

        /// <summary>
        /// Parent.Length casts Value.Count to byte, so a 300-entry list reports 44.
        /// </summary>
        public override byte GetValue(InfoTlvUnknown parent)
        {
            return parent.Length;
        }

        /// <summary>
        /// Length has no setter on the parent; changing it means changing Value.
        /// </summary>
        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }
    }
	
	internal class InfoTlvUnknown_ValueFieldDescriptor : FieldDescriptor<BoundedList<byte>, InfoTlvUnknown>
    {
        public InfoTlvUnknown_ValueFieldDescriptor() : base(
			"Value",
            "Value",
            "")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // The third argument links the list to a new Length field descriptor; the other
            // arguments are left null.
            return new ListFieldInfo<byte>(
                null,
                null,
                new InfoTlvUnknown_LengthFieldDescriptor(),
                null);
        }
		
		public override BoundedList<byte> GetValue(InfoTlvUnknown parent)
        {
            return parent.Value;
        }
		
        /// <summary>
        /// The parent setter ignores the same instance, throws on null, and throws when
        /// MinimumEntries or MaximumEntries differ from the current list.
        /// </summary>
        public override void SetValue(InfoTlvUnknown parent, BoundedList<byte> value)
        {
            parent.Value = value;
        }

    }
	
	#endregion
}
