/*
 * Declares messages that reset OLT and ONU statistics counters, and HostIfGetStatistics, which
 * queries statistics for one tagged entity. The reset messages only fix their type and id in the
 * constructor. HostIfGetStatistics overrides Pack to encode each requested statistic as a 3-byte
 * id plus a flags byte after the entity label. It overrides Unpack to verify the echoed label and
 * replace statFields with the values returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace OltMessages
{
    public class HostIfResetAllOltStatisticsCounters : AutoPackMessage
    {
        public HostIfResetAllOltStatisticsCounters()
        {
            SetType(AutoPacker.MessageTypes.IMMEDIATE_MESSAGE, MessageIds.ResetOLTStatisticCounters);
        }
    }

    public class HostIfResetAllOnuStatisticsCounters : AutoPackMessage
    {
        [AutoPacker.MessageField(AutoPacker.PackAttributes.WILDCARD_UNPACK)]
        public Utilities.MacAddress onu = Utilities.MacAddress.Default;
        public HostIfResetAllOnuStatisticsCounters()
        {
            SetType(AutoPacker.MessageTypes.IMMEDIATE_MESSAGE, MessageIds.ResetONUStatisticCounters);
        }
    }

    public class HostIfGetStatistics : AutoPackMessage
    {
        [AutoPacker.MessageField(AutoPacker.PackAttributes.WILDCARD_UNPACK)]
        public OltCommunicationLib.TaggedLabel entity = new OltCommunicationLib.OltTaggedLogicalLinkLabel(new Utilities.MacAddress(0));

        [AutoPacker.MessageField(AutoPacker.PackAttributes.DONT_RESPOND | AutoPacker.PackAttributes.CLEAR_CORRELATION_TAG | AutoPacker.PackAttributes.LENGTH_SIZE_IS_ARRAY_LENGTH)]
        public StatisticsField[] statFields = new StatisticsField[0];

        public HostIfGetStatistics()
        {
            SetType(AutoPacker.MessageTypes.GET_MESSAGE, MessageIds.StatsReport);
        }

        /// <summary>
        /// The entity label is packed first, then one 4-byte request per field, and the result is
        /// wrapped by the Pack(corrTag, byte[]) overload.
        /// </summary>
        public override byte[] Pack(UInt16 corrTag)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            Utilities.BigEndianBinaryWriter writer = new Utilities.BigEndianBinaryWriter(ms);
            entity.Pack(writer);

            foreach (StatisticsField field in statFields)
            {
                // Only the low 24 bits of the id are sent, high byte first. For example,
                // 0x00ABCDEF is written as AB CD EF, followed by the flags byte.
                byte[] newTestVal = new byte[3];
                uint asInt = (uint)field.id.grpAndId;
                asInt = asInt & 0xFFFFFF;
                // put this into the array
                Byte lsb = (Byte)(asInt & 255);
                UInt16 msbs = (UInt16)(asInt >> 8);
                Byte msb = (Byte)(msbs >> 8);
                Byte middle = (Byte)(msbs & 255);

                newTestVal[2] = lsb;
                newTestVal[1] = middle;
                newTestVal[0] = msb;
                writer.Write(newTestVal);
                writer.Write((Byte)field.id.flags);
            }

            return Pack(corrTag, ms.ToArray());
        }

        public override void  Unpack(byte[] data)
        {
            System.IO.BinaryReader reader;
 	        // The base Unpack supplies the reader positioned for the payload. The returned label
 	        // must equal the one sent, or CannotPackUnpackException is thrown.
 	        base.Unpack(data, out reader);
            var labelBack = OltCommunicationLib.TaggedLabel.GetTaggedLabel(reader);
            if (!labelBack.Equals(entity))
            {
                throw new CannotPackUnpackException("ID not equal to sent label");
            }
            this.entity = labelBack;

            var foo = new List<StatisticsField>();

            // Each returned record is 12 bytes: a 3-byte id reassembled as (b0<<16)|(b1<<8)|b2,
            // one flags byte and a UInt64 value. Reading stops when the position reaches the
            // stream length.
            while (reader.BaseStream.Length != reader.BaseStream.Position)
            {
                // there's still more statistical returned info
                var id_arr = reader.ReadBytes(3);
                int idAsInt = (id_arr[0] << 16) | (id_arr[1] << 8) | id_arr[2];
                var id = (StatsGrpAndId)((uint)idAsInt);
                var flags = (StatsFlags)reader.ReadByte();
                var val = reader.ReadUInt64();
                var field = new StatisticsField(id, flags);
                field.val = val;
                foo.Add(field);
            }

            // The parsed list replaces the requested fields, so after Unpack, statFields reflects
            // the reply's order and count.
            this.statFields = foo.ToArray();
        }
    }
}
