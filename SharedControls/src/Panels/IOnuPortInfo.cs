/*
 * Describes one port: its settable owning device, number and type, plus a read-only list of field
 * selectors.
 */
using Ixnedex.Utils.Internal;
using System.Collections.Generic;

namespace SharedControls.Panels
{
    public interface IOnuPortInfo
    {
        IOnuInfo Onu { get; set; }
        ushort PortNum { get; set; }
        PortType PortType { get; set; }

        IList<IOnuFieldSelector> Fields { get; }
    }
}
