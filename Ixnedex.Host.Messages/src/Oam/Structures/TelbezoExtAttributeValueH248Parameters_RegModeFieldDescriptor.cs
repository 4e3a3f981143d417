using System.Linq;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Class Declaration

    /// <summary>
    /// Descriptor for TelbezoExtAttributeValueH248Parameters's RegMode field.
    /// </summary>
    class TelbezoExtAttributeValueH248Parameters_RegModeFieldDescriptor : FieldDescriptor<TelbezoH248RegMode, TelbezoExtAttributeValueH248Parameters>
    {
        #region Constructors

        /// <summary>
        /// Parameterless Constructor
        /// </summary>
        public TelbezoExtAttributeValueH248Parameters_RegModeFieldDescriptor()
            : base("RegMode", "Reg Mode", "H248 Reg Mode")
        { }

        #endregion




        #region IMessageFieldDescriptor_Specific<TelbezoH248RegMode,TelbezoExtAttributeValueH248Parameters> Members

        /// <summary>
        /// Gets the value for this field within the specified parent
        /// </summary>
        /// <param name="parent">Parent object to GetValue from</param>
        public override TelbezoH248RegMode GetValue(TelbezoExtAttributeValueH248Parameters parent)
        {
            return parent.RegMode;
        }

        /// <summary>
        /// Sets the value for this field within the specified parent
        /// </summary>
        /// <param name="parent">Parent object to SetValue into</param>
        /// <param name="value">Value to assign to field</param>
        public override void SetValue(TelbezoExtAttributeValueH248Parameters parent, TelbezoH248RegMode value)
        {
            // The enum is cast to one byte when packed, so only values up to 255 survive a round
            // trip.
            parent.RegMode = value;
        }

        /// <summary>
        /// Returns whether or not a valid value exists
        /// </summary>
        /// <param name="parent">Parent object to SetValue into</param>
        public override bool GetHasValue(TelbezoExtAttributeValueH248Parameters parent)
        {
            return parent.HasRegMode;
        }

        #endregion
    }

    #endregion
}
