using System;
using System.IO;
using System.Text;

namespace FrameLib
{
    /// <summary>
    /// AC-Name tag: the access concentrator's name as UTF-8 text, like FlPppoeTagServiceName.
    /// </summary>
    public class FlPppoeTagAccessConcentratorName : FlPppoeTag
    {
        public String Name
        {
            get
            {
                char[] chars = new char[name.Length];
                Decoder dec = UTF8Encoding.UTF8.GetDecoder();
                int count = dec.GetChars(name, 0, name.Length, chars, 0);
                return new String(chars, 0, count);
            }
            set
            {
                // Setting the name also updates Length to the encoded byte count.
                name = UTF8Encoding.UTF8.GetBytes(value.ToCharArray());
                Length = (UInt16)name.Length;
            }
        }

        private byte[] name = new byte[0];

        public FlPppoeTagAccessConcentratorName() : base(FlPppoeTagType.AccessConcentratorName, 0) { }

        public FlPppoeTagAccessConcentratorName(String name) : this()
        {
            Name = name;
        }

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            b.Write(this.name);
        }

        public override void Unpack(BinaryReader b)
        {
            base.Unpack(b);
            this.name = b.ReadBytes(this.Length);
        }
    }
}
