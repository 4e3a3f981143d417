/*
 * Gives the framework named access to the T38 mode of a fax/modem configuration, and reports
 * whether that value is present.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    using Ixnedex.Host.MessageFramework;

    internal class TelbezoExtAttributeValueFaxModemConfiguration_VoiceT38EnableFieldDescriptor : FieldDescriptor<TelbezoVoiceT38Mode, TelbezoExtAttributeValueFaxModemConfiguration>
    {
        #region Constructors

        /// <summary>
        /// The field name VoiceT38Enable matches the parent property that this descriptor reads and
        /// writes.
        /// </summary>
        public TelbezoExtAttributeValueFaxModemConfiguration_VoiceT38EnableFieldDescriptor()
            : base("VoiceT38Enable",
            "Voice T38 Enable",
            "Telbezo Voice T38 Enable Mode")
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Reads the property without checking GetHasValue.
        /// </summary>
        public override TelbezoVoiceT38Mode GetValue(TelbezoExtAttributeValueFaxModemConfiguration parent)
        {
            return parent.VoiceT38Enable;
        }

        /// <summary>
        /// Writes through the parent's VoiceT38Enable property.
        /// </summary>
        public override void SetValue(TelbezoExtAttributeValueFaxModemConfiguration parent, TelbezoVoiceT38Mode value)
        {
            parent.VoiceT38Enable = value;
        }

        /// <summary>
        /// Presence comes from the parent's HasVoiceT38Enable.
        /// </summary>
        public override bool GetHasValue(TelbezoExtAttributeValueFaxModemConfiguration parent)
        {
            return parent.HasVoiceT38Enable;
        }

        #endregion
    }
}
