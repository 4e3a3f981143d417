using System.IO;

namespace FrameLib
{
    /// <summary>
    /// Used in DHCP for constructing options with byte array content such as User Class and Vendor Class
    /// </summary>
    public class FlBootpByteArrayOption : FlBootpOptionWithLength
    {
        //
        // Properties
        //
        /// <summary>
        /// Gets/sets the option value as a byte array which is written to Data on Pack()
        /// </summary>
        public byte[] OptionValue { get; set; }


        //
        // Methods
        //

        /// <summary>
        /// Creates an instance of FlBootpByteArrayOption
        /// </summary>
        public FlBootpByteArrayOption()
            : this(FlBootpOptionType.RelayAgentInformation, new byte[0])
        {
        }


        /// <summary>
        /// Creates an instance of FlBootpByteArrayOption
        /// </summary>
        /// <param name="optType">The option type</param>
        /// <param name="newValue">The option's byte array content</param>
        public FlBootpByteArrayOption(FlBootpOptionType optType, byte[] newValue)
        {
            Type = optType;
            // The length is cast to a byte, so an array longer than 255 bytes gives a truncated
            // Length while Pack still writes every byte.
            Length = (byte)newValue.Length;
            OptionValue = newValue;
        }


        /// <summary>
        /// Creates an instance of type FlDhcpOptionByteArray from a BinaryReader
        /// </summary>
        /// <param name="b"></param>
        public FlBootpByteArrayOption(BinaryReader b) : this()
        {
            Unpack(b);
        }


        /// <summary>
        /// Gets the option size of: Length + type+length bytes
        /// </summary>
        /// <returns></returns>
        public override ushort GetOptionSize()
        {
            // The size comes from OptionValue.Length, not Length, so it stays right even when
            // OptionValue is replaced after construction.
            return (ushort)(base.GetOptionSize() + OptionValue.Length);
        }


        /// <summary>
        /// Packs the option into the specified BinaryWriter
        /// </summary>
        /// <param name="b"></param>
        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            // The whole array is written; Length is not updated when OptionValue is set, so the
            // two must be kept in step by the caller.
            b.Write(OptionValue);
        }


        /// <summary>
        /// Unpacks the option from a BinaryReader
        /// </summary>
        /// <param name="b"></param>
        public override void Unpack(BinaryReader b)
        {
            base.Unpack(b);
            // ReadBytes may return fewer than Length bytes at the end of the stream, so
            // OptionValue can be shorter than the Length that was read.
            OptionValue = b.ReadBytes(Length);
        }
    }
}
