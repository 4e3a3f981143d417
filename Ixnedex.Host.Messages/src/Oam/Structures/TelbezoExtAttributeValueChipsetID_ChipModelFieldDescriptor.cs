/*
 * Exposes ChipModel of TelbezoExtAttributeValueChipsetID as an editable UInt16 field, packed as
 * two bytes after VendorId.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    using System;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Oam.Structures;
    internal class TelbezoExtAttributeValueChipsetID_ChipModelFieldDescriptor : FieldDescriptor<UInt16,
		TelbezoExtAttributeValueChipsetID>
    {
        public TelbezoExtAttributeValueChipsetID_ChipModelFieldDescriptor() :
			base("ChipModel", "Chip Model", "") { }

        
		 public override UInt16 GetValue( TelbezoExtAttributeValueChipsetID parent )
        {
            return parent.ChipModel;
        }
		public override void SetValue( TelbezoExtAttributeValueChipsetID parent,
            UInt16 value )
        {
            // This goes through the ChipModel setter, so PropertyChanged is raised only when the
            // value changes.
            parent.ChipModel = value;
        }
        
		/// <summary>
		/// Presence follows HasChipModel, which is false when the cached width is 128 or more.
		/// </summary>
		public override bool GetHasValue( TelbezoExtAttributeValueChipsetID parent )
        {
            return parent.HasChipModel;
        }
	}
}
