using System.Linq;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Class Declaration

    /// <summary>
    /// Descriptor for TelbezoExtAttributeValueH248Parameters's BackupMgcIP field.
    /// </summary>
    class TelbezoExtAttributeValueH248Parameters_BackupMgcIPFieldDescriptor : FieldDescriptor<IpAddress, TelbezoExtAttributeValueH248Parameters>
    {
        #region Constructors

        /// <summary>
        /// Parameterless Constructor
        /// </summary>
        public TelbezoExtAttributeValueH248Parameters_BackupMgcIPFieldDescriptor()
            : base("BackupMgcIP", "Backup MGC IP Address", "Backup softswitch platform IP address. If it is 0x00000000, dual homing is not enable")
        { }

        #endregion

        #region IMessageFieldDescriptor_Specific<IpAddress,TelbezoExtAttributeValueH248Parameters> Members

        /// <summary>
        /// Gets the value for this field within the specified parent
        /// </summary>
        /// <param name="parent">Parent object to GetValue from</param>
        public override IpAddress GetValue(TelbezoExtAttributeValueH248Parameters parent)
        {
            // Returns the parent's live object, so edits to it change the parent directly.
            return parent.BackupMgcIP;
        }

        /// <summary>
        /// Sets the value for this field within the specified parent
        /// </summary>
        /// <param name="parent">Parent object to SetValue into</param>
        /// <param name="value">Value to assign to field</param>
        public override void SetValue(TelbezoExtAttributeValueH248Parameters parent, IpAddress value)
        {
            // Throws ArgumentNullException on null, through the parent's setter.
            parent.BackupMgcIP = value;
        }

        /// <summary>
        /// Returns whether or not a valid value exists
        /// </summary>
        /// <param name="parent">Parent object to SetValue into</param>
        public override bool GetHasValue(TelbezoExtAttributeValueH248Parameters parent)
        {
            return parent.HasBackupMgcIP;
        }

        #endregion
    }

    #endregion
}
