using System.Collections.Generic;
using System.IO;

namespace FrameLib
{
    /// <summary>
    /// Relay-Session-Id tag: opaque bytes a relay agent adds and the peers echo back.
    /// </summary>
    public class FlPppoeTagRelaySessionId : FlPppoeTag
    {
        public List<byte> Data
        {
            get { return data; }
            set { data = value; Length = (ushort)data.Count; }
        }

        private List<byte> data = new List<byte>();

        public FlPppoeTagRelaySessionId()
            : base(FlPppoeTagType.RelaySessionId, 0) { }

        public FlPppoeTagRelaySessionId(BinaryReader b)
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
