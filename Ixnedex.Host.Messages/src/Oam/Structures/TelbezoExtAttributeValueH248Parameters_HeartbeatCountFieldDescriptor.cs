using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Class Declaration

    /// <summary>
    /// Descriptor for TelbezoExtAttributeValueH248Parameters's HeartbeatCount field.
    /// </summary>
    class TelbezoExtAttributeValueH248Parameters_HeartbeatCountFieldDescriptor : FieldDescriptor<Byte, TelbezoExtAttributeValueH248Parameters>
    {
        #region Constructors

        /// <summary>
        /// Parameterless Constructor
        /// </summary>
        public TelbezoExtAttributeValueH248Parameters_HeartbeatCountFieldDescriptor()
            : base("HeartbeatCount", "Heartbeat Count", "Heartbeat Count")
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
        public override Byte DefaultValue
        { 
                get { 
                    // Must stay in step with the constructor default of 3 in the parent.
                    Byte retValue = 3;
                    return retValue;
                }
        }
        #endregion


        #region IMessageFieldDescriptor_Specific<Byte,TelbezoExtAttributeValueH248Parameters> Members

        /// <summary>
        /// Gets the value for this field within the specified parent
        /// </summary>
        /// <param name="parent">Parent object to GetValue from</param>
        public override Byte GetValue(TelbezoExtAttributeValueH248Parameters parent)
        {
            return parent.HeartbeatCount;
        }

        /// <summary>
        /// Sets the value for this field within the specified parent
        /// </summary>
        /// <param name="parent">Parent object to SetValue into</param>
        /// <param name="value">Value to assign to field</param>
        public override void SetValue(TelbezoExtAttributeValueH248Parameters parent, Byte value)
        {
            parent.HeartbeatCount = value;
        }

        /// <summary>
        /// Returns whether or not a valid value exists
        /// </summary>
        /// <param name="parent">Parent object to SetValue into</param>
        public override bool GetHasValue(TelbezoExtAttributeValueH248Parameters parent)
        {
            return parent.HasHeartbeatCount;
        }

        #endregion
    }

    #endregion
}
