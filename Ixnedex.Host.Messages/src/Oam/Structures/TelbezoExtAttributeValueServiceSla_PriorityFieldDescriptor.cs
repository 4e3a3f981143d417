using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Descriptor for the priority byte. It declares no default, and any byte value is accepted.
    /// The description text does not limit what can be stored.
    /// </summary>
    class TelbezoExtAttributeValueServiceSla_PriorityFieldDescriptor : FieldDescriptor<Byte, TelbezoExtAttributeValueServiceSla>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoExtAttributeValueServiceSla_PriorityFieldDescriptor"/> class.
        /// </summary>
        public TelbezoExtAttributeValueServiceSla_PriorityFieldDescriptor()
            : base("Priority",
                   "Priority",
                   "High")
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
        	// Returns the stored priority byte.
        	return parent.Priority;
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="value">The value.</param>
        public override void SetValue(TelbezoExtAttributeValueServiceSla parent, Byte value)
        {
        	// Writes through the parent property, so an unchanged value raises no event.
        	parent.Priority = value;
            
        }

        /// <summary>
        /// Gets the has value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public override bool GetHasValue(TelbezoExtAttributeValueServiceSla parent)
        {
            // Presence follows the parent's cached width, the same as every other field of this
            // structure.
            return parent.HasPriority;
        }

        #endregion
    }
}
