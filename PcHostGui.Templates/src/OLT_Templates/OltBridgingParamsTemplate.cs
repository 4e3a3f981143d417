using PcHostGui.Templates.Common_Templates;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates.OLT_Templates
{
    /// <summary>
    /// This template handles getting and setting OLT bridging params.
    /// </summary>
    [OltSettings("Bridging Params", OltProductIDs.All)]
    public class OltBridgingParamsTemplate : OltSettingsTemplate
    {
        /// <summary>
        /// Age Limit
        /// </summary>
        public uint AgeLimit { get; set; }

        /// <summary>
        /// Downstream Frames Reset Age
        /// </summary>
        public bool DownstreamFramesResetAge { get; set; }

        /// <summary>
        /// Number Bridged VLANS
        /// </summary>
        public byte NumBridgedVlans { get; set; }

        /// <summary>
        /// Allow Simple Bridging (allow LLIDs to different ports to talk without VLANs)
        /// </summary>
        public bool AllowSimpleBridging { get; set; }

        /// <summary>
        /// MAC Learning Overwrite
        /// </summary>
        public bool MacLearningOverwrite { get; set; }

        /// <summary>
        /// Discard Unknown MAC (boolean for flooding of unknown frames)
        /// </summary>
        public bool DiscardUnknownMac { get; set; }

        /// <summary>
        /// Allow VLAN on Simple Bridge (true if bridged using VLANs, False otherwise)
        /// </summary>
        public bool AllowVlanOnSimpleBridge { get; set; }

        /// <summary>
        /// Default values for a new template: 24 bridged VLANs with simple bridging enabled, and
        /// all other options zero or false.
        /// </summary>
        public OltBridgingParamsTemplate()
        {
            AgeLimit = 0;
            DownstreamFramesResetAge = false;
            NumBridgedVlans = 24;
            AllowSimpleBridging = true;
            MacLearningOverwrite = false;
            DiscardUnknownMac = false;
            AllowVlanOnSimpleBridge = false;
        }

        protected override bool ApplySingleInner()
        {
            var config = new SetOltBridgingConfigurationRequest();
            // AgeLimit goes into the field named AgeTimeMs; RevertSingleInner reads it from the
            // same field.
            config.AgeTimeMs = AgeLimit;
            config.DownFramesResetAgeTime = DownstreamFramesResetAge;
            config.NumSharedVlans = NumBridgedVlans;
            config.AllowSimpleBridge = AllowSimpleBridging;
            config.MacOverwrite = MacLearningOverwrite;
            config.DiscardUnlearned = DiscardUnknownMac;
            // Only the AllowSimpleVlans flag is modelled, so applying always sends the other flag
            // bits as cleared.
            config.Flags = AllowVlanOnSimpleBridge ? OltBridgingConfigParams.AllowTaggedOnSimpleBridge : OltBridgingConfigParams.None;

            return config.TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            var config = new GetOltBridgingConfigurationRequest();
            var result = config.TrySend(Comm.Comm);
            if (!result.IsSuccess)
            {
                return false;
            }

            AgeLimit = result.Response.AgeTimeMs;
            DownstreamFramesResetAge = result.Response.DownFramesResetAgeTime;
            NumBridgedVlans = result.Response.NumSharedVlans;
            AllowSimpleBridging = result.Response.AllowSimpleBridge;
            MacLearningOverwrite = result.Response.MacOverwrite;
            DiscardUnknownMac = result.Response.DiscardUnlearned;
            // Only the AllowSimpleVlans bit is kept; any other flag bits read from the device are
            // dropped and are cleared on the next apply.
            AllowVlanOnSimpleBridge = (result.Response.Flags & OltBridgingConfigParams.AllowTaggedOnSimpleBridge) != 0;

            return true;
        }
    }
}
