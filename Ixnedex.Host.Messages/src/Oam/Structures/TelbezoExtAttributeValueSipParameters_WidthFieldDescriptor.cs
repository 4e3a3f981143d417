using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Read-only descriptor for the width byte of the SIP parameter structure. CanSetValue is
    /// false, so generic editors can show the width but never edit it. The width comes from the
    /// parent's Width property, which the parent derives from its own fields.
    /// </summary>
    class TelbezoExtAttributeValueSipParameters_WidthFieldDescriptor : FieldDescriptor<Byte, TelbezoExtAttributeValueSipParameters>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoExtAttributeValueSipParameters_WidthFieldDescriptor"/> class.
        /// </summary>
        public TelbezoExtAttributeValueSipParameters_WidthFieldDescriptor() : base("Width", "Width", "") {}

        #endregion

        #region Overrides of FieldDescriptor<Byte,TelbezoExtAttributeValueSipParameters>

        /// <summary>
        /// Gets a value indicating whether this instance can set value.
        /// </summary>
        /// <value><c>true</c> if this instance can set value; otherwise, <c>false</c>.</value>
        public override bool CanSetValue { get { return false; } }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public override Byte GetValue(TelbezoExtAttributeValueSipParameters parent)
        {
            // The parent supplies this value when asked. The descriptor keeps no state, so one
            // instance can describe any number of parents.
            return parent.Width;
        }

        #endregion
    }
}
