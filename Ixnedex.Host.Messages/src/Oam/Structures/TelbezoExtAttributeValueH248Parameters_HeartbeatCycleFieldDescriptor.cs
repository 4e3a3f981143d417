using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Class Declaration

    /// <summary>
    /// Descriptor for TelbezoExtAttributeValueH248Parameters's HeartbeatCycle field.
    /// </summary>
    class TelbezoExtAttributeValueH248Parameters_HeartbeatCycleFieldDescriptor : FieldDescriptor<UInt16, TelbezoExtAttributeValueH248Parameters>
    {
        #region Constructors

        /// <summary>
        /// Parameterless Constructor
        /// </summary>
        public TelbezoExtAttributeValueH248Parameters_HeartbeatCycleFieldDescriptor()
            : base("HeartbeatCycle", "Heartbeat Cycle", "Heartbeat Cycle")
        { }

        #endregion

        #region Has Default Value

                /// <summary>
        /// Returns whether or not a default value is supported.
        /// </summary>
        public override bool HasDefaultValue 
            { 
                get { return true; }
            } 

        /// <summary>
        /// Returns the default value for this field
        /// </summary>
        public override UInt16 DefaultValue
        { 
                get { 
                    // Must stay in step with the constructor default of 60 in the parent.
                    UInt16 retValue = 60;
                    return retValue;
                }
        }
        #endregion


        #region IMessageFieldDescriptor_Specific<UInt16,TelbezoExtAttributeValueH248Parameters> Members

        /// <summary>
        /// Gets the value for this field within the specified parent
        /// </summary>
        /// <param name="parent">Parent object to GetValue from</param>
        public override UInt16 GetValue(TelbezoExtAttributeValueH248Parameters parent)
        {
            return parent.HeartbeatCycle;
        }

        /// <summary>
        /// Sets the value for this field within the specified parent
        /// </summary>
        /// <param name="parent">Parent object to SetValue into</param>
        /// <param name="value">Value to assign to field</param>
        public override void SetValue(TelbezoExtAttributeValueH248Parameters parent, UInt16 value)
        {
            parent.HeartbeatCycle = value;
        }

        /// <summary>
        /// Returns whether or not a valid value exists
        /// </summary>
        /// <param name="parent">Parent object to SetValue into</param>
        public override bool GetHasValue(TelbezoExtAttributeValueH248Parameters parent)
        {
            return parent.HasHeartbeatCycle;
        }

        #endregion
    }

    #endregion
}
