using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Descriptor for the active SIP server port. It is a plain 16-bit field with no default and no
    /// range limit at this level. All access goes to the parent's ActiveSipComPort members.
    /// </summary>
    class TelbezoExtAttributeValueSipParameters_ActiveSipComPortFieldDescriptor : FieldDescriptor<UInt16, TelbezoExtAttributeValueSipParameters>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoExtAttributeValueSipParameters_ActiveSipComPortFieldDescriptor"/> class.
        /// </summary>
        public TelbezoExtAttributeValueSipParameters_ActiveSipComPortFieldDescriptor()
            : base("ActiveSipComPort",
                   "Active SIP Server COM Port",
                   "Active SIP agent server port number")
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
        	// Returns the stored port number unchanged.
        	return parent.ActiveSipComPort;
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="value">The value.</param>
        public override void SetValue(TelbezoExtAttributeValueSipParameters parent, UInt16 value)
        {
        	// Writes through the parent property, so the parent decides what happens when the
        	// value is unchanged.
        	parent.ActiveSipComPort = value;
            
        }

        /// <summary>
        /// Gets the has value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public override bool GetHasValue(TelbezoExtAttributeValueSipParameters parent)
        {
            // Presence is owned by the parent. An absent field is not written on the wire.
            return parent.HasActiveSipComPort;
        }

        #endregion
    }
}
