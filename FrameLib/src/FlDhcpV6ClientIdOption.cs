using System.IO;

namespace FrameLib
{
    /// <summary>
    /// Client Identifier option: the DUID is carried as the option body, and its length comes from
    /// the DUID.
    /// </summary>
    public class FlDhcpV6ClientIdOption : FlDhcpV6DuidOptionBase
    {
        //
        // Methods
        //

        public FlDhcpV6ClientIdOption() : this(new FlDhcpV6DuidLLAddress(new Utilities.MacAddress()))
        {
        }
        

        /// <summary>
        /// Initializes an instance of FlDhcpV6ClientIdOption
        /// </summary>
        public FlDhcpV6ClientIdOption(FlDhcpV6DuidBase aDuid)
        {
            OptionCode = FlDhcpV6OptCodes.ClientId;
            Duid = aDuid;
            // OptionLength is taken from the DUID at construction and does not follow later
            // changes to Duid.
            OptionLength = aDuid.DuidLength;
        }
    

        /// <summary>
        /// Initializes an instance of FlDhcpV6ClientIdOption from a BinaryReader
        /// </summary>
        /// <param name="b"></param>
        public FlDhcpV6ClientIdOption(BinaryReader b) : this()
        {
            Unpack(b);
        }
    }
}
