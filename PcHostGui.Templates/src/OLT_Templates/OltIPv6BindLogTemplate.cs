/*
 * Declares an empty OltSettingsTemplate subclass, tagged with an "IPv6 Bind Log" label and a
 * product set.
 */
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.OLT_Templates {
    /// <summary>
    /// The class adds no members, so all its behavior is inherited from OltSettingsTemplate.
    /// </summary>
    [OltSettings("IPv6 Bind Log", Ixnedex.Utils.Internal.OltProductIDs.OltAndRelatedProducts)]
    public class OltIPv6BindLogTemplate : OltSettingsTemplate { }
}
