/*
 * Carries opaque DHCP option 82 bytes for one OLT logical link, which is named by its MAC address
 * in the Key field; classifier 159 pairs this layout with Get and 160 pairs it with Set.
 */
namespace VelvaLin.Layer3
{
    using AutoPacker;
    using MeldeRo;

    // DHCP Option 82 data for an OLT logical destination
    //
    [TkMessageClassifier(159,  MessageTypes.Get | MessageTypes.Response)]
    [TkMessageClassifier(160,  MessageTypes.Set | MessageTypes.Response)]
    [Comment("OLT DHCP Option 82 data")]
    public class TkOltDhcpOpt82Data : TkMessage
    {
        [MessageField(PackAttributes.Key)]
        [Comment("Target OLT logical link")]
        public TkMacAddr  target;

        [MessageField(PackAttributes.Out)]
        [DisplayInfo(DisplayModeInfo.AsHex)]
        [Comment("Arbitrary DHCP option 82 data")]
        public readonly TkCountListU8<byte> data;
    }
}
