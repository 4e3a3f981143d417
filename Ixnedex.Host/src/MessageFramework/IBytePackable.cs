using Utilities;

namespace Ixnedex.Host.MessageFramework
{
    /// <summary>
    /// An object that can be packed and unpacked with bytes.
    /// </summary>
    public interface IBytePackable : IPackable
    {
        /// <summary>Packs an object into a byte array.</summary>
        /// <returns>A byte array containing the packed object.</returns>
        byte[] Pack();

        /// <summary>Unpacks an object given a byte array.</summary>
        /// <param name="bytes">The byte array containing the object to unpack.</param>
        void Unpack(byte[] bytes);
    }
}
