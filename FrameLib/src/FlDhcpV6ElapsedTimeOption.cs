using System.IO;

namespace FrameLib
{
    /// <summary>
    /// Elapsed Time option: how long the client has been trying, in hundredths of a second.
    /// </summary>
    public class FlDhcpV6ElapsedTimeOption : FlDhcpV6OptionBase
    {
        public ushort ElapsedTime { get; set; }

        public FlDhcpV6ElapsedTimeOption(ushort elapsedTime)
        {
            OptionCode = FlDhcpV6OptCodes.ElapsedTime;
            OptionLength = 2;
            ElapsedTime = elapsedTime;
        }

        public FlDhcpV6ElapsedTimeOption(BinaryReader b)
            : this(0)
        {
            Unpack(b);
        }

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            b.Write(ElapsedTime);
        }

        public override void Unpack(BinaryReader b)
        {
            base.Unpack(b);
            ElapsedTime = b.ReadUInt16();
        }

        public override void FillDynamicFields()
        {
            OptionLength = 2;
        }
    }
}
