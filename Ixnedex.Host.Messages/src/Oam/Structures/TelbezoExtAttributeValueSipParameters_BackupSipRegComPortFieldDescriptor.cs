using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Descriptor for the backup SIP registration server port. It is a 16-bit value with no
    /// declared default and no range check here. The parent's BackupSipRegComPort members hold the
    /// data.
    /// </summary>
    class TelbezoExtAttributeValueSipParameters_BackupSipRegComPortFieldDescriptor : FieldDescriptor<UInt16, TelbezoExtAttributeValueSipParameters>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoExtAttributeValueSipParameters_BackupSipRegComPortFieldDescriptor"/> class.
        /// </summary>
        public TelbezoExtAttributeValueSipParameters_BackupSipRegComPortFieldDescriptor()
            : base("BackupSipRegComPort",
                   "Backup SIP Registration Server COM Port",
                   "Backup SIP Registration Server Com Port Number")
        {
        }

        #endregion

        #region Overrides of FieldDescriptor<UInt16,TelbezoExtAttributeValueSipParameters>

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public override UInt16 GetValue(TelbezoExtAttributeValueSipParameters parent)
        {
        	// Returns the stored backup registration port.
        	return parent.BackupSipRegComPort;
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="value">The value.</param>
        public override void SetValue(TelbezoExtAttributeValueSipParameters parent, UInt16 value)
        {
        	// Writes through the parent property, leaving change handling to the parent.
        	parent.BackupSipRegComPort = value;
            
        }

        /// <summary>
        /// Gets the has value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public override bool GetHasValue(TelbezoExtAttributeValueSipParameters parent)
        {
            // Presence comes from the parent. An absent field is not written on the wire.
            return parent.HasBackupSipRegComPort;
        }

        #endregion
    }
}
