/*
 * Exposes Revision of TelbezoExtAttributeValueChipsetID as an editable single-byte field, packed
 * between ChipModel and DesignDate.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Oam.Structures;
    internal class TelbezoExtAttributeValueChipsetID_RevisionFieldDescriptor : FieldDescriptor<byte,
		TelbezoExtAttributeValueChipsetID>
    {
        public TelbezoExtAttributeValueChipsetID_RevisionFieldDescriptor() :
			base("Revision", "Revision", "") { }

        
		 public override byte GetValue( TelbezoExtAttributeValueChipsetID parent )
        {
            return parent.Revision;
        }
		public override void SetValue( TelbezoExtAttributeValueChipsetID parent,
            byte value )
        {
            // This uses the Revision setter, which raises PropertyChanged only when the byte
            // actually differs.
            parent.Revision = value;
        }
        
		/// <summary>
		/// Presence follows HasRevision, which is false when the cached width is 128 or more.
		/// </summary>
		public override bool GetHasValue( TelbezoExtAttributeValueChipsetID parent )
        {
            return parent.HasRevision;
        }
	}
}
