using System.IO;

namespace FrameLib
{
    /// <summary>
    /// Server Identifier option: the DUID is carried as the option body, and its length comes from
    /// the DUID.
    /// </summary>
    public class FlDhcpV6ServerIdOption : FlDhcpV6DuidOptionBase
    {
        public FlDhcpV6ServerIdOption() : this(new FlDhcpV6DuidLLAddress(new Utilities.MacAddress()))
        {
        }

        public FlDhcpV6ServerIdOption(FlDhcpV6DuidBase aDuid)
        {
            OptionCode = FlDhcpV6OptCodes.ServerId;
            Duid = aDuid;
            OptionLength = aDuid.DuidLength;
        }

        public FlDhcpV6ServerIdOption(BinaryReader b) : this()
        {
            Unpack(b);
        }
    }
}
