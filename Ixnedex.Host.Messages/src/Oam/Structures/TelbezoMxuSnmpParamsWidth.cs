/*
 * One-byte width codes for Mxu SNMP parameters, one for each IP version.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoMxuSnmpParamsWidth : byte
    {
        IPv4 = 105,
        IPv6 = 117,
    }
}
