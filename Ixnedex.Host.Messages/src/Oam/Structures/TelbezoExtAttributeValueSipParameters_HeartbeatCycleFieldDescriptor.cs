using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Descriptor for the heartbeat cycle. It is a 16-bit value with no default and no unit or
    /// range stated here. The parent's HeartbeatCycle members hold the data.
    /// </summary>
    class TelbezoExtAttributeValueSipParameters_HeartbeatCycleFieldDescriptor : FieldDescriptor<UInt16, TelbezoExtAttributeValueSipParameters>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoExtAttributeValueSipParameters_HeartbeatCycleFieldDescriptor"/> class.
        /// </summary>
        public TelbezoExtAttributeValueSipParameters_HeartbeatCycleFieldDescriptor()
            : base("HeartbeatCycle",
                   "Heartbeat Cycle",
                   "Heartbeat Cycle")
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
        	// Returns the stored cycle value unchanged.
        	return parent.HeartbeatCycle;
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="value">The value.</param>
        public override void SetValue(TelbezoExtAttributeValueSipParameters parent, UInt16 value)
        {
        	// Delegates to the parent property, leaving notification to the parent.
        	parent.HeartbeatCycle = value;
            
        }

        /// <summary>
        /// Gets the has value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public override bool GetHasValue(TelbezoExtAttributeValueSipParameters parent)
        {
            // Presence comes from the parent. An absent field is skipped when packing.
            return parent.HasHeartbeatCycle;
        }

        #endregion
    }
}
