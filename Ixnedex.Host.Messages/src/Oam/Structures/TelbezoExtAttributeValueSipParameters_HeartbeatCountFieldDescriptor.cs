using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Descriptor for the heartbeat count. It is a 16-bit value with no default and no range check
    /// at this level. It is edited independently of the heartbeat cycle.
    /// </summary>
    class TelbezoExtAttributeValueSipParameters_HeartbeatCountFieldDescriptor : FieldDescriptor<UInt16, TelbezoExtAttributeValueSipParameters>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoExtAttributeValueSipParameters_HeartbeatCountFieldDescriptor"/> class.
        /// </summary>
        public TelbezoExtAttributeValueSipParameters_HeartbeatCountFieldDescriptor()
            : base("HeartbeatCount",
                   "Heartbeat Count",
                   "Heartbeat Count")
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
        	// Returns the stored count unchanged.
        	return parent.HeartbeatCount;
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="value">The value.</param>
        public override void SetValue(TelbezoExtAttributeValueSipParameters parent, UInt16 value)
        {
        	// Writes through the parent property, so the parent handles change events.
        	parent.HeartbeatCount = value;
            
        }

        /// <summary>
        /// Gets the has value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public override bool GetHasValue(TelbezoExtAttributeValueSipParameters parent)
        {
            // Presence is decided by the parent and governs whether the field is treated as set.
            return parent.HasHeartbeatCount;
        }

        #endregion
    }
}
