using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Descriptor for the active SIP registration server port. It is an unconstrained 16-bit value
    /// with no default. It is separate from the proxy and server ports even though all three are
    /// ports.
    /// </summary>
    class TelbezoExtAttributeValueSipParameters_ActiveSipRegistrationServerComPortFieldDescriptor : FieldDescriptor<UInt16, TelbezoExtAttributeValueSipParameters>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoExtAttributeValueSipParameters_ActiveSipRegistrationServerComPortFieldDescriptor"/> class.
        /// </summary>
        public TelbezoExtAttributeValueSipParameters_ActiveSipRegistrationServerComPortFieldDescriptor()
            : base("ActiveSipRegistrationServerComPort",
                   "Active SIP Registration Server COM Port",
                   "Active SIP registration server port number")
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
        	// Returns the stored registration port unchanged.
        	return parent.ActiveSipRegistrationServerComPort;
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="value">The value.</param>
        public override void SetValue(TelbezoExtAttributeValueSipParameters parent, UInt16 value)
        {
        	// Delegates to the parent property, which decides whether a change event is raised.
        	parent.ActiveSipRegistrationServerComPort = value;
            
        }

        /// <summary>
        /// Gets the has value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public override bool GetHasValue(TelbezoExtAttributeValueSipParameters parent)
        {
            // Presence comes from the parent. An absent field is not written when packing.
            return parent.HasActiveSipRegistrationServerComPort;
        }

        #endregion
    }
}
