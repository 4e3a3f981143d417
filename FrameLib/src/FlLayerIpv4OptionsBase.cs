using System.ComponentModel;
using System.IO;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Base of the IPv4 header options. The size of an option is what its Pack writes
    /// (FlLayer.GetLength).
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public abstract class FlLayerIpv4OptionsBase : FlLayer
    {
        public abstract override void Pack(BinaryWriter b);

        /// <summary>
        /// Reads the option at the reader's position. The option number is the low five bits of
        /// the type byte; end of list, no-operation and router alert are parsed, any other option
        /// is kept as raw bytes by its length byte. bytesLeft is what remains of the header options.
        /// </summary>
        public static FlLayerIpv4OptionsBase UnpackOpt(BinaryReader b, int bytesLeft)
        {
            byte typeByte = b.ReadByte();
            b.BaseStream.Position--;

            switch ((Ipv4OptionNumber)(typeByte & 0x1F))
            {
                case Ipv4OptionNumber.EndOfList:
                    return new FlLayerIpv4OptionEol(b);
                case Ipv4OptionNumber.NoOperation:
                    return new FlLayerIpv4OptionNop(b);
                case Ipv4OptionNumber.RouterAlert:
                    return new FlLayerIpv4OptionRouterAlert(b);
                default:
                    // Type, length (counting type and length) and data. A length that cannot be
                    // right takes the rest of the options instead.
                    int length = bytesLeft;
                    if (bytesLeft >= 2)
                    {
                        b.ReadByte();
                        int declared = b.ReadByte();
                        b.BaseStream.Position -= 2;
                        if (declared >= 2 && declared <= bytesLeft)
                        {
                            length = declared;
                        }
                    }
                    return new FlLayerIpv4OptionsUnknown(b.ReadBytes(length));
            }
        }
    }
}
