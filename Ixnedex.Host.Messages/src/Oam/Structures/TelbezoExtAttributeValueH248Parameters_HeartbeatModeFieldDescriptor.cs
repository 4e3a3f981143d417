using System.Linq;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Class Declaration

    /// <summary>
    /// Descriptor for TelbezoExtAttributeValueH248Parameters's HeartbeatMode field.
    /// </summary>
    class TelbezoExtAttributeValueH248Parameters_HeartbeatModeFieldDescriptor : FieldDescriptor<TelbezoH248HeartbeatMode, TelbezoExtAttributeValueH248Parameters>
    {
        #region Constructors

        /// <summary>
        /// Parameterless Constructor
        /// </summary>
        public TelbezoExtAttributeValueH248Parameters_HeartbeatModeFieldDescriptor()
            : base("HeartbeatMode", "Heartbeat Mode", "Heartbeat Mode")
        { }

        #endregion




        #region IMessageFieldDescriptor_Specific<TelbezoH248HeartbeatMode,TelbezoExtAttributeValueH248Parameters> Members

        /// <summary>
        /// Gets the value for this field within the specified parent
        /// </summary>
        /// <param name="parent">Parent object to GetValue from</param>
        public override TelbezoH248HeartbeatMode GetValue(TelbezoExtAttributeValueH248Parameters parent)
        {
            return parent.HeartbeatMode;
        }

        /// <summary>
        /// Sets the value for this field within the specified parent
        /// </summary>
        /// <param name="parent">Parent object to SetValue into</param>
        /// <param name="value">Value to assign to field</param>
        public override void SetValue(TelbezoExtAttributeValueH248Parameters parent, TelbezoH248HeartbeatMode value)
        {
            // Packed as a single byte, so any underlying value above 255 is truncated.
            parent.HeartbeatMode = value;
        }

        /// <summary>
        /// Returns whether or not a valid value exists
        /// </summary>
        /// <param name="parent">Parent object to SetValue into</param>
        public override bool GetHasValue(TelbezoExtAttributeValueH248Parameters parent)
        {
            return parent.HasHeartbeatMode;
        }

        #endregion
    }

    #endregion
}
