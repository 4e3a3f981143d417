using System;
using System.IO;
using Utilities;


namespace OltMessages
{
    /// <summary>
    /// This message is used to clear alll provisioning on a link.
    /// <para> These include mlacp, igmp, active, security / encryption, IP address and DA MAC
    /// it does *not* clear VLANS or port stats </para>
    /// </summary>
    public class ClearAllProvisioningForLinkMessage : Message
    {
        /// <summary>
        /// The link to clear provisioning on.
        /// </summary>
        public MacAddress llidToSendOn = MacAddress.Default;

        /// <summary>
        /// Constructor setting the link lable for this message.
        /// </summary>
        /// <param name="linkToSendFrameOn"></param>
        public ClearAllProvisioningForLinkMessage(MacAddress linkToSendFrameOn)
        {
            llidToSendOn = linkToSendFrameOn;
            // The id is fixed. Both constructors set the same one.
            msgId = (ushort)MessageIds.ClearAllProvisioningForLink;
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ClearAllProvisioningForLinkMessage()
        {
            llidToSendOn = MacAddress.Default;
            msgId = (ushort)MessageIds.ClearAllProvisioningForLink;
        }

        /// <summary>
        /// Packs a message into a binary format to send over byte arrays.
        /// </summary>
        /// <param name="corrTag">Correlation tag of this frame.</param>
        public override byte[] Pack(ushort corrTag)
        {
            this.corrTag = corrTag;

            MemoryStream ms = new MemoryStream();
            BigEndianBinaryWriter stream = new BigEndianBinaryWriter(ms);

            // The body is only the link label.
            llidToSendOn.Pack(stream);

            return base.Pack(corrTag, ms.ToArray());
        }

        /// <summary>
        /// Unpacks a response from the device.
        /// </summary>
        /// <param name="data">Raw byte array returned from the device.</param>
        public override void Unpack(byte[] data)
        {
            BinaryReader stream;
            base.Unpack(data, out stream);
            MacAddress tmpLabel = new MacAddress(stream);

            // The exception text includes both labels to show which link the reply came back on.
            if (llidToSendOn != tmpLabel) throw new Exception("Wrong label returned{ sent on " + llidToSendOn + " returned on "+ tmpLabel+"}");
        }
    }
}
