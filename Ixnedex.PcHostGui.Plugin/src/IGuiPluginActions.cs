/*
 * Commands a plugin can issue against one OLT, including resetting a single ONU by MAC.
 */
using Utilities;
namespace Ixnedex.PcHostGui.Plugin
{
    public interface IGuiPluginActions
    {
        void RediscoverOlt();
        void ResetOlt();
        void ResetOnu(MacAddress onuMac);
        void SetOltStandby();
        void SetOltNotStandby();
    }
}
