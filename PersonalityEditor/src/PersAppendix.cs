/*
 * Defines an abstract appendix that owns one AppendixHeader, created in the constructor, and an
 * AppendixOam subclass. SetBytes reads the header from the reader first, then passes the same
 * reader and header to the subclass's ReadAppendix, and returns the header's TLV type, so the
 * header is filled before any appendix body is read.
 */
using Utilities;

namespace PersonalityEditor
{
    public abstract class PersAppendix
    {
        public AppendixHeader Header { get; private set; }

        public PersAppendix()         { this.Header = new AppendixHeader(); }
        public abstract uint GetNumBytes();
        public abstract void GetBytes(BitWriter writer);

        public ushort SetBytes(BitReader reader)
        {
            this.Header.SetBytes(reader);
            this.ReadAppendix(reader, this.Header);

            return (this.Header.HeaderTlvType);
        }

        public abstract void ReadAppendix(BitReader reader, AppendixHeader header);
        public abstract void Clear();
        public abstract ushort GetAppendixType();
        public abstract uint GetAppendixLength();
    }

    public class AppendixOam : PersAppendix
    {
        /// <summary>
        /// AppendixOam reports zero bytes and its write and read do nothing, so the header is all
        /// that SetBytes consumes and its type and length answers come from that header.
        /// </summary>
        public override uint     GetNumBytes()                 { return 0; }
        public override void     GetBytes(BitWriter writer)    {}
        public override void     ReadAppendix(BitReader reader, AppendixHeader header)    {}
        public override void Clear() { }

        public override ushort GetAppendixType()
        {
            return (base.Header.hostHeader.AppendixType);
        }

        public override uint GetAppendixLength()
        {
            return (base.Header.OltAppendixLength);
        }
    }
}
