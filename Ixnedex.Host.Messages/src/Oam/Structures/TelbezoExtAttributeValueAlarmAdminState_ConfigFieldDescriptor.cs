/*
 * Exposes the Config member of TelbezoExtAttributeValueAlarmAdminState to the framework as an
 * editable TelbezoEnabledState field, packed as four bytes after the ID.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Oam.Structures;
    internal class TelbezoExtAttributeValueAlarmAdminState_ConfigFieldDescriptor : FieldDescriptor<TelbezoEnabledState,
		TelbezoExtAttributeValueAlarmAdminState>
    {
        public TelbezoExtAttributeValueAlarmAdminState_ConfigFieldDescriptor() :
			base("Config", "Config", "Alarm configuration state") { }

        
		 public override TelbezoEnabledState GetValue( TelbezoExtAttributeValueAlarmAdminState parent )
        {
            return parent.Config;
        }
		public override void SetValue( TelbezoExtAttributeValueAlarmAdminState parent,
            TelbezoEnabledState value )
        {
            // This goes through the Config setter, so PropertyChanged is raised only when the
            // value differs from the current one.
            parent.Config = value;
        }
        
		/// <summary>
		/// Presence follows HasConfig, which is false once the cached width is 128 or more.
		/// </summary>
		public override bool GetHasValue( TelbezoExtAttributeValueAlarmAdminState parent )
        {
            return parent.HasConfig;
        }
	}
}
