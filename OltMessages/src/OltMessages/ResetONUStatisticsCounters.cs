using System;
using System.IO;
using Utilities;


namespace OltMessages
{
    /// <summary>
    /// This message is used to reset ONU statistics counters
    /// </summary>
    public class ResetONUStatisticsCounters : Message
    {
        /// <summary>
        /// ONU to reset statistics for.
        /// </summary>
        public MacAddress OnuLabel = MacAddress.Default;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ResetONUStatisticsCounters()
        {
            // The message id is fixed here. There is no get or set variant.
            OnuLabel = MacAddress.Default;
            msgId = (ushort)MessageIds.ResetONUStatistics;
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
            // Unpack throws when the echoed label differs from the one sent.
            if (OnuLabel != new MacAddress(stream)) throw new Exception("Expected the same label to be returned");
        }
    }
}
