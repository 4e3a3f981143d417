/*
 * Exposes I2C write and read on the template's ONU; each method passes its arguments straight to
 * the matching Onu.Functions call and returns that call's success flag unchanged.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;
using Utilities;

namespace PcHostGui.Templates.ONU_Templates
{
    [OnuSettings("I2C",
    OltProductIDs.All, OnuProductIDs.AllTk3713 | OnuProductIDs.All)]
    public class OnuI2CTemplate : OnuSettingsTemplate
    {
        public OnuI2CTemplate()
        {
        }

        public bool WriteI2C(byte deviceAddress, List<byte> dataToWrite)
        {
            return Onu.Functions.WriteI2C(deviceAddress, dataToWrite);
        }

        public bool ReadI2C(byte deviceAddress, UInt16 bytesToRead, List<byte> internalAddr, List<byte> dataRead)
        {
            return Onu.Functions.ReadI2C(deviceAddress, bytesToRead, internalAddr, dataRead);
        }
    }
}
