using System;
using AutoPacker;
using VelvaLin;
using Utilities;
using MeldeRo;

namespace VelvaLin.Developer
{
    /// <summary>
    /// Configuration settings for a single strobe
    /// </summary>
    [Comment("Configuration data for a single strobe")]
    public class TkOltStrobeSingle : TkAutoConstruct
    {
        /// <summary>
        /// The strobe offset (absolute or relative depending on mode)
        /// </summary>
        [Comment("Strobe offset")]
        [MessageField(PackAttributes.Packable | PackAttributes.AlwaysPacked)]
        public TkU24 offset;
        /// <summary>
        /// The strobe length
        /// </summary>
        [MessageField(PackAttributes.Packable | PackAttributes.AlwaysPacked)]
        [Comment("Strobe length")]
        public byte len;
        /// <summary>
        /// Relative or absolute timing
        /// </summary>
        [Comment("Strobe mode")]
        [MessageField(PackAttributes.Packable | PackAttributes.AlwaysPacked)]
        public TkOltStrobeMode mode;
        /// <summary>
        /// Normal or inverted (active low)
        /// </summary>
        [MessageField(PackAttributes.Packable | PackAttributes.AlwaysPacked)]
        [Comment("Strobe polarity")]
        public TkOltStrobePolarity polarity;
    }

    /// <summary>
    /// Strobe parameter configuration message for the OLT
    /// </summary>
    [Comment("Configure OLT strobes")]
    [TkMessageClassifier(362, MessageTypes.Set)]
    [TkMessageClassifier(361, MessageTypes.Get)]
    public class TkOltStrobeParameters : TkMessage
    {
        /// <summary>
        /// Target port
        /// </summary>
        [Comment("Target port")]
        [MessageField(PackAttributes.Compressed | PackAttributes.Index | PackAttributes.AlwaysPacked | PackAttributes.Key)]
        public TkPortLabel port;
        /// <summary>
        /// AGC strobe (arbitrary offset)
        /// </summary>
        [MessageField(PackAttributes.Settable | PackAttributes.Gettable | PackAttributes.Packable | PackAttributes.Required | PackAttributes.AlwaysPacked)]
        [Comment("AGC strobe parameters")]
        public TkOltStrobeSingle agc;
        /// <summary>
        /// CDR strobe
        /// </summary>
        [MessageField(PackAttributes.Settable | PackAttributes.Gettable | PackAttributes.Packable | PackAttributes.Required | PackAttributes.AlwaysPacked)]
        [Comment("CDR strobe parameters")]
        public TkOltStrobeSingle cdr;
        /// <summary>
        /// First receive (header) strobe
        /// </summary>
        [Comment("First receive strobe parameters")]
        [MessageField(PackAttributes.Settable | PackAttributes.Gettable | PackAttributes.Packable | PackAttributes.Required | PackAttributes.AlwaysPacked)]
        public TkOltStrobeSingle firstReceive;
        /// <summary>
        /// Second receive (OAM/ONUDisc) strobe
        /// </summary>
        [Comment("Second receive strobe parameters")]
        [MessageField(PackAttributes.Settable | PackAttributes.Gettable | PackAttributes.Packable | PackAttributes.Required | PackAttributes.AlwaysPacked)]
        public TkOltStrobeSingle secondReceive;
        /// <summary>
        /// Ranging strobe period
        /// </summary>
        [Comment("Ranging strobe period")]
        [MessageField(PackAttributes.Settable | PackAttributes.Gettable | PackAttributes.Packable | PackAttributes.Required | PackAttributes.AlwaysPacked)]
        public TkU24 rangingPeriod;
        /// <summary>
        /// Ranging strobe offset
        /// </summary>
        [Comment("Ranging strobe offset")]
        [MessageField(PackAttributes.Settable | PackAttributes.Gettable | PackAttributes.Packable | PackAttributes.Required | PackAttributes.AlwaysPacked)]
        public TkU24 rangingOffset;
        /// <summary>
        /// Ranging strobe polarity
        /// </summary>
        [Comment("Ranging strobe polarity")]
        [MessageField(PackAttributes.Settable | PackAttributes.Gettable | PackAttributes.Packable | PackAttributes.Required | PackAttributes.AlwaysPacked)]
        public TkOltStrobePolarity rangingPolarity;
        /// <summary>
        /// Unassigned grant strobe offset
        /// </summary>
        [MessageField(PackAttributes.Settable | PackAttributes.Gettable | PackAttributes.Packable | PackAttributes.Required | PackAttributes.AlwaysPacked)]
        [Comment("Unassigned grant strobe offset")]
        public TkU24 unassignedGrantOffset;
        /// <summary>
        /// Unassigned grant strobe polarity
        /// </summary>
        [Comment("Unassigned grant strobe polarity")]
        [MessageField(PackAttributes.Settable | PackAttributes.Gettable | PackAttributes.Packable | PackAttributes.Required | PackAttributes.AlwaysPacked)]
        public TkOltStrobePolarity unassignedGrantPolarity;
    }
}
