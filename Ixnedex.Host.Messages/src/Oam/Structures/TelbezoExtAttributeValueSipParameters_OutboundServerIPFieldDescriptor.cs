using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Descriptor for the outbound server address. It has no default value. The display name and
    /// description spell "outbound" differently, but both describe the parent's OutboundServerIP
    /// property.
    /// </summary>
    class TelbezoExtAttributeValueSipParameters_OutboundServerIPFieldDescriptor : FieldDescriptor<Utilities.IpAddress, TelbezoExtAttributeValueSipParameters>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoExtAttributeValueSipParameters_OutboundServerIPFieldDescriptor"/> class.
        /// </summary>
        public TelbezoExtAttributeValueSipParameters_OutboundServerIPFieldDescriptor()
            : base("OutboundServerIP",
                   "Outbound Server IP Address",
                   "Out Bound Server IP")
        {
        }

        #endregion

        #region Overrides of FieldDescriptor<Utilities.IpAddress,TelbezoExtAttributeValueSipParameters>

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public override Utilities.IpAddress GetValue(TelbezoExtAttributeValueSipParameters parent)
        {
        	// Returns the parent's stored address object.
        	return parent.OutboundServerIP;
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="value">The value.</param>
        public override void SetValue(TelbezoExtAttributeValueSipParameters parent, Utilities.IpAddress value)
        {
        	// Delegates the assignment so the parent keeps ownership of notification.
        	parent.OutboundServerIP = value;
            
        }

        /// <summary>
        /// Gets the has value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public override bool GetHasValue(TelbezoExtAttributeValueSipParameters parent)
        {
            // Presence is decided by the parent and controls whether editors treat the field as
            // set.
            return parent.HasOutboundServerIP;
        }

        #endregion
    }
}
