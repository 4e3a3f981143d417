using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Boolean descriptor for the heartbeat switch setting. Because of the name, true means
    /// disabling. Editors should keep that inverted sense rather than treat the value as an enable
    /// flag.
    /// </summary>
    class TelbezoExtAttributeValueSipParameters_DisableHeartbeatSwitchFieldDescriptor : FieldDescriptor<bool, TelbezoExtAttributeValueSipParameters>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoExtAttributeValueSipParameters_DisableHeartbeatSwitchFieldDescriptor"/> class.
        /// </summary>
        public TelbezoExtAttributeValueSipParameters_DisableHeartbeatSwitchFieldDescriptor()
            : base("DisableHeartbeatSwitch",
                   "Disable Heartbeat Switch",
                   "Disable Heartbeat Switch Feature")
        {
        }

        #endregion

        #region Overrides of FieldDescriptor<bool,TelbezoExtAttributeValueSipParameters>

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public override bool GetValue(TelbezoExtAttributeValueSipParameters parent)
        {
        	// Returns the flag as stored. How it maps to a wire byte is decided by the parent.
        	return parent.DisableHeartbeatSwitch;
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="value">The value.</param>
        public override void SetValue(TelbezoExtAttributeValueSipParameters parent, bool value)
        {
        	// Writes through the parent property, which owns change notification.
        	parent.DisableHeartbeatSwitch = value;
            
        }

        /// <summary>
        /// Gets the has value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public override bool GetHasValue(TelbezoExtAttributeValueSipParameters parent)
        {
            // Presence is decided by the parent and controls whether the flag counts as set.
            return parent.HasDisableHeartbeatSwitch;
        }

        #endregion
    }
}
