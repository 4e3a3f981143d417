 /*
  * Enables or disables a loopback on a port or logical link, with the payload packed by hand. Both
  * constructors leave the message in the disable state, so SetToEnableMessage is needed to turn a
  * loopback on. Pack writes the tagged label, then the place and the direction as one byte each.
  * Unpack decodes a tagged label and throws when it does not equal the one sent.
  */
 using System;
using System.IO;
using OltCommunicationLib;
using Utilities;

namespace OltMessages
{
    public class LoopbackManagementMessage : Message, IEnableMessage, IDisableMessage
    {
        /// <summary>
        /// Numbering starts at 1, so MAC packs as byte 1 and PHY as 2. LoopbackWays likewise packs
        /// UpstreamToDownstream as 1 and DownstreamToUpstream as 2.
        /// </summary>
        public enum Places { MAC = 1, PHY };
        public enum LoopbackWays { UpstreamToDownstream = 1, DownstreamToUpstream };

        public LoopbackManagementMessage.Places placeToLoop;
        public LoopbackManagementMessage.LoopbackWays loopBackConfig;
        public TaggedLabel portOrLinkToLoop = new OltTaggedLogicalLinkLabel(MacAddress.Default);

        public LoopbackManagementMessage(
            TaggedLabel portOrLinkToLoop, 
            LoopbackManagementMessage.Places placeToLoop,
            LoopbackManagementMessage.LoopbackWays loopBackConfig)
        {
            this.loopBackConfig = loopBackConfig;
            this.placeToLoop = placeToLoop;
            this.portOrLinkToLoop = portOrLinkToLoop;
            SetToDisableMessage();
        }

        public LoopbackManagementMessage()
        {
            loopBackConfig = LoopbackManagementMessage.LoopbackWays.DownstreamToUpstream;
            placeToLoop = LoopbackManagementMessage.Places.PHY;
            // Replaces the OLT label from the field initializer with the ONU default label.
            portOrLinkToLoop = OnuTaggedLogicalLinkLabel.Default;
            SetToDisableMessage();
        }

        public void SetToDisableMessage()
        {
            msgId = (uint)MessageIds.DisableLoopback;
        }

        public void SetToEnableMessage()
        {
            msgId = (uint)MessageIds.EnableLoopback;
        }

        public override byte[] Pack(ushort corrTag)
        {
            this.corrTag = corrTag;
            var ms = new MemoryStream();
            var writer = new BigEndianBinaryWriter(ms);
            portOrLinkToLoop.Pack(writer);
            // Each enum is narrowed to a byte, so its value must fit in 0 to 255.
            writer.Write((byte)placeToLoop);
            writer.Write((byte)loopBackConfig);
            return base.Pack(corrTag, ms.ToArray());
        }

        public override void Unpack(byte[] data)
        {
            BinaryReader reader;
            base.Unpack(data, out reader);
            // Only the label is decoded from the reply; the place and direction bytes that were
            // sent are not read back or checked.
            TaggedLabel portToLoop = TaggedLabel.GetTaggedLabel(reader);
            if (!portOrLinkToLoop.Equals(portToLoop))
                throw new Exception("Error when sending loopback management message got port=" + portToLoop + " expected " + portOrLinkToLoop);
        }
    }
}
