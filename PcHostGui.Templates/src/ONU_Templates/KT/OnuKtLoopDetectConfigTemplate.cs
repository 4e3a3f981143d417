/*
 * Reuses the loop-detect template unchanged, registered under its own name for the KT vendor OAM
 * type.
 */
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.ONU_Templates.KT
{
    [OnuSettings("KT Loop Detect Config", OltProductIDs.All, OnuProductIDs.All, VendorOamTypes.Kt)]
    public class OnuKtLoopDetectConfigTemplate : OnuLoopDetectConfigTemplate
    {

    }
}
