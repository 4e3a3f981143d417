/*
 * Eight priority levels, 0 through 7, each stored in one byte.
 */
namespace Utilities
{
    public enum Priority : byte
    {
        Pri0 = 0,
        Pri1 = 1,
        Pri2 = 2,
        Pri3 = 3,
        Pri4 = 4,
        Pri5 = 5,
        Pri6 = 6,
        Pri7 = 7
    }
}
