/*
 * One-byte power supply control types; zero is NotSupport.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoOnuPowerSupplyControlType : byte
    {
        NotSupport = 0,
        TxCtrl = 1,
        TxRxCtrl = 2
    }
}
