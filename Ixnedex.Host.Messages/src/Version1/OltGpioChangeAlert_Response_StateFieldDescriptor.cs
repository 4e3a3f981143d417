/*
 * Exposes OltGpioChangeAlertMessage.State to the message framework as a bool field. SetValue goes
 * through the State setter, so writing the value already held raises no PropertyChanged.
 */
namespace Ixnedex.Host.Messages.Version1
{
    using Ixnedex.Host.MessageFramework;

    internal class OltGpioChangeAlert_Response_StateFieldDescriptor : FieldDescriptor<bool, OltGpioChangeAlertMessage>
    {
        public OltGpioChangeAlert_Response_StateFieldDescriptor()
            : base("State", "State", "GPIO port state")
        {
        }

        public override bool GetValue(OltGpioChangeAlertMessage parent)
        {
            return parent.State;
        }

        public override void SetValue(OltGpioChangeAlertMessage parent, bool value)
        {
            parent.State = value;
        }
    }
}
