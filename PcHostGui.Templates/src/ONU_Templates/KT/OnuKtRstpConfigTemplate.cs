/*
 * Registers the inherited RSTP configuration template, unchanged, under a KT-specific name for
 * units whose vendor OAM type is KT, on the listed product IDs.
 */
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;
using Utilities;
using Utilities.ExtensibleObject;
using Ixnedex.Host.Messages.Tip.Structures;

namespace PcHostGui.Templates.ONU_Templates.KT
{
    [OnuSettings(
        "KT RSTP Config",
        OltProductIDs.All, OnuProductIDs.AllTk3713,
        VendorOamTypes.Kt)]
	public class OnuKtRstpConfigTemplate:OnuRstpConfigTemplate
	{
        public OnuKtRstpConfigTemplate()
		{
		}
	}
}
