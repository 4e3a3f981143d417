using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Descriptor for the active SIP proxy server address. There is no default, so editors start
    /// from whatever the parent holds. Get, set and presence all map onto the parent's
    /// ActiveSipProxyServer members.
    /// </summary>
    class TelbezoExtAttributeValueSipParameters_ActiveSipProxyServerFieldDescriptor : FieldDescriptor<Utilities.IpAddress, TelbezoExtAttributeValueSipParameters>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoExtAttributeValueSipParameters_ActiveSipProxyServerFieldDescriptor"/> class.
        /// </summary>
        public TelbezoExtAttributeValueSipParameters_ActiveSipProxyServerFieldDescriptor()
            : base("ActiveSipProxyServer",
                   "Active SIP Proxy Server",
                   "Active SIP Proxy Server")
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
        	// Returns the parent's address object as stored.
        	return parent.ActiveSipProxyServer;
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="value">The value.</param>
        public override void SetValue(TelbezoExtAttributeValueSipParameters parent, Utilities.IpAddress value)
        {
        	// The assignment is delegated, so the parent owns any notification or validation.
        	parent.ActiveSipProxyServer = value;
            
        }

        /// <summary>
        /// Gets the has value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public override bool GetHasValue(TelbezoExtAttributeValueSipParameters parent)
        {
            // Presence comes from the parent. A field that is not present is not written on the
            // wire.
            return parent.HasActiveSipProxyServer;
        }

        #endregion
    }
}
