using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Descriptor for the scheduling scheme. The parent writes this enum value as a single byte, so
    /// only values that fit in a byte survive a pack and unpack round trip.
    /// </summary>
    class TelbezoExtAttributeValueServiceSla_SchemeFieldDescriptor : FieldDescriptor<TelbezoOnuDbaSchedulingScheme, TelbezoExtAttributeValueServiceSla>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoExtAttributeValueServiceSla_SchemeFieldDescriptor"/> class.
        /// </summary>
        public TelbezoExtAttributeValueServiceSla_SchemeFieldDescriptor()
            : base("Scheme",
                   "Scheme",
                   "Best effort scheduling scheme")
        {
        }

        #endregion

        #region Overrides of FieldDescriptor<TelbezoOnuDbaSchedulingScheme,TelbezoExtAttributeValueServiceSla>

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public override TelbezoOnuDbaSchedulingScheme GetValue(TelbezoExtAttributeValueServiceSla parent)
        {
        	// Returns the enum value as stored. Unpacking can produce values that have no named
        	// member.
        	return parent.Scheme;
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="value">The value.</param>
        public override void SetValue(TelbezoExtAttributeValueServiceSla parent, TelbezoOnuDbaSchedulingScheme value)
        {
        	// Writes through the parent property, which owns change notification.
        	parent.Scheme = value;
            
        }

        /// <summary>
        /// Gets the has value.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public override bool GetHasValue(TelbezoExtAttributeValueServiceSla parent)
        {
            // Presence follows the parent's shared width rule, not the scheme value itself.
            return parent.HasScheme;
        }

        #endregion
    }
}
