using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Descriptor for the active SIP server address. It declares no default, so a generic editor
    /// has nothing to offer for a new instance. Get, set and presence all go to the matching parent
    /// properties.
    /// </summary>
    class TelbezoExtAttributeValueSipParameters_ActiveSipIPFieldDescriptor : FieldDescriptor<Utilities.IpAddress, TelbezoExtAttributeValueSipParameters>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoExtAttributeValueSipParameters_ActiveSipIPFieldDescriptor"/> class.
        /// </summary>
        public TelbezoExtAttributeValueSipParameters_ActiveSipIPFieldDescriptor()
            : base("ActiveSipIP",
                   "Active SIP Server IP Address",
                   "Active SIP agent server IP address")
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
        	// Returns the parent's address object as it is. Changes made through it depend on how
        	// the parent stores the address.
        	return parent.ActiveSipIP;
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="value">The value.</param>
        public override void SetValue(TelbezoExtAttributeValueSipParameters parent, Utilities.IpAddress value)
        {
        	// Assignment goes through the parent property, which owns any notification or
        	// validation.
        	parent.ActiveSipIP = value;
            
        }

        /// <summary>
        /// Gets the has value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public override bool GetHasValue(TelbezoExtAttributeValueSipParameters parent)
        {
            // Presence comes from the parent and controls whether a generic display treats the
            // field as set.
            return parent.HasActiveSipIP;
        }

        #endregion
    }
}
