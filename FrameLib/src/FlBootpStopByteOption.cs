using System.IO;

namespace FrameLib
{
    /// <summary>
    /// The end option (255): the single byte that closes the option list.
    /// </summary>
    public class FlBootpStopByteOption : FlBootpOptionBase
    {
        public FlBootpStopByteOption()
        {
            Type = FlBootpOptionType.End;
        }

        public FlBootpStopByteOption(BinaryReader b)
            : this()
        {
            Unpack(b);
        }
    }
}
