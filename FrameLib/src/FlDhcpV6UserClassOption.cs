namespace FrameLib
{
    using System;
    using System.IO;
    using System.Collections.Generic;
    using System.Linq;

    public class FlDhcpV6UserClassOption : FlDhcpV6OptionBase
    {
        public List<Byte> UserClassData { get; private set; }
        
        public FlDhcpV6UserClassOption() : this (new Byte[]{})
        {
        }

        public FlDhcpV6UserClassOption(Byte[] userClassData)
        {
            this.OptionCode = FlDhcpV6OptCodes.UserClass;
            this.UserClassData = new List<byte>();
            this.UserClassData.AddRange(userClassData);
            // Sets the option length right away so a newly built option packs a consistent length.
            this.FillDynamicFields();
        }

        public FlDhcpV6UserClassOption(BinaryReader b):this()
        {
            this.Unpack(b);
        }        

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            b.Write(this.UserClassData.ToArray());
        }

        public override void Unpack(BinaryReader b)
        {
            // Clears before reading so parsing again does not keep the old bytes.
            this.UserClassData.Clear();
            base.Unpack(b);

            // The data length comes from the option length just read by the base.
            this.UserClassData.AddRange(b.ReadBytes(this.OptionLength));
        }

        public override void FillDynamicFields()
        {
            // Option length counts only the data bytes, not the code and length fields.
            this.OptionLength = (UInt16)this.UserClassData.Count; 
        }
    }
}
