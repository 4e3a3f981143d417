namespace FrameLib
{
    using System;
    using System.IO;
    using Utilities;

    public abstract class FlIcmpV6NdAddressOptionBase : FlIcmpV6NdOptionBase
    {
        public FlIcmpV6NdAddressOptionBase()
        {
            // Starts with an empty address so Unpack has an object to fill.
            this.Address = new MacAddress();
        }

        public MacAddress Address { get; set; }

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            this.Address.Pack(b);
        }

        public override void Unpack(BinaryReader b)
        {
            base.Unpack(b);
            this.Address.Unpack(b);
        }

        public override string ToString()
        {
            return ClassPrinter.WriteObject(this, true);
        }

        public override UInt16 GetLengthInBytes()
        {
            // Length counts 8-byte units, so a value of 1 means 8 bytes: type, length and a 6-byte
            // MAC.
            return (UInt16)(this.Length * 8);
        }
    }
}
