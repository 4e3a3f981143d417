using Utilities;

namespace FrameLib
{
    public class FlBootpDhcpServerIdOption : FlBootpAddressOption
    {
        #region constructors

        public FlBootpDhcpServerIdOption()
            : this(new IpAddress())
        {
        }

        /// <summary>
        /// Reuses the address option layout, with only the option code differing.
        /// </summary>
        public FlBootpDhcpServerIdOption(IpAddress idValue)
            : base(FlBootpOptionType.DhcpServerId, idValue)
        {
        }

        public FlBootpDhcpServerIdOption(System.IO.BinaryReader b)
            : this()
        {
            Unpack(b);
        }

        #endregion constructors
    }
}
