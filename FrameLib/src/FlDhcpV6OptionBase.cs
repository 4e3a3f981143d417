using System;
using Utilities;
using FrameLib;
using System.IO;

namespace FrameLib
{
    /// <summary>
    /// This class describes a DHCPv6 option.
    /// </summary>
    public abstract class FlDhcpV6OptionBase
    {        
        /// <summary>
        /// Recomputes easily calculatable fields.
        /// </summary>
        public abstract void FillDynamicFields();        
        /// <summary>
        /// Option code
        /// </summary>
        public FlDhcpV6OptCodes OptionCode { get; set; }
        /// <summary>
        /// Option length
        /// </summary>
        public ushort OptionLength { get; set; }
        
        /// <summary>
        /// Packs this option into a BinaryWriter
        /// </summary>
        /// <param name="b">BinaryWriter</param>
        public virtual void Pack(BinaryWriter b)
        {
            b.Write((UInt16)OptionCode);
            b.Write(OptionLength);
        }

        /// <summary>
        /// Unpacks a option from a BinaryReader
        /// </summary>
        /// <param name="b">BinaryReader</param>
        public virtual void Unpack(BinaryReader b)
        {
            OptionCode = (FlDhcpV6OptCodes)b.ReadUInt16();
            OptionLength = b.ReadUInt16();
        }

        /// <summary>
        /// Unpacks a DHCP option from a BinaryReader
        /// </summary>
        /// <param name="b">BinaryReader</param>
        /// <param name="optCode">Option code already read from the stream</param>
        /// <returns>The option, or null if the option code is not handled</returns>
        public static FlDhcpV6OptionBase UnpackOption(BinaryReader b, FlDhcpV6OptCodes optCode)
        {
            // Callers have already read the two-byte code. Rewinding lets each option's Unpack
            // read the full header itself.
            b.BaseStream.Position -= 2; // back up so our new option can peek option code

            FlDhcpV6OptCodes type = optCode;

            switch (type)
            {
                case FlDhcpV6OptCodes.ClientId:
                    return new FlDhcpV6ClientIdOption(b);
                case FlDhcpV6OptCodes.ServerId:
                    return new FlDhcpV6ServerIdOption(b);
                case FlDhcpV6OptCodes.IaNa:
                    return new FlDhcpV6IaNaOption(b);
                case FlDhcpV6OptCodes.IaTa:
                    return new FlDhcpV6IaTaOption(b);
                case FlDhcpV6OptCodes.IaAddress:
                    return new FlDhcpV6IaAddressOption(b);
                case FlDhcpV6OptCodes.RequestOption:
                    return new FlDhcpV6OptionRequestOption(b);
                case FlDhcpV6OptCodes.Preference:
                    return new FlDhcpV6PreferenceOption(b);
                case FlDhcpV6OptCodes.ElapsedTime:
                    return new FlDhcpV6ElapsedTimeOption(b);
                case FlDhcpV6OptCodes.RelayMessage:
                    return new FlDhcpV6RelayMessageOption(b);
                case FlDhcpV6OptCodes.Authentication:
                    return new FlDhcpV6AuthenticationOption(b);
                case FlDhcpV6OptCodes.Unicast:
                    return new FlDhcpV6UnicastOption(b);
                case FlDhcpV6OptCodes.StatusCode:
                    return new FlDhcpV6StatusCodeOption(b);
                case FlDhcpV6OptCodes.RapidCommit:
                    return new FlDhcpV6RapidCommitOption(b);
                case FlDhcpV6OptCodes.UserClass:
                    return new FlDhcpV6UserClassOption(b);
                case FlDhcpV6OptCodes.VendorClass:
                    return new FlDhcpV6VendorClassOption(b);
                case FlDhcpV6OptCodes.VendorOptions:
                    return new FlDhcpV6VendorSpecificOption(b);
                case FlDhcpV6OptCodes.InterfaceId:
                    return new FlDhcpV6InterfaceIdOption(b);
                case FlDhcpV6OptCodes.ReconfigureMsg:
                    return new FlDhcpV6ReconfigureMessageOption(b);
                case FlDhcpV6OptCodes.ReconfigureAccept:
                    return new FlDhcpV6ReconfigureAcceptOption(b);
                case FlDhcpV6OptCodes.IaPd:
                    return new FlDhcpV6IaPdOption(b);
                case FlDhcpV6OptCodes.IaPrefix:
                    return new FlDhcpV6IaPrefixOption(b);
                default:
                    // Unhandled codes return null with the stream rewound to the option start, so
                    // callers must skip the option themselves.
                    return null;
            }
        }

        /// <summary>
        /// Returns true if the given option number is supported
        /// </summary>
        /// <param name="optNum">Option number</param>
        /// <returns>True if supported</returns>
        public static bool IsSupportedOption(ushort optNum)
        {
            // 1 thru 20 are supported, then 25 and 26
            if ((optNum > 0 && optNum < 21) || ((optNum >= 25) && optNum < 27))
                return true;
            
            // 0, 21 thru 24 and anything above 26 are reported as unsupported.
            return false;
        }
    
        /// <summary>
        /// Returns the string representation of the object
        /// </summary>
        /// <returns>The string representation</returns>
        public override string ToString()
        {
            return ClassPrinter.WriteObject(this, true);
        }
    }
}
