namespace FrameLib
{
    public enum FlDhcpV6DuidTypes : ushort
    {
        /// <summary>
        /// The DUID type codes are the first two bytes of a DUID.
        /// </summary>
        DuidLLT = 1,
        DuidEn = 2,
        DuidLL = 3
    }
}
