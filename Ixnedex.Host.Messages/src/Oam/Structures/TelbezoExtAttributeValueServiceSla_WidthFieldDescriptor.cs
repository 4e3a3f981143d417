using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Read-only descriptor for the service SLA width byte. CanSetValue is false because the width
    /// is normally derived from the fields. Assigning it would also change which fields count as
    /// present.
    /// </summary>
    class TelbezoExtAttributeValueServiceSla_WidthFieldDescriptor : FieldDescriptor<Byte, TelbezoExtAttributeValueServiceSla>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoExtAttributeValueServiceSla_WidthFieldDescriptor"/> class.
        /// </summary>
        public TelbezoExtAttributeValueServiceSla_WidthFieldDescriptor() : base("Width", "Width", "") {}

        #endregion

        #region Overrides of FieldDescriptor<Byte,TelbezoExtAttributeValueServiceSla>

        /// <summary>
        /// Gets a value indicating whether this instance can set value.
        /// </summary>
        /// <value><c>true</c> if this instance can set value; otherwise, <c>false</c>.</value>
        public override bool CanSetValue { get { return false; } }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public override Byte GetValue(TelbezoExtAttributeValueServiceSla parent)
        {
            // Reading the width can throw if the fields would take more than 128 bytes.
            return parent.Width;
        }

        #endregion
    }
}
