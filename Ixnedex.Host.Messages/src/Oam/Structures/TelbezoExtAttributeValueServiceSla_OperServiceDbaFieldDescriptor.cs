using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Descriptor for the operation byte of the service SLA. It declares no default. Presence
    /// follows the parent's cached width rather than this field alone.
    /// </summary>
    class TelbezoExtAttributeValueServiceSla_OperServiceDbaFieldDescriptor : FieldDescriptor<Byte, TelbezoExtAttributeValueServiceSla>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoExtAttributeValueServiceSla_OperServiceDbaFieldDescriptor"/> class.
        /// </summary>
        public TelbezoExtAttributeValueServiceSla_OperServiceDbaFieldDescriptor()
            : base("OperServiceDba",
                   "Operation Of Service DBA",
                   "Operation of Service DBA")
        {
        }

        #endregion

        #region Overrides of FieldDescriptor<Byte,TelbezoExtAttributeValueServiceSla>

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public override Byte GetValue(TelbezoExtAttributeValueServiceSla parent)
        {
        	// Returns the stored byte as it is.
        	return parent.OperServiceDba;
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="value">The value.</param>
        public override void SetValue(TelbezoExtAttributeValueServiceSla parent, Byte value)
        {
        	// Writes through the parent property, which skips notification when the value is
        	// unchanged.
        	parent.OperServiceDba = value;
            
        }

        /// <summary>
        /// Gets the has value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public override bool GetHasValue(TelbezoExtAttributeValueServiceSla parent)
        {
            // True only while the parent's cached width is below 128, the same as every other
            // field of this structure.
            return parent.HasOperServiceDba;
        }

        #endregion
    }
}
