namespace FrameLib
{
    using System;
    using System.IO;
    using Utilities;

    /// <summary>
    /// Magic cookie should be first option in options
    /// </summary>
    public class FlBootpMagicCookie : FlBootpOptionBase
    {
        /// <summary>
        /// Holds the three cookie bytes that follow the byte written by the base option.
        /// </summary>
        public byte[] OtherCookieBytes { get; private set; }

        public FlBootpMagicCookie()
        {
            this.Type = FlBootpOptionType.MagicCookie;
            this.OtherCookieBytes = new byte[] { 0x82, 0x53, 0x63 };
        }
        public FlBootpMagicCookie(BinaryReader b) : this()
        {
            this.Unpack(b);
        }

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            b.Write(this.OtherCookieBytes);
        }

        public override void Unpack(BinaryReader b)
        {
            base.Unpack(b);
            // Always reads three bytes, which matches the fixed size reported by GetOptionSize.
            this.OtherCookieBytes = b.ReadBytes(3);
        }

        public override UInt16 GetOptionSize()
        {
            // The base option size plus three cookie bytes.
            return (UInt16)(base.GetOptionSize() + 3);
        }

        public override string ToString()
        {
            // Prints a fixed string, not the bytes that were read.
            return "0x63 0x82 0x53 0x63";
        }
    }
}
