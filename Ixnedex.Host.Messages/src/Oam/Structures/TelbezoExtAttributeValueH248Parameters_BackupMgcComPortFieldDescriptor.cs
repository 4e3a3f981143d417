using System;
using System.Linq;


using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Class Declaration

    /// <summary>
    /// Descriptor for TelbezoExtAttributeValueH248Parameters's BackupMgcComPort field.
    /// </summary>
    class TelbezoExtAttributeValueH248Parameters_BackupMgcComPortFieldDescriptor : FieldDescriptor<UInt16, TelbezoExtAttributeValueH248Parameters>
    {
        #region Constructors

        /// <summary>
        /// Parameterless Constructor
        /// </summary>
        public TelbezoExtAttributeValueH248Parameters_BackupMgcComPortFieldDescriptor()
            : base("BackupMgcComPort", "Backup MGC COM Port Number", "Backup softswitch platform COM port number, if it is 0, dual homing is not enabled")
        { }

        #endregion




        #region IMessageFieldDescriptor_Specific<UInt16,TelbezoExtAttributeValueH248Parameters> Members

        /// <summary>
        /// Gets the value for this field within the specified parent
        /// </summary>
        /// <param name="parent">Parent object to GetValue from</param>
        public override UInt16 GetValue(TelbezoExtAttributeValueH248Parameters parent)
        {
            return parent.BackupMgcComPort;
        }

        /// <summary>
        /// Sets the value for this field within the specified parent
        /// </summary>
        /// <param name="parent">Parent object to SetValue into</param>
        /// <param name="value">Value to assign to field</param>
        public override void SetValue(TelbezoExtAttributeValueH248Parameters parent, UInt16 value)
        {
            // 0 is accepted like any other value; nothing here enforces the dual-homing meaning
            // given in the description.
            parent.BackupMgcComPort = value;
        }

        /// <summary>
        /// Returns whether or not a valid value exists
        /// </summary>
        /// <param name="parent">Parent object to SetValue into</param>
        public override bool GetHasValue(TelbezoExtAttributeValueH248Parameters parent)
        {
            return parent.HasBackupMgcComPort;
        }

        #endregion
    }

    #endregion
}
