using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// How an ONU's power supply can be controlled; the values are carried as one byte.
    /// </summary>
    public enum TelbezoOnuPowerSupplyControlType : byte
    {
        /// <summary>
        /// Don't Support ONU Power Supply Control
        /// </summary>
        NotSupport = 0x00,
        /// <summary>
        /// In this case, Tx and Rx power supply can only be controlled together whereby power for Rx is also shutdown when the power to Tx is shutdown
        /// </summary>
        TxCtrl = 0x01,
        /// <summary>
        /// In this case, tx and rx can be controlled separately whereby power to Rx is still on while the power to Tx is shutdown
        /// </summary>
        TxRxCtrl = 0x02,
    }
    /// <summary>
    /// Lists the power-supply control types for editing in the TELBEZO category, with the same
    /// descriptions as the enum members.
    /// </summary>
    internal class TelbezoOnuPowerSupplyControlTypeDescriptor : EnumDescriptor<TelbezoOnuPowerSupplyControlType, byte>
    {
        public TelbezoOnuPowerSupplyControlTypeDescriptor()
            : base("TelbezoOnuPowerSupplyControlType", "Telbezo Onu Power Supply Control Type", "TELBEZO ONU Power Supply Control", Categories.Telbezo, false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[] {
            new EnumEntryDescriptor<byte>("NotSupport", "Not Support", "Don't Support ONU Power Supply Control", (byte)TelbezoOnuPowerSupplyControlType.NotSupport),
            new EnumEntryDescriptor<byte>("TxCtrl", "Tx Ctrl", "In this case, Tx and Rx power supply can only be controlled together whereby power for Rx is also shutdown when the power to Tx is shutdown", (byte)TelbezoOnuPowerSupplyControlType.TxCtrl),
            new EnumEntryDescriptor<byte>("TxRxCtrl", "Tx Rx Ctrl", "In this case, tx and rx can be controlled separately whereby power to Rx is still on while the power to Tx is shutdown", (byte)TelbezoOnuPowerSupplyControlType.TxRxCtrl),
            };
        }
    }
}
