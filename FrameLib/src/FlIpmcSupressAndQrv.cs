using System.ComponentModel;
using System.IO;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// The IGMPv3 / MLDv2 query byte holding Resv (bits 7-4), the S flag "suppress router-side
    /// processing" (bit 3) and the querier's robustness variable QRV (bits 2-0).
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlIpmcSupressAndQrv : IPackable
    {
        /// <summary>
        /// Starts with the default robustness variable 2 and S clear.
        /// </summary>
        private byte value = 0x02;

        public FlIpmcSupressAndQrv()
        {
        }

        public byte Reserved
        {
            get { return (byte)(value >> 4); }
            set { this.value = (byte)((this.value & 0x0F) | (value << 4)); }
        }

        public FlIcmpV6OnOff Supress
        {
            get { return (FlIcmpV6OnOff)((value >> 3) & 0x01); }
            set { this.value = (byte)((this.value & 0xF7) | (((byte)value & 0x01) << 3)); }
        }

        public byte Qrv
        {
            get { return (byte)(value & 0x07); }
            set { this.value = (byte)((this.value & 0xF8) | (value & 0x07)); }
        }

        public void Pack(BinaryWriter b)
        {
            b.Write(value);
        }

        public void Unpack(BinaryReader b)
        {
            value = b.ReadByte();
        }

        public override string ToString()
        {
            return ClassPrinter.WriteObject(this, true);
        }
    }
}
