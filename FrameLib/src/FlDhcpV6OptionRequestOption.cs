using System.Collections.Generic;
using System.IO;

namespace FrameLib
{
    /// <summary>
    /// Option Request option: the codes of the options the client asks for, two bytes each.
    /// </summary>
    public class FlDhcpV6OptionRequestOption : FlDhcpV6OptionBase
    {
        public List<FlDhcpV6OptCodes> RequestedOptions { get; private set; }

        public FlDhcpV6OptionRequestOption()
        {
            OptionCode = FlDhcpV6OptCodes.RequestOption;
            RequestedOptions = new List<FlDhcpV6OptCodes>();
        }

        public FlDhcpV6OptionRequestOption(BinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            foreach (FlDhcpV6OptCodes code in RequestedOptions)
            {
                b.Write((ushort)code);
            }
        }

        public override void Unpack(BinaryReader b)
        {
            RequestedOptions.Clear();
            base.Unpack(b);
            for (int i = 0; i < OptionLength / 2; i++)
            {
                RequestedOptions.Add((FlDhcpV6OptCodes)b.ReadUInt16());
            }
        }

        public override void FillDynamicFields()
        {
            OptionLength = (ushort)(RequestedOptions.Count * 2);
        }
    }
}
