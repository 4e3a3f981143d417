/*
 * Exposes the ID member of TelbezoExtAttributeValueAlarmAdminState as an editable
 * TelbezoOnuAlarmID field, packed as two bytes right after Width.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Oam.Structures;
    internal class TelbezoExtAttributeValueAlarmAdminState_IDFieldDescriptor : FieldDescriptor<TelbezoOnuAlarmID,
		TelbezoExtAttributeValueAlarmAdminState>
    {
        public TelbezoExtAttributeValueAlarmAdminState_IDFieldDescriptor() :
			base("ID", "Alarm ID", "Alarm ID") { }

        
		 public override TelbezoOnuAlarmID GetValue( TelbezoExtAttributeValueAlarmAdminState parent )
        {
            return parent.ID;
        }
		public override void SetValue( TelbezoExtAttributeValueAlarmAdminState parent,
            TelbezoOnuAlarmID value )
        {
            // This uses the ID setter, so PropertyChanged is raised only on a real change.
            parent.ID = value;
        }
        
		/// <summary>
		/// Presence follows HasID, which is false when the cached width is 128 or more, so the
		/// field is skipped.
		/// </summary>
		public override bool GetHasValue( TelbezoExtAttributeValueAlarmAdminState parent )
        {
            return parent.HasID;
        }
	}
}
