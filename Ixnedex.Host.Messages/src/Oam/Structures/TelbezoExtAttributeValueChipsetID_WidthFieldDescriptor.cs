/*
 * Exposes the Width byte of TelbezoExtAttributeValueChipsetID read-only, because the structure
 * computes it from its content.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Oam.Structures;
    internal class TelbezoExtAttributeValueChipsetID_WidthFieldDescriptor : FieldDescriptor<byte,
		TelbezoExtAttributeValueChipsetID>
    {
        public TelbezoExtAttributeValueChipsetID_WidthFieldDescriptor() :
			base("Width", "Width", "") { }

        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }
        
		 /// <summary>
		 /// A cached width of 128 or more comes back unchanged, and content of exactly 128 bytes
		 /// returns 0.
		 /// </summary>
		 public override byte GetValue( TelbezoExtAttributeValueChipsetID parent )
        {
            return parent.Width;
        }
	}
}
