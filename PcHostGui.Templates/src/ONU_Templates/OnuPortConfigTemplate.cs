/*
 * Declares a port configuration template that adds nothing to its base, tagged with an attribute
 * that scopes it by OLT product, ONU product and user port type.
 */
using PcHostGui.Templates.Common_Templates;
using Utilities;

namespace PcHostGui.Templates.ONU_Templates
{
	using Ixnedex.Utils.Internal;

	[OnuPortSettings("Port Config", OltProductIDs.All, OnuProductIDs.All, DevicePortTypes.AllUser)]
	public class OnuPortConfigTemplate : PortConfigTemplate
	{
		public OnuPortConfigTemplate()
			: base()
		{
		}
	}
}
