using System;
using System.IO;
using Utilities;
using DateTime = System.DateTime;


namespace OltMessages
{
    /// <summary>
    /// Autonomousy Ethernet Frame that allows ethernet frames to be sent
    /// arbitrarily to the device with no response.
    /// </summary>
    public class AutonomousEthernetFrame : Message, IAutonomousMessage
    {
        /// <summary>
        /// Link to send ethernet Frame in order to reach the specified address correctly.
        /// </summary>
        public MacAddress llidToSendOn = MacAddress.Default;

        /// <summary>
        /// Array of Ethernet Frame with all the specified fields.
        /// </summary>
        public byte[] frameBytes = new byte[0];

        /// <summary>
        /// Stored here only. It is not written into the packed frame.
        /// </summary>
        private int timeout;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public AutonomousEthernetFrame()
        {
            // Pack replaces this id. Until Pack runs, the instance carries the id set here.
            msgId = MessageIds.EthernetFrameAuto;
            Timeout = 10000;
        }

        /// <summary>
        /// Pack the this message for sending over sockets.
        /// </summary>
        /// <param name="corrTag">Correlation tag of this frame.</param>
        public override byte[] Pack(ushort corrTag)
        {
            this.corrTag = corrTag;
            // Every packed frame goes out under this id, whatever the constructor or the caller
            // set.
            msgId = MessageIds.TransmitEthernetFrame;

            MemoryStream ms = new MemoryStream();
            BigEndianBinaryWriter stream = new BigEndianBinaryWriter(ms);

            llidToSendOn.Pack(stream);
            // The raw frame bytes follow the link label with no length prefix. The receiver takes
            // the rest of the body as the frame.
            stream.Write(frameBytes);

            return base.Pack(corrTag, ms.ToArray());
        }

        /// <summary>
        /// Completes the unpack operation on this Ethernet frame.
        /// </summary>
        /// <param name="data">Message response.</param>
        public override void Unpack(byte[] data)
        {
            BinaryReader stream;
            // Autonomous frames carry no return code, so the header is parsed without one.
            base.UnpackWithNoReturnCode(data, out stream);
            llidToSendOn = new MacAddress(stream);
            // Everything after the label is the frame. An empty remainder gives an empty array.
            frameBytes = stream.ReadBytes((int)(stream.BaseStream.Length - stream.BaseStream.Position));
        }

        /// <summary>
        /// The timout of this message. 
        /// Default value is 10 seconds.
        /// </summary>
        public int Timeout
        {
            get { return timeout; }
            set { timeout = value; }
        }
    }
}
