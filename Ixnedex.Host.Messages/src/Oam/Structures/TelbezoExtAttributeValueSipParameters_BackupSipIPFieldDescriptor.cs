using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Descriptor for the backup SIP server address. It has no default, and editing goes through
    /// the parent's BackupSipIP property. It pairs with the backup port descriptor but is read and
    /// written independently.
    /// </summary>
    class TelbezoExtAttributeValueSipParameters_BackupSipIPFieldDescriptor : FieldDescriptor<Utilities.IpAddress, TelbezoExtAttributeValueSipParameters>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoExtAttributeValueSipParameters_BackupSipIPFieldDescriptor"/> class.
        /// </summary>
        public TelbezoExtAttributeValueSipParameters_BackupSipIPFieldDescriptor()
            : base("BackupSipIP",
                   "Backup SIP Server IP Address",
                   "Backup SIP agent server IP address")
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
        	// Returns the parent's address object without copying it here.
        	return parent.BackupSipIP;
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="value">The value.</param>
        public override void SetValue(TelbezoExtAttributeValueSipParameters parent, Utilities.IpAddress value)
        {
        	// Delegates the assignment, so notification and validation stay in the parent.
        	parent.BackupSipIP = value;
            
        }

        /// <summary>
        /// Gets the has value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public override bool GetHasValue(TelbezoExtAttributeValueSipParameters parent)
        {
            // Presence comes from the parent and decides whether the field counts as set.
            return parent.HasBackupSipIP;
        }

        #endregion
    }
}
