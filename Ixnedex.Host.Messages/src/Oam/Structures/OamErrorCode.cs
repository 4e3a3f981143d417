/*
 * One-byte error codes numbered in sequence from 128 for NoError to 136; values below 128 have no
 * name here.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum OamErrorCode : byte
    {
        NoError = 128,
        Undetermined = 129,
        Unsupported = 130,
        Overflow = 131,
        TooLong = 132,
        ToBeContinued = 133,
        BadParameters = 134,
        NoResources = 135,
        SystemBusy = 136
    }
}
