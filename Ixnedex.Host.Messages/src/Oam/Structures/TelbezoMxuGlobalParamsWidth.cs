/*
 * One-byte width codes for Mxu global parameters; Other is zero.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoMxuGlobalParamsWidth : byte
    {
        Other = 0,
        IPv4 = 17,
        IPv6 = 41,
    }
}
