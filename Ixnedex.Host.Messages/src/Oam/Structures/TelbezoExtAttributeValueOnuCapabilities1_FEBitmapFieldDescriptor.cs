/*
 * Maps the FEBitmap property of the ONU capabilities structure to the framework's typed get, set
 * and presence calls.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Descriptor class for the TelbezoExtAttributeValueOnuCapabilities1.FEBitmap field.
    /// </summary>
    class TelbezoExtAttributeValueOnuCapabilities1_FEBitmapFieldDescriptor : FieldDescriptor<UInt64,TelbezoExtAttributeValueOnuCapabilities1>
    {
        /// <summary>
        /// Registers the field as FEBitmap with display name FE Bitmap and an empty description.
        /// </summary>
        public TelbezoExtAttributeValueOnuCapabilities1_FEBitmapFieldDescriptor()
			:base("FEBitmap","FE Bitmap","")


        {
        }


		public override UInt64 GetValue(TelbezoExtAttributeValueOnuCapabilities1 parent)
        {
            return parent.FEBitmap;
        }

		public override void SetValue(TelbezoExtAttributeValueOnuCapabilities1 parent, UInt64 value)
        {
            // Goes through the property, so PropertyChanged fires only when the value changes.
            parent.FEBitmap = value;
        }

		public override Boolean GetHasValue(TelbezoExtAttributeValueOnuCapabilities1 parent)
		{
            // Follows HasFEBitmap, which is false whenever the structure's width byte is 128 or
            // more.
            return parent.HasFEBitmap;
		}

	}
}
