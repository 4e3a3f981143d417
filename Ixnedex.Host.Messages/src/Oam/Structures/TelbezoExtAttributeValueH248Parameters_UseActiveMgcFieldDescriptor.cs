using System.Linq;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Class Declaration

    /// <summary>
    /// Descriptor for TelbezoExtAttributeValueH248Parameters's UseActiveMgc field.
    /// </summary>
    class TelbezoExtAttributeValueH248Parameters_UseActiveMgcFieldDescriptor : FieldDescriptor<bool, TelbezoExtAttributeValueH248Parameters>
    {
        #region Constructors

        /// <summary>
        /// Parameterless Constructor
        /// </summary>
        public TelbezoExtAttributeValueH248Parameters_UseActiveMgcFieldDescriptor()
            : base("UseActiveMgc", "Use Active MGC", "Should we use the active softswitch platform instead of the backup?")
        { }

        #endregion

        #region IMessageFieldDescriptor_Specific<bool,TelbezoExtAttributeValueH248Parameters> Members

        /// <summary>
        /// Gets the value for this field within the specified parent
        /// </summary>
        /// <param name="parent">Parent object to GetValue from</param>
        public override bool GetValue(TelbezoExtAttributeValueH248Parameters parent)
        {
            return parent.UseActiveMgc;
        }

        /// <summary>
        /// Sets the value for this field within the specified parent
        /// </summary>
        /// <param name="parent">Parent object to SetValue into</param>
        /// <param name="value">Value to assign to field</param>
        public override void SetValue(TelbezoExtAttributeValueH248Parameters parent, bool value)
        {
            // Goes on the wire as a single byte, 0 or 1.
            parent.UseActiveMgc = value;
        }

        /// <summary>
        /// Returns whether or not a valid value exists
        /// </summary>
        /// <param name="parent">Parent object to SetValue into</param>
        public override bool GetHasValue(TelbezoExtAttributeValueH248Parameters parent)
        {
            return parent.HasUseActiveMgc;
        }

        #endregion
    }

    #endregion
}
