/*
 * Exposes the Width length byte of TelbezoExtAttributeValueAlarmAdminState read-only, because the
 * structure computes it from its fields.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Oam.Structures;
    internal class TelbezoExtAttributeValueAlarmAdminState_WidthFieldDescriptor : FieldDescriptor<byte,
		TelbezoExtAttributeValueAlarmAdminState>
    {
        public TelbezoExtAttributeValueAlarmAdminState_WidthFieldDescriptor() :
			base("Width", "Width", "") { }

        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }
        
		 /// <summary>
		 /// With ID, Config and no unparsed bytes this returns 2 + 4 = 6; a content total of
		 /// exactly 128 returns 0.
		 /// </summary>
		 public override byte GetValue( TelbezoExtAttributeValueAlarmAdminState parent )
        {
            return parent.Width;
        }
	}
}
