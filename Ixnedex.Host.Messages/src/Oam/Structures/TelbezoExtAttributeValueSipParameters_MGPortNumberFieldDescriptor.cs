using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Descriptor for the media gateway port number. It is the only SIP field shown here that
    /// declares a default. Generic editors can offer 5060 when creating a new value or resetting
    /// one, instead of zero.
    /// </summary>
    class TelbezoExtAttributeValueSipParameters_MGPortNumberFieldDescriptor : FieldDescriptor<UInt16, TelbezoExtAttributeValueSipParameters>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoExtAttributeValueSipParameters_MGPortNumberFieldDescriptor"/> class.
        /// </summary>
        public TelbezoExtAttributeValueSipParameters_MGPortNumberFieldDescriptor()
            : base("MGPortNumber",
                   "MG Port Number",
                   "MG Port Number")
        {
        }

        #endregion

        #region Overrides of FieldDescriptor<UInt16,TelbezoExtAttributeValueSipParameters>

        /// <summary>
        /// Gets a value indicating whether this instance has default value.
        /// </summary>
        /// <value><c>true</c> if this instance has default value; otherwise, <c>false</c>.</value>
        public override bool HasDefaultValue { get { return true; } }

        /// <summary>
        /// Gets the default value.
        /// </summary>
        /// <value>The default value.</value>
        public override UInt16 DefaultValue { get { return 5060; } }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public override UInt16 GetValue(TelbezoExtAttributeValueSipParameters parent)
        {
            // Reads the port straight from the parent. No range checking happens here, so any
            // 16-bit value passes through.
            return parent.MGPortNumber;
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="value">The value.</param>
        public override void SetValue(TelbezoExtAttributeValueSipParameters parent, UInt16 value)
        {
            // The parent's setter handles change notification, so the descriptor does not raise
            // its own events.
            parent.MGPortNumber = value;
        }

        /// <summary>
        /// Gets the has value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public override bool GetHasValue(TelbezoExtAttributeValueSipParameters parent)
        {
            // Presence is decided by the parent. A field that is not present is omitted when
            // packing, so editors should not treat its value as meaningful.
            return parent.HasMGPortNumber;
        }

        #endregion
    }
}
