/*
 * Exposes VendorId of TelbezoExtAttributeValueChipsetID as an editable UInt16 field, the first two
 * content bytes after Width.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    using System;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Oam.Structures;
    internal class TelbezoExtAttributeValueChipsetID_VendorIdFieldDescriptor : FieldDescriptor<UInt16,
		TelbezoExtAttributeValueChipsetID>
    {
        public TelbezoExtAttributeValueChipsetID_VendorIdFieldDescriptor() :
			base("VendorId", "Vendor ID", "") { }

        
		 public override UInt16 GetValue( TelbezoExtAttributeValueChipsetID parent )
        {
            return parent.VendorId;
        }
		public override void SetValue( TelbezoExtAttributeValueChipsetID parent,
            UInt16 value )
        {
            // This uses the VendorId setter, which raises PropertyChanged only when the value
            // changes.
            parent.VendorId = value;
        }
        
		/// <summary>
		/// Presence follows HasVendorId, which is false when the cached width is 128 or more.
		/// </summary>
		public override bool GetHasValue( TelbezoExtAttributeValueChipsetID parent )
        {
            return parent.HasVendorId;
        }
	}
}
