/*
 * Reads or sets two reporting bytes, AlarmReport and DiscoveryReport, that carry no target label.
 * The SetTo methods switch the private setMsg flag together with msgId. A set writes both bytes
 * and ignores the reply body. A get sends an empty payload and reads the two bytes from the reply.
 */
using System.IO;
using Utilities;

namespace OltMessages
{
    public class ManageAutonomousReportingMessage : Message, ISetMessage, IGetMessage, INoLabel
    {
        public byte AlarmReport;
        public byte DiscoveryReport;

        bool setMsg = false;

        /// <summary>
        /// A new instance is a get request.
        /// </summary>
        public ManageAutonomousReportingMessage()
        {
            SetToGetMessage();
        }

        public void SetToGetMessage()
        {
            setMsg = false;
            msgId = (uint)MessageIds.GetAutonomousReporting;
        }

        public void SetToSetMessage()
        {
            setMsg = true;
            msgId = (uint)MessageIds.SetAutonomousReporting;
        }

        public override byte[] Pack(ushort corrTag)
        {
            this.corrTag = corrTag;
            var ms = new MemoryStream();
            var writer = new BigEndianBinaryWriter(ms);
            if (setMsg)
            {
                writer.Write(AlarmReport);
                writer.Write(DiscoveryReport);
            }

            return base.Pack(corrTag, ms.ToArray());
        }

        public override void Unpack(byte[] data)
        {
            BinaryReader reader;
            base.Unpack(data, out reader);

            // A set reply is not parsed beyond the base header handling.
            if (setMsg)
                return;

            // Exactly two bytes are read, and a shorter reply makes BinaryReader throw
            // EndOfStreamException.
            AlarmReport = reader.ReadByte();
            DiscoveryReport = reader.ReadByte();
        }
    }
}
