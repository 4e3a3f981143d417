/*
 * The same pass-through descriptor for the ushort ArpVid property of ArpSpoofDetectionMessage. Any
 * value from 0 to 65535 is stored as given, with no range check.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    internal class ArpSpoofDetection_Response_ArpVidFieldDescriptor : FieldDescriptor<ushort, ArpSpoofDetectionMessage>
    {
        public ArpSpoofDetection_Response_ArpVidFieldDescriptor()
            : base("ArpVid", "ARP VID", "VID of the incoming ARP frame")
        {

        }

        public override ushort GetValue(ArpSpoofDetectionMessage parent)
        {
            return parent.ArpVid;
        }

        public override void SetValue(ArpSpoofDetectionMessage parent, ushort value)
        {
            parent.ArpVid = value;
        }
    }
}
