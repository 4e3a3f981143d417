using System;
using System.IO;
using Utilities;


namespace OltMessages
{
    /// <summary>
    /// This message is used to ENABLE/DISABLE traffic to an ONU on all PON's (and therefore all links).
    /// </summary>
    public class ManageOnuTraffic : Message, IEnableMessage, IDisableMessage
    {
        /// <summary>
        /// The link label of the target ONU. 
        /// </summary>
        public MacAddress targetOnu = MacAddress.Default;

        /// <summary>
        /// Constructor setting the target ONU.
        /// </summary>
        /// <param name="targetOnu">Mac address of the ONU.</param>
        public ManageOnuTraffic(MacAddress targetOnu)
        {
            // Passing an ONU selects enable. The parameterless constructor sets no message id, so
            // a SetTo call is needed before packing.
            this.targetOnu = targetOnu;
            SetToEnableMessage();
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ManageOnuTraffic()
        {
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
            targetOnu.Pack(stream);

            // The body is only the target ONU label, and enable and disable share it. msgId alone
            // tells them apart.
            return base.Pack(corrTag, ms.ToArray());
        }

        /// <summary>
        /// Unpacks a device response to this message.
        /// </summary>
        /// <param name="data">Raw byte array returned from the device</param>
        public override void Unpack(byte[] data)
        {
            BinaryReader stream;
            base.Unpack(data, out stream);

            MacAddress m = new MacAddress(stream);

            // The reply must name the same ONU. Otherwise Unpack throws.
            if (m != targetOnu)
                throw new Exception("Wrong label returned in manage onu traffic");
        }

        /// <summary>
        /// Sets the traffic message to ENABLE.
        /// </summary>
        public void SetToEnableMessage()
        {
            msgId = (ushort) MessageIds.EnableONUTraffic;
        }

        /// <summary>
        /// Sets the traffic message to DISABLE.
        /// </summary>
        public void SetToDisableMessage()
        {
            msgId = (ushort)MessageIds.DisableONUTraffic;
        }
    }
}
