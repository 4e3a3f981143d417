/*
 * Exposes the BatteryBackup byte of TelbezoExtAttributeValueOnuCapabilities1 to the descriptor
 * framework as a readable and writable field. Reads and writes go straight to the parent's
 * BatteryBackup property. The parent's HasBatteryBackup decides whether the field is reported as
 * present.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region FIELD DESCRIPTORS
    /// Field Descriptor for BatteryBackup
    internal class TelbezoExtAttributeValueOnuCapabilities1_BatteryBackupFieldDescriptor : FieldDescriptor<byte, TelbezoExtAttributeValueOnuCapabilities1>
    {
        #region Constructors
        /// <summary>
        /// Describes the BatteryBackup byte of TelbezoExtAttributeValueOnuCapabilities1 for editors and
        /// display, under the display name "Battery Backup".
        /// </summary>
        public TelbezoExtAttributeValueOnuCapabilities1_BatteryBackupFieldDescriptor()
            : base("BatteryBackup", "Battery Backup"){}
        #endregion
        #region Public Methods
        public override byte GetValue(TelbezoExtAttributeValueOnuCapabilities1 parent) 
        {
            return parent.BatteryBackup;
        }
        public override void SetValue(TelbezoExtAttributeValueOnuCapabilities1 parent, byte value) 
        {
            parent.BatteryBackup = value;
        }
        /// <summary>
        /// Presence is kept separate from GetValue, which returns the stored byte whether or not
        /// HasBatteryBackup is true.
        /// </summary>
        public override bool GetHasValue(TelbezoExtAttributeValueOnuCapabilities1 parent)
        {
            return parent.HasBatteryBackup;
        }
        #endregion
    }
    #endregion
}
