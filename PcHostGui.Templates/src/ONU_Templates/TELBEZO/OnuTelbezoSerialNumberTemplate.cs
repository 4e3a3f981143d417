/*
 * Reads an ONU's vendor serial-number data from the OLT, keyed by the ONU's MAC, and holds it as
 * text and numbers. Only revert is overridden here, so values come from the device.
 */
using System;
using System.Linq;
using System.Text;
using PcHostGui.Templates.ONU_Templates.TELBEZO;
using Ixnedex.Host.Messages.Tip;
using Utilities;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.ONU_Templates.TELBEZO
{
    [OnuSettings("TELBEZO Serial Number", OltProductIDs.All, OnuProductIDs.All, VendorOamTypes.Telbezo)]
    public class OnuTelbezoSerialNumberTemplate : OnuSettingsTemplate
    {
        public string VendorId { get; set; }
        public UInt32 OnuModel { get; set; }
        public MacAddress OnuMac { get; set; }
        public string HardwareVersion { get; set; }
        public string SoftwareVersion { get; set; }

        public OnuTelbezoSerialNumberTemplate()
        {
            // Empty strings, model 0 and MacAddress.Default remain in place until a successful
            // revert.
            VendorId = "";
            OnuModel = 0;
            OnuMac = MacAddress.Default;
            HardwareVersion = "";
            SoftwareVersion = "";
        }

        protected override bool RevertSingleInner()
        {
            GetTelbezoOnuSerialNumberRequest send = new GetTelbezoOnuSerialNumberRequest(Onu.Mac);

            GetTelbezoOnuSerialNumberRequest.SendResult resp = send.TrySend(Comm.Comm);
            if (resp.IsSuccess == false) return false;
            
            // Byte fields become strings through Encoding.Default, so the text depends on the
            // system's default encoding. The bytes are taken as they are, with no trimming.
            VendorId = System.Text.Encoding.Default.GetString(resp.Response.Param.VenderId.ToArray());
            OnuModel = resp.Response.Param.OnuModel;
            OnuMac = resp.Response.Param.OnuMac;
            HardwareVersion = System.Text.Encoding.Default.GetString(resp.Response.Param.HwVer.ToArray());
            SoftwareVersion = System.Text.Encoding.Default.GetString(resp.Response.Param.SwVer.ToArray());
            return true;
        }
    }
}
