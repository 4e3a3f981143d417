using System;
using System.Collections.Generic;
using AutoPacker;
using Utilities;
using VelvaLin;
using MeldeRo;

namespace VelvaLin.Developer
{
    /// <summary>
    /// Lists the link MACs targeted by unicast discovery on one EPON port. Get reads the list and
    /// Add supplies it. The count is packed as a byte, so one message holds at most 255 MACs.
    /// </summary>
    [TkMessageClassifier(533, MessageTypes.Get)]
    [TkMessageClassifier(534, MessageTypes.Add)]
    [Comment("Manage Unicast Discovery")]
    [MessageVisibility(MessageVisibility.Developer)]
    public class TkOltManageUnicastDiscovery : TkMessage
    {
        /// <summary>
        /// The EPON port where Unicast Discovery will take place
        /// </summary>
        [MessageField(PackAttributes.Compressed | PackAttributes.Index | PackAttributes.AlwaysPacked | PackAttributes.Key)]
        [Comment("OLT EPON port")]
        public TkPortLabel oltEponPort;
        /// <summary>
        /// List of Link Macs
        /// </summary>
        [Comment("List of Link Macs")]
        [MessageField(PackAttributes.Gettable | PackAttributes.Settable | PackAttributes.Required | PackAttributes.Packable | PackAttributes.AlwaysPacked)]
        public TkCountListU8<TkMacAddr> linkMacs;
    }

    /// <summary>
    /// Starts unicast discovery on the port. The list of link MACs comes from
    /// TkOltManageUnicastDiscovery. The iteration count is a byte, so there are at most 255 passes.
    /// The two delays are ushort milliseconds, so each is at most 65535 ms, about 65.5 s.
    /// </summary>
    [TkMessageClassifier(535, MessageTypes.Set)]
    [Comment("Start Unicast Discovery Process")]
    [MessageVisibility(MessageVisibility.Developer)]
    public class TkOltStartUnicastDiscovery : TkMessage
    {
        /// <summary>
        /// The EPON port where Unicast Discovery will take place
        /// </summary>
        [MessageField(PackAttributes.Compressed | PackAttributes.Index | PackAttributes.AlwaysPacked | PackAttributes.Key)]
        [Comment("OLT EPON port")]
        public TkPortLabel oltEponPort;
        /// <summary>
        /// Number of times Register_Request messages will be sent to all the links
        /// </summary>
        [MessageField(PackAttributes.Settable | PackAttributes.Gettable | PackAttributes.Packable | PackAttributes.Required | PackAttributes.AlwaysPacked)]
        [Comment("Number of iterations for the entire list of Link Macs")]
        public byte iterationCount;
        /// <summary>
        /// Delay in milliseconds between the inner sending iterations
        /// </summary>
        [MessageField(PackAttributes.Settable | PackAttributes.Gettable | PackAttributes.Packable | PackAttributes.Required | PackAttributes.AlwaysPacked)]
        [Comment("Delay between each iteration in ms")]
        public ushort iterationDelay;
        /// <summary>
        /// The window size
        /// </summary>
        [MessageField(PackAttributes.Settable | PackAttributes.Gettable | PackAttributes.Packable | PackAttributes.Required | PackAttributes.AlwaysPacked)]
        [Comment("Discovery window size in bytes")]
        public uint discoveryWindowSize;
        /// <summary>
        /// Delay in ms before the unicast discovery process starts
        /// </summary>
        [MessageField(PackAttributes.Settable | PackAttributes.Gettable | PackAttributes.Packable | PackAttributes.Required | PackAttributes.AlwaysPacked)]
        [Comment("Delay before starting unicast discovery in ms")]
        public ushort initialDelay;
    }

    /// <summary>
    /// Holdover time is in 10 ms units and fits in a byte. For example, 50 means 500 ms, and 255 is
    /// the largest value, 2550 ms. The mode flags are set along with the time in the same Set.
    /// </summary>
    [TkMessageClassifier(551, MessageTypes.Set)]
    [TkMessageClassifier(550, MessageTypes.Get)]
    [Comment("ONU Holdover Configuration")]
    [MessageVisibility(MessageVisibility.Developer)]
    public class TkOnuHoldoverConfiguration : TkMessage
    {
        /// <summary>
        /// Target ONU port
        /// </summary>
        [Comment("Target ONU port")]
        [MessageField(PackAttributes.Compressed | PackAttributes.Index | PackAttributes.AlwaysPacked | PackAttributes.Key)]
        public TkPortLabel onuPort;
        /// <summary>
        /// The time to go into holdover if LOS is detected
        /// </summary>
        [MessageField(PackAttributes.Gettable | PackAttributes.Settable | PackAttributes.Required | PackAttributes.Packable | PackAttributes.AlwaysPacked)]
        [Comment("Holdover Time in 10ms")]
        public byte holdoverTime;
        /// <summary>
        /// The mode of holdover
        /// </summary>
        [MessageField(PackAttributes.Gettable | PackAttributes.Settable | PackAttributes.Required | PackAttributes.Packable | PackAttributes.AlwaysPacked)]
        [Comment("Holdover Mode")]
        public HoldoverFlags holdoverMode;
    }
}
