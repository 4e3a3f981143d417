/*
 * Exposes the ArpOpCode property of ArpSpoofDetectionMessage as a named field descriptor, so
 * framework code can get and set it without knowing the message type. GetValue and SetValue pass
 * the value straight through.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    internal class ArpSpoofDetection_Response_ArpOpCodeFieldDescriptor : FieldDescriptor<ArpOpCode, ArpSpoofDetectionMessage>
    {
        public ArpSpoofDetection_Response_ArpOpCodeFieldDescriptor()
            : base("ArpOpCode", "ARP Op Code", "ARP operation code")
        {

        }

        public override ArpOpCode GetValue(ArpSpoofDetectionMessage parent)
        {
            return parent.ArpOpCode;
        }

        public override void SetValue(ArpSpoofDetectionMessage parent, ArpOpCode value)
        {
            parent.ArpOpCode = value;
        }
    }
}
