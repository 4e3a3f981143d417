using System.Collections.Generic;
using System.IO;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Opaque cookie tag. Assigning Data updates Length, but editing the list in place does not.
    /// </summary>
    public class FlPppoeTagAccessConcentratorCookie : FlPppoeTag
    {
        public List<byte> Data {
            get { return data; }
            set { data = value; Length = (ushort)data.Count; }
        }

        private List<byte> data = new List<byte>();

        public FlPppoeTagAccessConcentratorCookie()
            : this(new List<byte>()) { }

        public FlPppoeTagAccessConcentratorCookie(List<byte> data)
            : base(FlPppoeTagType.AccessConcentratorCookie, 0)
        {
            Data = data;
        }

        public FlPppoeTagAccessConcentratorCookie(BinaryReader b)
        {
            Unpack(b);
        }

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            b.Write(Data.ToArray());
        }

        public override void Unpack(BinaryReader b)
        {
            base.Unpack(b);
            Data.Clear();
            // The existing list is refilled rather than replaced, so references held by callers
            // see the parsed bytes.
            Data.AddRange(b.ReadBytes(Length));
        }
    }
}
