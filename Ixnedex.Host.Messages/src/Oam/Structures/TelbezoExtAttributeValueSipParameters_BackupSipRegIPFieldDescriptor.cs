using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Descriptor for the backup SIP registration server address. It has no default and maps onto
    /// the parent's BackupSipRegIP members. Its wire position and presence rules are owned by the
    /// parent structure.
    /// </summary>
    class TelbezoExtAttributeValueSipParameters_BackupSipRegIPFieldDescriptor : FieldDescriptor<Utilities.IpAddress, TelbezoExtAttributeValueSipParameters>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoExtAttributeValueSipParameters_BackupSipRegIPFieldDescriptor"/> class.
        /// </summary>
        public TelbezoExtAttributeValueSipParameters_BackupSipRegIPFieldDescriptor()
            : base("BackupSipRegIP",
                   "Backup SIP Registration Server IP",
                   "Backup SIP Registration Server IP")
        {
        }

        #endregion

        #region Overrides of FieldDescriptor<Utilities.IpAddress,TelbezoExtAttributeValueSipParameters>

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public override Utilities.IpAddress GetValue(TelbezoExtAttributeValueSipParameters parent)
        {
        	// Returns the parent's address object as stored.
        	return parent.BackupSipRegIP;
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="value">The value.</param>
        public override void SetValue(TelbezoExtAttributeValueSipParameters parent, Utilities.IpAddress value)
        {
        	// Assignment is delegated, so any notification is the parent's concern.
        	parent.BackupSipRegIP = value;
            
        }

        /// <summary>
        /// Gets the has value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public override bool GetHasValue(TelbezoExtAttributeValueSipParameters parent)
        {
            // Presence is decided by the parent and governs whether the field is treated as set.
            return parent.HasBackupSipRegIP;
        }

        #endregion
    }
}
