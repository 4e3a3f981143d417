/*
 * Exposes DesignDate of TelbezoExtAttributeValueChipsetID as an editable byte list of exactly
 * three entries, packed as three bytes after Revision.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Oam.Structures;
    internal class TelbezoExtAttributeValueChipsetID_DesignDateFieldDescriptor : FieldDescriptor<BoundedList<
		byte>, TelbezoExtAttributeValueChipsetID>
    {
        public TelbezoExtAttributeValueChipsetID_DesignDateFieldDescriptor() :
			base("DesignDate", "Design Date", "") { }

        public override IListFieldInfo GetListInfo()
        {
            // These bounds of 3 and 3 must match the BoundedList created by the structure, because
            // the DesignDate setter throws ArgumentException on lists with other bounds.
            return new ListFieldInfo<byte>( 3, 3, null, null );
        }
		 public override BoundedList<byte> GetValue( TelbezoExtAttributeValueChipsetID parent )
        {
            return parent.DesignDate;
        }
		public override void SetValue( TelbezoExtAttributeValueChipsetID parent,
            BoundedList<byte> value )
        {
            // A null value makes the setter throw ArgumentNullException, and passing the same list
            // instance changes nothing.
            parent.DesignDate = value;
        }
        
		public override bool GetHasValue( TelbezoExtAttributeValueChipsetID parent )
        {
            return parent.HasDesignDate;
        }
	}
}
