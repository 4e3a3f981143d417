/*
 * Global plugin actions: add a named connection, or remove one by its OLT IP address.
 */
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.PcHostGui.Plugin
{
    public interface IGlobalGuiPluginActions
    {
        void AddConnection(NamedConnectionInfo connectionInfo);
        void RemoveConnection(IpAddress oltIP);
    }
}
