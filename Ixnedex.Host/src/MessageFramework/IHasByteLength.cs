namespace Ixnedex.Host.MessageFramework
{
    /// <summary>
    /// Interface used to indicate whether byte length to Move forward
    /// </summary>
    public interface IHasByteLength
    {
        /// <summary>
        /// Byte count this component occupies; readers advance the stream by it.
        /// </summary>
        int GetByteLength();
    }
}
