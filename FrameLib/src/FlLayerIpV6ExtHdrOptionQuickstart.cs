using System.IO;
using Utilities;

namespace FrameLib {
    /// <summary>
    /// Function and rate field in a quick start options
    /// </summary>
    public class FlQuickStartFaR : IPackable {
        /// <summary>
        /// function and rate
        /// </summary>
        private byte far;
        /// <summary>
        /// function of what type of quick start request was made
        /// </summary>
        public FlQuickStartFunction Function {
            // Function is the high nibble of the byte. For example, 0x35 gives function 3.
            get { return (FlQuickStartFunction) (far >> 4); }
            // Keeps the rate nibble and replaces the high nibble; only the low four bits of the
            // value survive the byte cast.
            set { far = (byte) ((far & 0x0F) | (((byte)value) << 4)); }
        }
        /// <summary>
        /// rate requested or approved.
        /// </summary>
        public byte Rate {
            // Rate is the low nibble. For example, 0x35 gives rate 5.
            get { return (byte) (far & 0x0F); }
            // Values above 15 are masked to their low four bits rather than rejected.
            set { far = (byte) ((far & 0xF0) | (value & 0x0F)); }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public FlQuickStartFaR() {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="b"></param>
        public FlQuickStartFaR(BinaryReader b) {
            Unpack(b);
        }
        
        /// <summary>
        /// Packs the FlQuickStartFaR into the given BinaryWriter b
        /// </summary>
        /// <param name="b"></param>
        public void Pack(BinaryWriter b) {
            b.Write(far);
        }

        /// <summary>
        /// Unpacks the data from the given BinaryReader b to populate the FlQuickStartFaR class
        /// </summary>
        /// <param name="b"></param>
        public void Unpack(BinaryReader b) {
            far = b.ReadByte();
        }
    }

    /// <summary>
    /// Quick start nonce
    /// </summary>
    public class FlQuickStartQsNonce : IPackable {
        /// <summary>
        /// qsNounce
        /// </summary>
        private uint qsNounce;
        /// <summary>
        /// Nounce
        /// </summary>
        public uint QsNonce {
            // The nonce is the upper 30 bits and the reserved field is the lower 2. For example, a
            // stored 0x0000000D gives nonce 3 and reserved 1.
            get { return qsNounce >> 2; }
            // Shifting left by two drops the top two bits of the value, so only 30 bits are kept.
            set { qsNounce = (qsNounce & 0x03) | (value << 2); }
        }
        /// <summary>
        /// Reserved bits
        /// </summary>
        public byte Reserved {
            get { return (byte) (qsNounce & 0x03); }
            set { qsNounce = (qsNounce & 0xFFFFFFFC) | (uint)(value & 0x03); }
        }


        /// <summary>
        /// Constructor
        /// </summary>
        public FlQuickStartQsNonce() {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="b"></param>
        public FlQuickStartQsNonce(BinaryReader b) {
            Unpack(b);
        }
        
        /// <summary>
        /// Packs the FlQuickStartQsNonce into the given BinaryWriter b
        /// </summary>
        /// <param name="b"></param>
        public void Pack(BinaryWriter b) {
            // Written as one 32-bit value, so the byte order comes from the writer passed in.
            b.Write(qsNounce);
        }

        /// <summary>
        /// Unpacks the data from the given BinaryReader b to populate the FlQuickStartQsNonce class
        /// </summary>
        /// <param name="b"></param>
        public void Unpack(BinaryReader b) {
            qsNounce = b.ReadUInt32();
        }
    }
}
