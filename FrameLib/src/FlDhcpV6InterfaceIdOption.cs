using System.IO;

namespace FrameLib
{
    /// <summary>
    /// Class representing the DHCPv6 Interface-Id option
    /// </summary>
    public class FlDhcpV6InterfaceIdOption : FlDhcpV6OptionBase
    {
        byte[] idBytes;

        /// <summary>
        /// Byte Array containing arbitrary Interface ID as in RFC 3315
        /// </summary>
        public byte[] InterfaceId
        {
            get { return idBytes; }
            set
            {
                idBytes = value;
                // Setting InterfaceId updates OptionLength too, so Pack writes a length that
                // matches the bytes; a null value throws here.
                OptionLength = (ushort)idBytes.Length;
            }
        }
        

        //
        // Methods
        //

        /// <summary>
        /// Initializes an instance of FlDhcpV6InterfaceIdOption
        /// </summary>
        public FlDhcpV6InterfaceIdOption()
            : this(new byte[0])
        {
        }


        /// <summary>
        /// Initializes an instance of FlDhcpV6InterfaceIdOption
        /// </summary>
        public FlDhcpV6InterfaceIdOption(byte[] newId)
        {
            OptionCode = FlDhcpV6OptCodes.InterfaceId;
            // The option code is set first; the InterfaceId setter then sets OptionLength.
            InterfaceId = newId;
        }


        /// <summary>
        /// Initializes an instance of FlDhcpV6InterfaceIdOption from a BinaryReader
        /// </summary>
        /// <param name="b"></param>
        public FlDhcpV6InterfaceIdOption(BinaryReader b)
            : this()
        {
            Unpack(b);
        }


        /// <summary>
        /// Packs the option to a BinaryWriter
        /// </summary>
        /// <param name="b"></param>
        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            // The id bytes come straight after the code and length written by the base class.
            b.Write(idBytes);
        }


        /// <summary>
        /// Unpacks the option from a BinaryReader
        /// </summary>
        /// <param name="b"></param>
        public override void Unpack(BinaryReader b)
        {
            base.Unpack(b);
            // The setter recomputes OptionLength from the bytes actually read, so a short read
            // yields a matching smaller length.
            InterfaceId = b.ReadBytes(OptionLength);
        }


        /// <summary>
        /// FillDynamicFields()
        /// </summary>
        public override void FillDynamicFields()
        {
            // Does nothing
        }
    }
}
