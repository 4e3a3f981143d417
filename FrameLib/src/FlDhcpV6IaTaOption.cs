namespace FrameLib
{
    using System;
    using System.IO;
    using Utilities;

    public class FlDhcpV6IaTaOption : FlDhcpV6ComplexOptionBase
    {
        /// <summary>
        /// Fixed bytes after the option header: only the four-byte IaId, since IA_TA carries no
        /// timers.
        /// </summary>
        private const UInt16 FieldLength = 4;

        public UInt32 IaId
        {
            get;
            set;
        }

        public FlDhcpV6IaTaOption():this(0)
        {
        }

        public FlDhcpV6IaTaOption(UInt32 newId)
        {
            this.OptionCode = FlDhcpV6OptCodes.IaTa;
            this.IaId = newId;
        }

        public FlDhcpV6IaTaOption(BinaryReader b) : this()
        {
            this.Unpack(b);
        }

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            b.Write(this.IaId);
            this.PackOptions(b);
        }

        public override void Unpack(BinaryReader b)
        {
            base.Unpack(b);
            this.IaId = b.ReadUInt32();
            this.UnpackOptions(b);
        }

        public override void FillDynamicFields()
        {
            base.FillDynamicFields();
            // Option length covers the four IaId bytes plus any nested options, for example 4 + 28
            // = 32.
            this.OptionLength = (UInt16)(FieldLength + this.GetOptionsLength());
        }

        internal override UInt16 GetBaseLength()
        {
            return FieldLength;
        }
    }
}
