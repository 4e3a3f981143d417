/*
 * Contract for types that report their length in bytes through GetByteLength.
 */
namespace Utilities
{
    public interface IHasByteLength
    {
        int GetByteLength();
    }
}
