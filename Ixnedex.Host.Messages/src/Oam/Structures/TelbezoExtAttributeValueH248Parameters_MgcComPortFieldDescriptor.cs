using System;
using System.Linq;


using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Class Declaration

    /// <summary>
    /// Descriptor for TelbezoExtAttributeValueH248Parameters's MgcComPort field.
    /// </summary>
    class TelbezoExtAttributeValueH248Parameters_MgcComPortFieldDescriptor : FieldDescriptor<UInt16, TelbezoExtAttributeValueH248Parameters>
    {
        #region Constructors

        /// <summary>
        /// Parameterless Constructor
        /// </summary>
        public TelbezoExtAttributeValueH248Parameters_MgcComPortFieldDescriptor()
            : base("MgcComPort", "MGC COM Port Number", "Activate softswitch platform COM port number")
        { }

        #endregion




        #region IMessageFieldDescriptor_Specific<UInt16,TelbezoExtAttributeValueH248Parameters> Members

        /// <summary>
        /// Gets the value for this field within the specified parent
        /// </summary>
        /// <param name="parent">Parent object to GetValue from</param>
        public override UInt16 GetValue(TelbezoExtAttributeValueH248Parameters parent)
        {
            return parent.MgcComPort;
        }

        /// <summary>
        /// Sets the value for this field within the specified parent
        /// </summary>
        /// <param name="parent">Parent object to SetValue into</param>
        /// <param name="value">Value to assign to field</param>
        public override void SetValue(TelbezoExtAttributeValueH248Parameters parent, UInt16 value)
        {
            // Any 16-bit value is accepted; no range check is made here or in the parent.
            parent.MgcComPort = value;
        }

        /// <summary>
        /// Returns whether or not a valid value exists
        /// </summary>
        /// <param name="parent">Parent object to SetValue into</param>
        public override bool GetHasValue(TelbezoExtAttributeValueH248Parameters parent)
        {
            return parent.HasMgcComPort;
        }

        #endregion
    }

    #endregion
}
