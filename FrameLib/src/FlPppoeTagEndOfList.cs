namespace FrameLib
{
    using System.IO;

    public class FlPppoeTagEndOfList : FlPppoeTag
    {
        public FlPppoeTagEndOfList()
            : base(FlPppoeTagType.EndOfList, 0x0000)
        {
        }

        /// <summary>
        /// Builds nothing before reading; every field comes from the stream.
        /// </summary>
        public FlPppoeTagEndOfList(BinaryReader b)
        {
            this.Unpack(b);
        }
    }
}
