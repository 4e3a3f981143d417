using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Descriptor for the SIP registration interval, a 32-bit value. The description mentions a
    /// default of 3600 seconds, but this descriptor does not override HasDefaultValue. Generic
    /// editors therefore get no default from it.
    /// </summary>
    class TelbezoExtAttributeValueSipParameters_SipRegistrationIntervalFieldDescriptor : FieldDescriptor<UInt32, TelbezoExtAttributeValueSipParameters>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoExtAttributeValueSipParameters_SipRegistrationIntervalFieldDescriptor"/> class.
        /// </summary>
        public TelbezoExtAttributeValueSipParameters_SipRegistrationIntervalFieldDescriptor()
            : base("SipRegistrationInterval",
                   "SIP Registration Interval",
                   "Registration refresh cycle, unit is second, and the default value is 3600s")
        {
        }

        #endregion

        #region Overrides of FieldDescriptor<UInt32,TelbezoExtAttributeValueSipParameters>

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public override UInt32 GetValue(TelbezoExtAttributeValueSipParameters parent)
        {
        	// Returns the interval exactly as stored, with no unit conversion.
        	return parent.SipRegistrationInterval;
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="value">The value.</param>
        public override void SetValue(TelbezoExtAttributeValueSipParameters parent, UInt32 value)
        {
        	// Writes through the parent property, so no range checking happens here.
        	parent.SipRegistrationInterval = value;
            
        }

        /// <summary>
        /// Gets the has value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public override bool GetHasValue(TelbezoExtAttributeValueSipParameters parent)
        {
            // Presence comes from the parent. An absent interval is not written on the wire.
            return parent.HasSipRegistrationInterval;
        }

        #endregion
    }
}
