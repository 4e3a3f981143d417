using System.ComponentModel;
using System.IO;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// The IGMPv3 / MLDv2 querier's query interval code (QQIC) byte. Values below 128 are the
    /// interval in seconds; higher values hold a 3-bit exponent and a 4-bit mantissa.
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlIpmcQqic : IPackable
    {
        public FlIpmcQqic()
        {
            // The default query interval of 125 seconds.
            Code = 125;
        }

        public byte Code { get; set; }

        public void Pack(BinaryWriter b)
        {
            b.Write(Code);
        }

        public void Unpack(BinaryReader b)
        {
            Code = b.ReadByte();
        }

        public override string ToString()
        {
            return ClassPrinter.WriteObject(this, true);
        }
    }
}
