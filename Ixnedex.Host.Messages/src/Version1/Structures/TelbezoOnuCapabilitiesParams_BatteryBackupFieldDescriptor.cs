using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// Describes the <see cref="TelbezoOnuCapabilitiesParams.BatteryBackup"/> field.
    /// </summary>
    internal class TelbezoOnuCapabilitiesParams_BatteryBackupFieldDescriptor : FieldDescriptor<bool,TelbezoOnuCapabilitiesParams>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoOnuCapabilitiesParams_BatteryBackupFieldDescriptor"/> class.
        /// </summary>
        public TelbezoOnuCapabilitiesParams_BatteryBackupFieldDescriptor()
            : base("BatteryBackup", "Battery Backup", "Supports battery backup")
        {
        }

        /// <summary>
        /// Retrieves the value of the <see cref="TelbezoOnuCapabilitiesParams.BatteryBackup"/> field of the object.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <returns>The value of the field.</returns>
        public override bool GetValue(TelbezoOnuCapabilitiesParams parent)
        {
            // Reads the flag straight from the parent with no null check, so a null parent throws
            // here.
            return parent.BatteryBackup;
        }

        /// <summary>
        /// Sets the value of the <see cref="TelbezoOnuCapabilitiesParams.BatteryBackup"/> field of the object.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <param name="value">The value to set.</param>
        public override void SetValue(TelbezoOnuCapabilitiesParams parent, bool value)
        {
            // Assigns the flag directly; any change notification comes from the parent's property
            // setter, not from this descriptor.
            parent.BatteryBackup = value;
        }
    }
}
