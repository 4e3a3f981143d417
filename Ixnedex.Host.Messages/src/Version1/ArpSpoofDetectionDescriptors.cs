/*
 * Describes ARP spoof detection message 32791 to the message framework. The descriptor has no
 * request type, only a response type. One small field descriptor per message property reads and
 * writes that property on an ArpSpoofDetectionMessage. GetAllFields and GetResponseFields list the
 * same five fields in the order the message packs them, and each call builds new descriptor
 * instances.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    internal class ArpSpoofDetectionDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Passing null as the request type leaves the message with only a response side. The ID
        /// 32791 must match IMessagePart.MessageID in ArpSpoofDetectionMessage.
        /// </summary>
        public ArpSpoofDetectionDescriptor()
            : base(null, typeof(ArpSpoofDetectionMessage), 32791, "ArpSpoofDetection", "ARP Spoof Detection", "Indicates that the OLT has detected ARP spoofing", Categories.Alarms)
        {
        }

        /// <summary>
        /// Neither direction has converters; each get returns a new empty array.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] { }; } }
        public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] { }; } }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            { 
                new ArpSpoofDetection_Response_LinkFieldDescriptor(),
                new ArpSpoofDetection_Response_SenderMacFieldDescriptor(),
                new ArpSpoofDetection_Response_SenderIPFieldDescriptor(),
                new ArpSpoofDetection_Response_ArpVidFieldDescriptor(),
                new ArpSpoofDetection_Response_ArpOpCodeFieldDescriptor()
            };
        }


        /// <summary>
        /// Same list as GetAllFields because every field belongs to the response, so keep both
        /// lists in step when fields are added or reordered.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            { 
                new ArpSpoofDetection_Response_LinkFieldDescriptor(),
                new ArpSpoofDetection_Response_SenderMacFieldDescriptor(),
                new ArpSpoofDetection_Response_SenderIPFieldDescriptor(),
                new ArpSpoofDetection_Response_ArpVidFieldDescriptor(),
                new ArpSpoofDetection_Response_ArpOpCodeFieldDescriptor()
            };
        }

    }

    /// <summary>
    /// SetValue goes through the message's Link setter, so null throws ArgumentNullException and an
    /// equal value raises no PropertyChanged.
    /// </summary>
    internal class ArpSpoofDetection_Response_LinkFieldDescriptor : FieldDescriptor<Structures.LogLink, ArpSpoofDetectionMessage>
    {
        public ArpSpoofDetection_Response_LinkFieldDescriptor() : base("Link", "Link", "The OLT logical link source") { }
        public override Structures.LogLink GetValue(ArpSpoofDetectionMessage parent) { return parent.Link; }
        public override void SetValue(ArpSpoofDetectionMessage parent, Structures.LogLink value) { parent.Link = value; }
    }

    /// <summary>
    /// Reads and writes SenderMac through the message property, with the same null and equality
    /// rules as the setter.
    /// </summary>
    internal class ArpSpoofDetection_Response_SenderMacFieldDescriptor : FieldDescriptor<MacAddress, ArpSpoofDetectionMessage>
    {
        public ArpSpoofDetection_Response_SenderMacFieldDescriptor() : base("SenderMac", "Sender MAC", "Sender’s MAC Address") { }
        public override MacAddress GetValue(ArpSpoofDetectionMessage parent) { return parent.SenderMac; }
        public override void SetValue(ArpSpoofDetectionMessage parent, MacAddress value) { parent.SenderMac = value; }
    }

    /// <summary>
    /// Reads and writes SenderIP through the message property, with the same null and equality
    /// rules as the setter.
    /// </summary>
    internal class ArpSpoofDetection_Response_SenderIPFieldDescriptor : FieldDescriptor<IpAddress, ArpSpoofDetectionMessage>
    {
        public ArpSpoofDetection_Response_SenderIPFieldDescriptor() : base("SenderIP", "Sender IP", "Sender's IP Address") { }
        public override IpAddress GetValue(ArpSpoofDetectionMessage parent) { return parent.SenderIP; }
        public override void SetValue(ArpSpoofDetectionMessage parent, IpAddress value) { parent.SenderIP = value; }
    }
}
