/*
 * Lists the 16-bit tag type codes used in PPPoE discovery frames, covering names, host and cookie
 * values, relay, vendor data and error reports.
 */
namespace FrameLib
{
    //http://www.networksorcery.com/enp/protocol/pppoed.htm

    /// <summary>
    /// Additional information types for PPPoE tags
    /// </summary>
    public enum FlPppoeTagType : ushort
    {
        /// <summary>
        /// Being zero, a default-initialized tag type reads as EndOfList.
        /// </summary>
        EndOfList                           = 0x0000,
        ServiceName                         = 0x0101,
        AccessConcentratorName              = 0x0102,
        HostUnique                          = 0x0103,
        AccessConcentratorCookie            = 0x0104,
        VendorSpecific                      = 0x0105,
        RelaySessionId                      = 0x0110,
        ServiceNameError                    = 0x0201,
        AccessConcentratorSystemError       = 0x0202,
        GenericError                        = 0x0203,
    };
}
