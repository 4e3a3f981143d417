using System;
using System.ComponentModel;
using System.IO;

namespace FrameLib
{
    /// <summary>
    /// Abstract IPv6 header class
    /// </summary>
    [TypeDescriptionProvider(typeof(Utilities.CustomTypeDescriptionProvider))]
    [TypeConverter(typeof(FlIpv6ExtHdrTypeConverter))]
    public abstract class FlIpv6ExtHdr
    {
        #region Properties

        public IpProtocol NextType { get; set; }

        public byte HdrLength { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Automatically generates option length and segments left
        /// </summary>
        public void FillDynamicFields()
        {
            int len = this.Length();
            if (len % 8 != 0)
            {
                throw new ApplicationException("Length must be divisible by 8!");
            }
            // A zero length would give -1 below, so it is mapped to 0 here.
            if (len == 0) //handled
            {
                this.HdrLength = 0;
                return;
            }

            // The byte cast keeps only the low 8 bits, so headers over 2048 bytes do not fit.
            this.HdrLength = (byte)((len - 8) / 8);
        }

        /// <summary>
        /// Write data to file/network - assumes following fields,
        /// i.e. those after this have partial Pack()
        /// </summary>
        /// <param name="b">Binary writer to write data to</param>
        public virtual void Pack(System.IO.BinaryWriter b)
        {
            (b).Write((byte)(this.NextType));
            (b).Write(HdrLength);
        }
        /// <summary>
        /// Reads data from unmanaged data stream - Assumes preceeding fields, 
        /// i.e. those before this are unpacked before
        /// </summary>
        /// <param name="b">Binary stream to read raw data from</param>
        public virtual void Unpack(System.IO.BinaryReader b)
        {
            NextType = (IpProtocol)((b).ReadByte());
            HdrLength = (b).ReadByte();
        }

        /// <summary>
        /// Return length in bytes
        /// </summary>
        /// <returns>Number of bytes in header</returns>
        public int Length()
        {
            System.IO.MemoryStream mStream = new System.IO.MemoryStream();
            Utilities.BigEndianBinaryWriter b = new Utilities.BigEndianBinaryWriter(mStream);
            
            this.Pack(b);
            b.Close();
            
            return mStream.ToArray().Length;
        }

        /// <summary>
        /// Constructor to generate extension header from type
        /// </summary>
        /// <param name="b">Binary reader used to parse data</param>
        /// <param name="type">Type of extension header</param>
        /// <returns>Appropriate type</returns>
        public static FlIpv6ExtHdr GetFlIpv6ExtHdr(BinaryReader b, FlIpv6ExtHdrType type)
        {
            switch (type)
            {
                case FlIpv6ExtHdrType.HopByHop:
                {
                    return new FlIpv6ExtHdrHopByHop(b);
                }     
                case FlIpv6ExtHdrType.RoutingHeader:
                {
                    return new FlIpv6ExtHdrRoutingHeader(b);
                }
                case FlIpv6ExtHdrType.FragmentHeader:
                {
                    return new FlIpv6ExtHdrFragmentHeader(b);
                }
                // These types are recognised as extension headers but cannot be parsed, so input
                // containing them throws.
                case FlIpv6ExtHdrType.AuthHeader:
                case FlIpv6ExtHdrType.SecurityHeader:
                case FlIpv6ExtHdrType.MobilityHeader:
                {
                    throw new ApplicationException(type + " not implemented");
                }
                case FlIpv6ExtHdrType.DestinationOptions:
                {
                    return new FlIpv6ExtHdrDestinationOptions(b);
                }

                    default:
                    {
                        throw new ApplicationException("Unknown IPv6 extension header type " + type);
                    }
            }
        }

        public override string ToString()
        {
            return Utilities.ClassPrinter.WriteObject(this, true);
        }

        #endregion
    }
}
