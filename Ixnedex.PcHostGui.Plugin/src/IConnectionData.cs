/*
 * Exposes the list of OLT connections and the global actions that add or remove them.
 */
using System.Collections.Generic;
using OltCommunicationLib;

namespace Ixnedex.PcHostGui.Plugin
{
    public interface IConnectionData
    {
        IList<IOltConnection> OltConnections { get; }
        IGlobalGuiPluginActions Actions { get; }
    }
}
