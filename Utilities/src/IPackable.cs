/*
 * Contract for types that write themselves to a BinaryWriter and read from a BinaryReader.
 */
using System.IO;

namespace Utilities
{
    public interface IPackable
    {
        void Pack(BinaryWriter b);
        void Unpack(BinaryReader b);
    }
}
