/*
 * Read-only state a plugin can query about one OLT connection.
 */
namespace Ixnedex.PcHostGui.Plugin
{
    public interface IGuiPluginData
    {
         bool IsOltStandby { get; }
    }
}
