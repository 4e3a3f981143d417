using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;
using Utilities;
using Port;
using Utilities.ExtensibleObject;
using PcHostGui.Templates.Olt_Templates;
using Ixnedex.Host.Messages.Tip.Structures;

namespace PcHostGui.Templates.ONU_Templates.KT
{
    /// <summary>
    /// Registered only for units using the KT vendor OAM type; all behaviour comes from
    /// OnuRstpConfigTemplate.
    /// </summary>
    [OnuSettings(
        "KT RSTP Config",
        OltProductIDs.AllTk3713, OnuProductIDs.AllTk3713,
        VendorOamTypes.Kt)]
	public class OnuKtRstpConfigTemplate:OnuRstpConfigTemplate
	{
        public OnuKtRstpConfigTemplate()
		{
		}
	}
}
