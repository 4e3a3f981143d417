using System.Collections.Generic;
using System.IO;

namespace FrameLib
{
    /// <summary>
    /// Host-Uniq tag: opaque bytes the host uses to match the answers to its request.
    /// </summary>
    public class FlPppoeTagHostUnique : FlPppoeTag
    {
        public List<byte> Data
        {
            get { return data; }
            set { data = value; Length = (ushort)data.Count; }
        }

        private List<byte> data = new List<byte>();

        public FlPppoeTagHostUnique()
            : base(FlPppoeTagType.HostUnique, 0) { }

        public FlPppoeTagHostUnique(BinaryReader b)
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
            Data.AddRange(b.ReadBytes(Length));
        }
    }
}
