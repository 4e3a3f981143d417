/*
 * Registers a Port VLAN ONU settings template that adds no properties and no apply or revert steps
 * of its own.
 */
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates.ONU_Templates
{
    [OnuSettings("Port VLAN", OltProductIDs.All, OnuProductIDs.All)]    
    public class OnuOverallPortVlanTemplate : OnuSettingsTemplate
    {
        public OnuOverallPortVlanTemplate()
            : base()
        {
         
        }
    }
}
