using System.IO;
using Utilities;


namespace OltMessages
{
    /// <summary>
    /// This message is used to reset OLT statistics counters.
    /// </summary>
    public class ResetOltStatisticsMessage : Message, INoLabel
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public ResetOltStatisticsMessage()
        {
            // The message has no label and no fields, so the id alone selects the operation.
            msgId = (ushort)MessageIds.ResetOLTStatistics;
        }

        /// <summary>
        /// Pack this message so it can be sent to an OLT
        /// </summary>
        /// <param name="corrTag">Correlation tags to send on the fields.</param>
        public override byte[] Pack(ushort corrTag)
        {
            this.corrTag = corrTag;
            // An empty body. Only the header built by base.Pack carries information.
            MemoryStream ms = new MemoryStream();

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
        }
    }
}
