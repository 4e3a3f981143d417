using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Descriptor for the outbound server port. It is an unconstrained 16-bit value with no
    /// default. It is read and written independently of the outbound address descriptor.
    /// </summary>
    class TelbezoExtAttributeValueSipParameters_OutboundServerPortFieldDescriptor : FieldDescriptor<UInt16, TelbezoExtAttributeValueSipParameters>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoExtAttributeValueSipParameters_OutboundServerPortFieldDescriptor"/> class.
        /// </summary>
        public TelbezoExtAttributeValueSipParameters_OutboundServerPortFieldDescriptor()
            : base("OutboundServerPort",
                   "Outbound Server Port Number",
                   "Out Bound Server Port Number")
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
        	// Returns the stored outbound port unchanged.
        	return parent.OutboundServerPort;
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="value">The value.</param>
        public override void SetValue(TelbezoExtAttributeValueSipParameters parent, UInt16 value)
        {
        	// Writes through the parent property, so the parent handles unchanged values and
        	// notification.
        	parent.OutboundServerPort = value;
            
        }

        /// <summary>
        /// Gets the has value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public override bool GetHasValue(TelbezoExtAttributeValueSipParameters parent)
        {
            // Presence comes from the parent. An absent field is not written when packing.
            return parent.HasOutboundServerPort;
        }

        #endregion
    }
}
