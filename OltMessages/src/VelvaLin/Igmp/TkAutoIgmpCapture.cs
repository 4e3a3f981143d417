using MeldeRo;
using AutoPacker;
namespace VelvaLin.Igmp
{
    /// <summary>
    /// Copy of an IGMP frame captured by the OLT and sent to the host.  This message is not acknowleged.
    /// </summary>
    [Comment("An IGMP frame that was captured by the OLT and sent to the host")]
    [TkMessageClassifier((ushort)32792, (MessageTypes.Response | MessageTypes.EventLogMessage))]
    public class TkAutoIgmpCapture : TkAutonomousMessage
    {

        /// <summary>
        /// The label tells which ONU or link the captured frame came from.
        /// </summary>
        [MessageField(PackAttributes.Label)]
        [Comment("The source of the frame")]
        public TkTaggedLabelBase source;

        /// <summary>
        /// These fields are header-packed, unlike the labelled source field.
        /// </summary>
        [MessageField(PackAttributes.Header)]
        [Comment("Extra information about the captured frame")]
        public TkAutoIgmpFlags flags;

        [MessageField(PackAttributes.Header)]
        [Comment("The multicast group associated with the captured frame")]
        public TkMulticastGroupLabel label;

        /// <summary>
        /// Raw captured bytes; the length comes from the list rather than any fixed size.
        /// </summary>
        [MessageField(PackAttributes.Header)]
        [Comment("The frame that was captured")]
        public TkContinuousList<byte> frame;
    }
}
