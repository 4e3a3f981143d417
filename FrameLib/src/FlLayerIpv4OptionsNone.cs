namespace FrameLib
{
    using System.IO;

    public class FlLayerIpv4OptionsNone : FlLayerIpv4OptionsBase
    {
        /// <summary>
        /// Writes nothing, so it adds no bytes to the header.
        /// </summary>
        public override void Pack(BinaryWriter b)
        {
        }
    }
}
