namespace FrameLib
{
    //http://www.networksorcery.com/enp/protocol/mldv2.htm

    /// <summary>
    /// Type codes for MLDv2
    /// </summary>
    public enum FlMldV2Type : byte
    {
        Query = 130,
        /// <summary>
        /// Report 143 differs from the MLDv1 report 131, while the query value is shared.
        /// </summary>
        Report = 143
    };
}
