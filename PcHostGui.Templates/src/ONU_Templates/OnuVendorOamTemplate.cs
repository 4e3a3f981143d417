/*
 * Sends a caller-built vendor OAM PDU to this template's ONU through the OLT's functions,
 * addressing it by the ONU MAC and returning that call's result; it keeps no state.
 */
using System;
using System.Collections.Generic;

using OltCommunicationLib;

using PcHostGui.Templates;
using Ixnedex.Host.Messages.Tip;
using Utilities;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.ONU_Templates
{
    [OnuSettings("Vendor OAM", OltProductIDs.All, OnuProductIDs.All, VendorOamTypes.All)]
    public class OnuVendorOamTemplate : OnuSettingsTemplate
    {
        public OnuVendorOamTemplate() { }

        public bool Send(List<Byte> oamPdu)
        {
            return Onu.Olt.Functions.SendVendorOamPdu(Onu.Mac, oamPdu);
        }
    }
}
