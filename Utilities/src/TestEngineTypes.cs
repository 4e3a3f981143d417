/*
 * Two test engine kinds, numbered 0 and 1 in declaration order.
 */
namespace Utilities
{
    public enum TestEngineTypes
    {
        Ixnedex,
        Ntt
    }

}
