using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Descriptor for the 32-bit cycle length. It takes four bytes of the width, and no unit or
    /// range is applied at this level.
    /// </summary>
    class TelbezoExtAttributeValueServiceSla_CycleLengthFieldDescriptor : FieldDescriptor<UInt32, TelbezoExtAttributeValueServiceSla>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoExtAttributeValueServiceSla_CycleLengthFieldDescriptor"/> class.
        /// </summary>
        public TelbezoExtAttributeValueServiceSla_CycleLengthFieldDescriptor()
            : base("CycleLength",
                   "Cycle Length",
                   "Cycle Length")
        {
        }

        #endregion

        #region Overrides of FieldDescriptor<UInt32,TelbezoExtAttributeValueServiceSla>

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public override UInt32 GetValue(TelbezoExtAttributeValueServiceSla parent)
        {
        	// Returns the stored value without conversion.
        	return parent.CycleLength;
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="value">The value.</param>
        public override void SetValue(TelbezoExtAttributeValueServiceSla parent, UInt32 value)
        {
        	// Writes through the parent property, which skips notification when the value is
        	// unchanged.
        	parent.CycleLength = value;
            
        }

        /// <summary>
        /// Gets the has value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public override bool GetHasValue(TelbezoExtAttributeValueServiceSla parent)
        {
            // Presence follows the parent's shared width rule.
            return parent.HasCycleLength;
        }

        #endregion
    }
}
