/*
 * Packs and unpacks a statistic identifier by copying its public group-and-id and flags into a
 * private nested packable and delegating the work to it. The nested type stores the group-and-id
 * as a three-byte array with the most significant byte first, so only the low 24 bits survive.
 * Pack copies the fields in before writing. Unpack reads first and then copies the fields back
 * out.
 */
using Ixnedex.Host.MessageFramework;
using AutoPacker;
using System.IO;

namespace OltMessages
{
    public class StatisticsIdentifier : AutoPackable
    {
        public StatsGrpAndId grpAndId;
        public StatsFlags flags;
        class StatisticsIdentifierPackable : AutoPackable
        {
            [MessageField((PackAttributes)0x20BE)]
            public byte[] grpAndIdBytes = new byte[3];

            [MessageField((PackAttributes)0x20BE)]
            public StatsFlags flags;

            public StatisticsIdentifierPackable()
            { }

            public StatisticsIdentifierPackable(StatsGrpAndId id, StatsFlags flags)
            {
                grpAndId = id;
                this.flags = flags;
            }

            public StatsGrpAndId grpAndId
            {
                set
                {
                    uint Data = (uint)value;

                    // Drops the top byte so the value fits the three-byte array; for example,
                    // 0x7F123456 becomes 0x123456.
                    Data = Data & 0x00FFFFFF;

                    byte bytO = (byte)(Data & 0x000000FF);
                    ushort bytOw = (ushort)(Data >> 8);
                    byte bytTh = (byte)(bytOw >> 8);
                    byte bytTw = (byte)(bytOw & 0x00FF);

                    // For 0x123456, the array ends up as [0x12, 0x34, 0x56].
                    grpAndIdBytes[2] = bytO;
                    grpAndIdBytes[1] = bytTw;
                    grpAndIdBytes[0] = bytTh;
                }

                get
                {
                    uint retVal;
                    // Rebuilds the 24-bit value from the bytes in the order the setter wrote them,
                    // so the top byte always reads back as zero.
                    retVal = (uint)(grpAndIdBytes[0] << 16 | grpAndIdBytes[1] << 8 | grpAndIdBytes[2]);
                    return (StatsGrpAndId)retVal;
                }
            }
        }

        /// <summary>
        /// The same instance is reused by every Pack and Unpack call.
        /// </summary>
        private StatisticsIdentifierPackable packMe = new StatisticsIdentifierPackable();

        public StatisticsIdentifier()
        { }

        public StatisticsIdentifier(StatsGrpAndId grpAndId, StatsFlags flags)
        {
            this.grpAndId = grpAndId;
            this.flags = flags;
        }

        public override void Pack(BinaryWriter b, MessageTypes type, MessageTypes mask)
        {
            packMe.grpAndId = grpAndId;
            packMe.flags = flags;
            packMe.Pack(b, type, mask);

        }

        public override void Unpack(BinaryReader b, MessageTypes type, MessageTypes mask)
        {
            packMe.Unpack(b, type, mask);
            grpAndId = packMe.grpAndId;
            flags = packMe.flags;

        }
    };
}
