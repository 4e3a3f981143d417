/*
 * Defines a developer-only message that reads (classifier 415) or changes (classifier 416) the
 * OLT's advertised EPON report mode, carried in a single required, always-packed field.
 */
using AutoPacker;
using Utilities;
using VelvaLin;
using MeldeRo;

namespace VelvaLin.Developer
{
    [Comment("Change advertised report mode")]
    [TkMessageClassifier(416, MessageTypes.Set)]
    [TkMessageClassifier(415, MessageTypes.Get)]
    [MessageVisibility(MessageVisibility.Developer)]
    public class TkAdvertisedReportMode : TkMessage
    {
        /// <summary>
        /// Report mode
        /// </summary>
        [MessageField(PackAttributes.Packable | PackAttributes.AlwaysPacked | PackAttributes.Required | PackAttributes.Gettable | PackAttributes.Settable)]
        [Comment("Report mode")]
        public TkEponReportModes mode;
    }
}
