/*
 * One OLT connection seen by a plugin: connection state, info, communication object, per-OLT
 * actions and data.
 */
using OltCommunicationLib;

namespace Ixnedex.PcHostGui.Plugin
{
    public interface IOltConnection
    {
        bool Connected { get; }
        NamedConnectionInfo Info { get; }
        OltCommunication OltComm { get; }
        IGuiPluginActions Actions { get; }
        IGuiPluginData Data { get; }
    }
}
