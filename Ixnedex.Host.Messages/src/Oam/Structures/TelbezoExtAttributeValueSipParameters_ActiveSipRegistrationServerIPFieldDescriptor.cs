using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Descriptor for the active SIP registration server address. It has no default value. The
    /// display name and the description wording differ, but both refer to the same parent property,
    /// ActiveSipRegistrationServerIP.
    /// </summary>
    class TelbezoExtAttributeValueSipParameters_ActiveSipRegistrationServerIPFieldDescriptor : FieldDescriptor<Utilities.IpAddress, TelbezoExtAttributeValueSipParameters>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoExtAttributeValueSipParameters_ActiveSipRegistrationServerIPFieldDescriptor"/> class.
        /// </summary>
        public TelbezoExtAttributeValueSipParameters_ActiveSipRegistrationServerIPFieldDescriptor()
            : base("ActiveSipRegistrationServerIP",
                   "Active SIP Registration Server IP",
                   "SIP Register Server IP")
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
        	return parent.ActiveSipRegistrationServerIP;
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="value">The value.</param>
        public override void SetValue(TelbezoExtAttributeValueSipParameters parent, Utilities.IpAddress value)
        {
        	// Writes through the parent property, so the parent handles notification.
        	parent.ActiveSipRegistrationServerIP = value;
            
        }

        /// <summary>
        /// Gets the has value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public override bool GetHasValue(TelbezoExtAttributeValueSipParameters parent)
        {
            // Presence is owned by the parent and decides whether editors show the field as set.
            return parent.HasActiveSipRegistrationServerIP;
        }

        #endregion
    }
}
