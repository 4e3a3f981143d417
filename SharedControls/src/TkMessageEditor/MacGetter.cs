using System.Collections.Generic;
using VelvaLin;

namespace SharedControls.TkMessageEditor
{
    /// <summary>
    /// Supplies the MAC addresses (of OLTs, ONUs or links) offered when a MAC field is edited.
    /// </summary>
    public delegate IEnumerable<TkMacAddr> MacGetter();
}
