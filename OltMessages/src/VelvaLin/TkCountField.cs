using AutoPacker;

namespace VelvaLin
{
    /// <summary>
    /// Possible byte lengths for a count
    /// </summary>
    [MessageVisibility(MessageVisibility.Developer)]
    public enum TkCountField
    {
        /// <summary>
        /// One byte counter
        /// </summary>
        U8,
        /// <summary>
        /// Two byte counter
        /// </summary>
        U16,
        /// <summary>
        /// Four byte conuter
        /// </summary>
        U32
    }
}
