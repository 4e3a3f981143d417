/*
 * Implicit values: NotSupport is 0, TxCtrl 1, TxRxCtrl 2 and Reserved 3.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum TelbezoOnuPowerSupplyControlType : byte
    {
        NotSupport = 0,
        TxCtrl,
        TxRxCtrl,
        Reserved
    }
}
