using System.ComponentModel;
using System.IO;

using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Defines routing data
    /// </summary>
    [TypeDescriptionProvider(typeof(Utilities.CustomTypeDescriptionProvider))]
    public class FlIpv6ExtHdrRoutingHeaderData : object
    {
        #region Properties

        /// <summary>
        /// Router type
        /// </summary>
        public FlIpv6ExtHdrRoutingType Type { get; set; }

        /// <summary>
        /// Number of segments left
        /// </summary>
        public byte SegmentsLeft { get; set; }

        #endregion

        #region Pack/Unpack

        /// <summary>
        /// Write data to file/network
        /// </summary>
        /// <param name="b">Binary writer to write data to</param>
        public virtual void Pack(BinaryWriter b)
        {
            (b).Write((byte)(Type));
            (b).Write(SegmentsLeft);
        }

        /// <summary>
        /// Reads data from unmanaged data stream
        /// </summary>
        /// <param name="b">Binary stream to read raw data from</param>
        /// <param name="optLength">Size of routing header</param>
        public virtual void Unpack(BinaryReader b, byte optLength)
        {
            Type = (FlIpv6ExtHdrRoutingType)((b).ReadByte());
            SegmentsLeft = (b).ReadByte();
        }

        /// <summary>
        /// Unpack routing header
        /// </summary>
        /// <param name="b">Binary reader to read from</param>
        /// <param name="optLength">Length of routing header</param>
        /// <returns>Full routing header</returns>
        public static FlIpv6ExtHdrRoutingHeaderData GetFlIpv6ExtHdrOptionRouterHeaderData(BinaryReader b, byte optLength)
        {
            //retrieve type
            long savePos = b.BaseStream.Position;
            var type = (FlIpv6ExtHdrRoutingType)(b.ReadByte());
            b.BaseStream.Position = savePos;//reset position

            switch (type) //cover any undocumented options
            {
                case FlIpv6ExtHdrRoutingType.Type0:
                    return new FlIpv6ExtHdrRoutingHeaderType0(b, optLength);
                default:
                    throw new FrameLibException("Unknown routing header type " + type);
            }

        }
        #endregion
    }


    /// <summary>
    /// Type0 routing header, defines IPv6 hosts interpret as source 
    /// </summary>
    public class FlIpv6ExtHdrRoutingHeaderType0 : FlIpv6ExtHdrRoutingHeaderData
    {
        #region Properties

        /// <summary>
        /// 4 byte reserved space
        /// </summary>
        public uint Reserved { get; set; }

        /// <summary>
        /// List of addresses in path
        /// </summary>
        public System.Collections.Generic.List<Utilities.Ipv6Address> Addresses { get; private set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public FlIpv6ExtHdrRoutingHeaderType0()
            : base()
        {
            Addresses = new System.Collections.Generic.List<Utilities.Ipv6Address>();
        }

        /// <summary>
        /// Binary reader constructor
        /// </summary>
        /// <param name="b">Binary reader to read from</param>
        /// <param name="optLength">Length of routing header</param>
        public FlIpv6ExtHdrRoutingHeaderType0(BinaryReader b, byte optLength) : this()
        {
            Unpack(b, optLength);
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

            b.Write(Reserved);

            foreach (Utilities.Ipv6Address address in Addresses)
                address.Pack(b);
        }

        /// <summary>
        /// Reads data from unmanaged data stream
        /// </summary>
        /// <param name="b">Binary stream to read raw data from</param>
        /// <param name="optLength">Size of routing header</param>
        public override void Unpack(BinaryReader b, byte optLength)
        {
            Addresses.Clear();

            base.Unpack(b, optLength);

            Reserved = b.ReadUInt32();

            if (optLength % 2 != 0)
                throw new FrameLibException(optLength + " is not an even header length");

            int addressCount = (optLength - 6) / 16;
            for (int i = 0; i < addressCount; i++)
            {
                Addresses.Add(new Utilities.Ipv6Address(b));
            }
        }

        #endregion
    }
}
