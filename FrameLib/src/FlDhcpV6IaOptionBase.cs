namespace FrameLib
{
    using System;
    using System.IO;
    using Utilities;

    public abstract class FlDhcpV6IaOptionBase : FlDhcpV6ComplexOptionBase
    {
        /// <summary>
        /// Fixed bytes after the option header: IaId, T1 and T2, four bytes each.
        /// </summary>
        protected const UInt16 FieldLength = 12;

        public UInt32 IaId
        {
            get;
            set;
        }
        
        public UInt32 T1
        {
            get;
            set;
        }
        
        public UInt32 T2
        {
            get;
            set;
        }
        
        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            b.Write(this.IaId);
            b.Write(this.T1);
            b.Write(this.T2);
            this.PackOptions(b);
        }

        public override void Unpack(BinaryReader b)
        {
            base.Unpack(b);
            this.IaId = b.ReadUInt32();
            this.T1 = b.ReadUInt32();
            this.T2 = b.ReadUInt32();
            this.UnpackOptions(b);
        }

        public override void FillDynamicFields()
        {
            base.FillDynamicFields();
            // Option length covers the twelve fixed bytes plus any nested options, for example 12
            // + 28 = 40.
            this.OptionLength = (UInt16)(FieldLength + this.GetOptionsLength());
        }

        internal override UInt16 GetBaseLength()
        {
            return FieldLength;
        }
    }
}
