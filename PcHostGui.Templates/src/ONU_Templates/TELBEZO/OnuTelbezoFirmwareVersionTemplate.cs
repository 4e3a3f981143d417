/*
 * Reads the firmware version of a TELBEZO subscriber unit, addressed by its MAC, and keeps it as a
 * byte list; only the read path is defined here.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OltCommunicationLib;
using PcHostGui.Templates;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.ONU_Templates.TELBEZO
{
    [OnuSettings("TELBEZO Firmware Version", OltProductIDs.All, OnuProductIDs.All, VendorOamTypes.Telbezo)]
    public class OnuTelbezoFirmwareVersionTemplate : OnuSettingsTemplate
    {
        public List<byte> FirmwareVersion { get; set; }

        public OnuTelbezoFirmwareVersionTemplate()
            : base()
        {
            FirmwareVersion = new List<byte>();
        }

        protected override bool RevertSingleInner()
        {
            GetTelbezoOnuFirmwareVersionRequest request =
                new GetTelbezoOnuFirmwareVersionRequest(Onu.Mac);
            GetTelbezoOnuFirmwareVersionRequest.SendResult result = request.TrySend(Comm.Comm);
            if (!result.IsSuccess)
                return false;
            // A new list is built from the response bytes, so the property never shares the
            // response's collection. A failed read returns before this line and leaves the old
            // value.
            FirmwareVersion = new List<byte>(result.Response.Param.Version);
            return true;
        }
    }
}
