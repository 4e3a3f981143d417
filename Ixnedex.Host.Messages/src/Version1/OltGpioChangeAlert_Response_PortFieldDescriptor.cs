/*
 * Lets the message framework read and write OltGpioChangeAlertMessage.Port as a byte field by
 * name. SetValue goes through the Port setter, so it accepts any byte and raises PropertyChanged
 * only when the value differs.
 */
namespace Ixnedex.Host.Messages.Version1
{
    using Ixnedex.Host.MessageFramework;

    internal class OltGpioChangeAlert_Response_PortFieldDescriptor : FieldDescriptor<byte, OltGpioChangeAlertMessage>
    {
        public OltGpioChangeAlert_Response_PortFieldDescriptor()
            : base("Port", "Port", "GPIO port number (0 to 31)")
        {
        }

        public override byte GetValue(OltGpioChangeAlertMessage parent)
        {
            return parent.Port;
        }

        public override void SetValue(OltGpioChangeAlertMessage parent, byte value)
        {
            parent.Port = value;
        }
    }
}
