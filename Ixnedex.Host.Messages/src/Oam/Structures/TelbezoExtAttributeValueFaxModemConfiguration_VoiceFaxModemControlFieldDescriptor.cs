/*
 * Gives the framework named access to the fax/modem control mode of a fax/modem configuration, and
 * reports whether that value is present.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    using Ixnedex.Host.MessageFramework;

    internal class TelbezoExtAttributeValueFaxModemConfiguration_VoiceFaxModemControlFieldDescriptor : FieldDescriptor<TelbezoVoiceFaxModemControlMode, TelbezoExtAttributeValueFaxModemConfiguration>
    {
        #region Constructors

        /// <summary>
        /// The description names the enum type that holds the value.
        /// </summary>
        public TelbezoExtAttributeValueFaxModemConfiguration_VoiceFaxModemControlFieldDescriptor()
            : base("VoiceFaxModemControl",
            "Voice Fax Modem Control",
            "TELBEZO Voice Fax Modem Control Mode")
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Reads the property without checking GetHasValue.
        /// </summary>
        public override TelbezoVoiceFaxModemControlMode GetValue(TelbezoExtAttributeValueFaxModemConfiguration parent)
        {
            return parent.VoiceFaxModemControl;
        }

        public override void SetValue(TelbezoExtAttributeValueFaxModemConfiguration parent, TelbezoVoiceFaxModemControlMode value)
        {
            parent.VoiceFaxModemControl = value;
        }

        /// <summary>
        /// Returns the parent's HasVoiceFaxModemControl, which tells the framework whether this
        /// field holds a value.
        /// </summary>
        public override bool GetHasValue(TelbezoExtAttributeValueFaxModemConfiguration parent)
        {
            return parent.HasVoiceFaxModemControl;
        }

        #endregion
    }
}
