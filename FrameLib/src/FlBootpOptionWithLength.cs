using System;
using System.IO;

namespace FrameLib
{
    /// <summary>
    /// An option with a length byte after the type: type, length, then Length bytes of value.
    /// </summary>
    public abstract class FlBootpOptionWithLength : FlBootpOptionBase
    {
        /// <summary>
        /// Bytes of value after the type and length bytes.
        /// </summary>
        public byte Length { get; set; }

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            b.Write(Length);
        }

        public override void Unpack(BinaryReader b)
        {
            base.Unpack(b);
            Length = b.ReadByte();
        }

        /// <summary>
        /// The type and length bytes; derived options add their value.
        /// </summary>
        public override UInt16 GetOptionSize()
        {
            return (UInt16)(base.GetOptionSize() + 1);
        }
    }
}
