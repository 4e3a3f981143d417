using System;
using System.ComponentModel;
using System.IO;
using Utilities;
namespace FrameLib {
    /// <summary>
    /// This class describes an IPv6 extension header option.
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    [TypeConverter(typeof(FlLayerIpv6OptionsConverter))]    
    public abstract class FlIpv6ExtHdrOption {
        /// <summary>
        /// Type of option
        /// </summary>
        public FlIpv6ExtHdrOptionType Type {
            get;
            set;
        }

        /// <summary>
        /// Packs this option into a BinaryWriter
        /// </summary>
        /// <param name="b">BinaryWriter</param>
        public virtual void Pack(BinaryWriter b) {
            b.Write((byte)Type);
        }

        /// <summary>
        /// Unpacks a option from a BinaryReader
        /// </summary>
        /// <param name="b">BinaryReader</param>
        public virtual void Unpack(BinaryReader b) {
            Type = (FlIpv6ExtHdrOptionType)b.ReadByte();
        }

        /// <summary>
        /// Unpacks an IPv6 extension header option from a BinaryReader
        /// </summary>
        /// <param name="b">BinaryReader</param>
        /// <returns>The option</returns>
        public static FlIpv6ExtHdrOption GetFlIpv6ExtHdrOption(BinaryReader b) {
            var type = (FlIpv6ExtHdrOptionType)b.ReadByte();
            // Rewind the type byte so the chosen option's constructor reads it again through its
            // own Unpack.
            b.BaseStream.Position -= 1;
            switch (type) {
                case FlIpv6ExtHdrOptionType.Pad1:
                    return new FlIpv6ExtHdrOptionPad1(b);
                case FlIpv6ExtHdrOptionType.PadN:
                    return new FlIpv6ExtHdrOptionPadN(b);
                case FlIpv6ExtHdrOptionType.JumboPayload:
                    return new FlIpv6ExtHdrOptionJumboPayload(b);
                case FlIpv6ExtHdrOptionType.TunnelEncapsulationLimit:
                    return new FlIpv6ExtHdrOptionTunnelEncapLim(b);
                case FlIpv6ExtHdrOptionType.RouterAlert:
                    return new FlIpv6ExtHdrOptionRouterAlert(b);
                case FlIpv6ExtHdrOptionType.QuickStart:
                    return new FlIpv6ExtHdrOptionQuickStart(b);
                case FlIpv6ExtHdrOptionType.HomeAddress:
                    // A home address option is recognised but cannot be parsed, so it fails
                    // instead of being skipped.
                    throw new ApplicationException(type + " not implemented");
                default:
                    throw new ApplicationException("Unknown IPv6 extension header type " + type);
            }
        }

        /// <summary>
        /// Returns length of class when written out using binary writer to a stream
        /// </summary>
        /// <returns>The length in bytes</returns>
        public int GetLength() {
            // The size comes from an actual pack, so it includes the type byte and whatever the
            // subclass writes.
            MemoryStream ms = new MemoryStream();
            BinaryWriter b = new BinaryWriter(ms);
            Pack(b);
            b.Close();
            return ms.ToArray().Length;
        }

        /// <summary>
        /// Returns the string representation of the object
        /// </summary>
        /// <returns>The string representation</returns>
        public override string ToString() {
            return ClassPrinter.WriteObject(this, true);
        }
    }


    /// <summary>
    /// This class describes the quick start option.
    /// </summary>
    public class FlIpv6ExtHdrOptionQuickStart : FlIpv6ExtHdrOption {
        /// <summary>
        /// Option length
        /// </summary>
        public byte OptionLength { get; set; }
        /// <summary>
        /// Function and Rate
        /// </summary>
        public FlQuickStartFaR Far { get; set; }
        /// <summary>
        /// Quick start TTL
        /// </summary>
        public byte QsTtl { get; set; }
        /// <summary>
        /// Quick start nonce
        /// </summary>
        public FlQuickStartQsNonce QsNonce { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public FlIpv6ExtHdrOptionQuickStart() {
            // Six bytes follow the length byte: function and rate (1), TTL (1) and nonce (4).
            OptionLength = 6;
            Far = new FlQuickStartFaR();
            QsNonce = new FlQuickStartQsNonce();
            // The sub-objects are created before Unpack runs, because Unpack fills them in place
            // and would fail on null.
            Type = FlIpv6ExtHdrOptionType.QuickStart;
        }

        /// <summary>
        /// Constructor for FlIpv6ExtHdrOptionQuickStart object
        /// </summary>
        /// <param name="b">BinaryReader to read from</param>
        public FlIpv6ExtHdrOptionQuickStart(BinaryReader b)
            : this() {
            Unpack(b);
        }

        /// <summary>
        /// Packs the FlIpv6ExtHdrOptionQuickStart into BinaryWriter
        /// </summary>
        /// <param name="b">BinaryWriter</param>
        public override void Pack(BinaryWriter b) {
            base.Pack(b);
            b.Write(OptionLength);
            Far.Pack(b);
            b.Write(QsTtl);
            QsNonce.Pack(b);
        }

        /// <summary>
        /// Unpacks a FlIpv6ExtHdrOptionQuickStart from a BinaryReader
        /// </summary>
        /// <param name="b">BinaryReader</param>
        public override void Unpack(BinaryReader b) {
            base.Unpack(b);
            OptionLength = b.ReadByte();
            // Any other length would misalign the fixed fields that follow, so it is rejected
            // before they are read.
            if (OptionLength != 6) throw new FrameLibException("Invalid option length " + OptionLength);
            Far.Unpack(b);
            QsTtl = b.ReadByte();
            QsNonce.Unpack(b);
        }
    }
}
