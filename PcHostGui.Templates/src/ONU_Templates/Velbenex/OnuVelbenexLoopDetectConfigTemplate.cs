/*
 * The base loop-detect template, registered unchanged under its own name for the Velbenex vendor
 * OAM type.
 */
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.ONU_Templates.Velbenex
{
    [OnuSettings("Velbenex Loop Detect Config", OltProductIDs.All, OnuProductIDs.All, VendorOamTypes.Velbenex)]
    public class OnuVelbenexLoopDetectConfigTemplate : OnuLoopDetectConfigTemplate
    {        
    }
}
