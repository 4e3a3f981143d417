namespace FrameLib
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// Holds raw option bytes for types not parsed otherwise, written back as they are.
    /// </summary>
    public class FlLayerIpv4OptionsUnknown : FlLayerIpv4OptionsBase
    {
        public FlLayerIpv4OptionsUnknown():this(new byte[]{})
        {
        }

        public FlLayerIpv4OptionsUnknown(byte[] value)
        {
            this.Value = new List<byte>();
            this.Value.AddRange(value);
        }

        public List<byte> Value { get; set; }

        public override void Pack(BinaryWriter b)
        {
            b.Write(this.Value.ToArray());
        }
    }
}
