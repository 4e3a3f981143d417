using System.IO;

namespace FrameLib
{
    /// <summary>
    /// Rapid Commit option: carries no data, so the option length is always 0.
    /// </summary>
    public class FlDhcpV6RapidCommitOption : FlDhcpV6OptionBase
    {
        public FlDhcpV6RapidCommitOption()
        {
            OptionCode = FlDhcpV6OptCodes.RapidCommit;
            OptionLength = 0;
        }

        public FlDhcpV6RapidCommitOption(BinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public override void FillDynamicFields()
        {
        }
    }
}
