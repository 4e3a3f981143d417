/*
 * Exposes a device's product id, user port count and settable port list.
 */
namespace SharedControls.Panels
{
    public interface IOnuInfo
    {
        ushort ProductId { get; }
        ushort NumUserPorts { get; }
        System.Collections.Generic.IList<IOnuPortInfo> Ports { get; set; }
    }
}
