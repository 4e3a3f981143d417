using System.IO;

namespace FrameLib
{
    /// <summary>
    /// IPv6 extension header, routing header
    /// </summary>
    public class FlIpv6ExtHdrRoutingHeader : FlIpv6ExtHdr
    {
        #region Properties

        /// <summary>
        /// Routing header specifics
        /// </summary>
        public FlIpv6ExtHdrRoutingHeaderData Data { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public FlIpv6ExtHdrRoutingHeader()
            : base()
        {
            Data = new FlIpv6ExtHdrRoutingHeaderData();
            base.NextType = IpProtocol.Ipv6RoutingHeader;
        }

        /// <summary>
        /// Binary unpacking constructor
        /// </summary>
        /// <param name="b">Binary reader to read from</param>
        public FlIpv6ExtHdrRoutingHeader(BinaryReader b)
        {
            // Does not chain to the default constructor; Unpack assigns Data itself.
            Unpack(b);
        }

        #endregion

        #region Pack/Unpack

        /// <summary>
        /// Write data to file/network
        /// </summary>
        /// <param name="b">Binary writer to write data to</param>
        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            Data.Pack(b);
        }

        /// <summary>
        /// Reads data from unmanaged data stream
        /// </summary>
        /// <param name="b">Binary stream to read raw data from</param>
        public override void Unpack(BinaryReader b)
        {
            base.Unpack(b);
            // Bytes left in the header after NextType and HdrLength: (HdrLength + 1) * 8 - 2. The
            // byte cast keeps only the low 8 bits.
            Data = FlIpv6ExtHdrRoutingHeaderData.GetFlIpv6ExtHdrOptionRouterHeaderData(b, (byte)((base.HdrLength * 8) + 6));
        }

        #endregion
    }
}
