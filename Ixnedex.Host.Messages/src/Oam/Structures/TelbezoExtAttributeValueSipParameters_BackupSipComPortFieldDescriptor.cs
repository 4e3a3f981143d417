using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Descriptor for the backup SIP server port. It is a 16-bit value with no declared default.
    /// Any value is accepted here, and the parent's BackupSipComPort members hold the data.
    /// </summary>
    class TelbezoExtAttributeValueSipParameters_BackupSipComPortFieldDescriptor : FieldDescriptor<UInt16, TelbezoExtAttributeValueSipParameters>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoExtAttributeValueSipParameters_BackupSipComPortFieldDescriptor"/> class.
        /// </summary>
        public TelbezoExtAttributeValueSipParameters_BackupSipComPortFieldDescriptor()
            : base("BackupSipComPort",
                   "Backup SIP Server COM Port",
                   "Backup SIP Proxy Server Com Port Number")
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
        	// Returns the stored backup port unchanged.
        	return parent.BackupSipComPort;
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="value">The value.</param>
        public override void SetValue(TelbezoExtAttributeValueSipParameters parent, UInt16 value)
        {
        	// Writes through the parent property, leaving change handling to the parent.
        	parent.BackupSipComPort = value;
            
        }

        /// <summary>
        /// Gets the has value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public override bool GetHasValue(TelbezoExtAttributeValueSipParameters parent)
        {
            // Presence is decided by the parent. An absent field is skipped when packing.
            return parent.HasBackupSipComPort;
        }

        #endregion
    }
}
