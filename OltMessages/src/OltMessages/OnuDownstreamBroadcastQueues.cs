using System;
using System.IO;
using Utilities;
using DateTime = System.DateTime;


namespace OltMessages
{
    /// <summary>
    /// This message is used to configure a subset of queues to be reserved for broadcast traffic at a per port and per link basis.
    /// </summary>
    public class OnuDownstreamBroadcastQueues : Message, IGetMessage, ISetMessage
    {
        /// <summary>
        /// The ONU mac adddress to configure.
        /// </summary>
        [AutoPacker.MessageField(AutoPacker.PackAttributes.LinkLabel)]
        public MacAddress OnuLabel = MacAddress.Default;

        /// <summary>
        /// The number of ports in the onu
        /// </summary>
        public byte portCount = 2;

        /// <summary>
        /// The array of UNI port queues.
        /// </summary>
        public byte[] ports;
        /// <summary>
        /// Default contructor
        /// </summary>
        ///
        public OnuDownstreamBroadcastQueues()
        {
            // Two ports by default. Pack writes ports[0..portCount-1], so ports must be at least
            // portCount long whenever portCount is changed.
            portCount = 2;
            ports = new byte[2];
        }
        /// <summary>
        /// Set the message ID to TAG_GET
        /// </summary>
        public void SetToGetMessage()
        {
            msgId = (ushort)MessageIds.GetDownstreamBroadcastQueues;
        }

        /// <summary>
        /// Set the message ID to TAG_SET
        /// </summary>
        public void SetToSetMessage()
        {
            msgId = (ushort) MessageIds.SetDownstreamBroadcastQueues;
        }

        /// <summary>
        /// Pack this message so it can be sent to an OLT
        /// </summary>
        /// <param name="corrTag">Correlation tags to send on the fields.</param>
        public override byte[] Pack(ushort corrTag)
        {
            this.corrTag = corrTag;
            MemoryStream ms = new MemoryStream();
            BigEndianBinaryWriter stream = new BigEndianBinaryWriter(ms);

            //Pack the attributes
            OnuLabel.Pack(stream);
            // The count byte goes before the queue bytes so the receiver knows how many follow.
            // For example, portCount 2 gives label, 0x02, q0, q1.
            stream.Write(portCount);

            for (int i = 0; i < portCount; i++)
                stream.Write(ports[i]);
            return base.Pack(this.corrTag, ms.ToArray());
        }

        /// <summary>
        /// Unpacks a device response to this message.
        /// </summary>
        /// <param name="data">Raw byte array returned from the device</param>
        public override void Unpack(byte[] data)
        {
            BinaryReader stream;
            base.Unpack(data, out stream);
            MacAddress tmp = new MacAddress(stream);

            // The label is checked for both get and set replies. A mismatch throws before any
            // field is changed.
            if (tmp != OnuLabel) throw new Exception("Unpacking message with unequal ONU macs");
            //Unpack the attributes on a Get message
            if (msgId == (ushort) MessageIds.GetDownstreamBroadcastQueues)
            {
                // The returned count replaces portCount, and ports is reallocated to that size. A
                // count of zero leaves an empty array.
                portCount = stream.ReadByte();
                ports = new byte[portCount];
                for (int i = 0; i < portCount; i++)
                {
                    ports[i] = 0;
                    ports[i] = stream.ReadByte();
                }
            }
        }
    }
}
