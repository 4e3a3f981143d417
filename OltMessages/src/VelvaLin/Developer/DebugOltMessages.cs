using System;
using System.Linq;
using AutoPacker;
using Utilities;
using VelvaLin;
using MeldeRo;

namespace VelvaLin.Developer
{
    /// <summary>
    /// Enabling Oam Debug brings all Oam and OnuDiscovery messages of the specified link to the host
    /// </summary>
    [Comment("Causes OLT to forward OAM frames on a particular link to the host for debugging purposes.")]
    [MessageVisibility(MessageVisibility.Developer)]
    [TkMessageClassifier(265, MessageTypes.Set)]
    [TkMessageClassifier(264, MessageTypes.Get)]
    public class TkOltOamDebug : TkMessage
    {
        /// <summary>
        /// The target link
        /// </summary>
        [MessageField(PackAttributes.Index | PackAttributes.Compressed | PackAttributes.AlwaysPacked | PackAttributes.Key)]
        [Comment("The link")]
        public TkMacAddr linkMac;
        /// <summary>
        /// If set True, the target link will be forwared from now on to the host; If set False, the forwarding stop
        /// </summary>
        [Comment("On / Off")]
        [MessageField(PackAttributes.Settable | PackAttributes.Gettable | PackAttributes.Packable | PackAttributes.Required | PackAttributes.AlwaysPacked)]
        public bool debugActive;
    }

    /// <summary>
    /// The OLT will send this autonomous message to the host whenever it sees and Oam or OnuDiscovery messages from links who's debug switch is on.
    /// </summary>
    [Comment("Enabling debug with TkOltOamDebug causes this message to be generated upon OLT recipt of OAM for some links")]
    [MessageVisibility(MessageVisibility.Developer)]
    [TkMessageClassifier(32787, MessageTypes.Auto)]
    public class TkAutoOamDebug : TkAutonomousMessage
    {
        /// <summary>
        /// The source of the frame
        /// </summary>
        [MessageField(PackAttributes.Compressed | PackAttributes.Index | PackAttributes.AlwaysPacked | PackAttributes.Key)]
        [Comment("The source of the frame")]
        public TkMacAddr source;
        /// <summary>
        /// The time that the frame was received
        /// </summary>
        [Comment("Nanoseconds since OLT booted")]
        [MessageField(PackAttributes.Gettable | PackAttributes.AlwaysPacked)]
        public long timeStampNs;
        /// <summary>
        /// The frame that came in
        /// </summary>
        [Comment("The frame that was captured")]
        [MessageField(PackAttributes.Gettable | PackAttributes.AlwaysPacked)]
        public TkContinuousList<byte> frame;
    }

}
