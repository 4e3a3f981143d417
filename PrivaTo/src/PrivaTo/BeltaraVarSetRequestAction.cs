/*
 * Lays out two set-request actions. The first sets the IGMP snooping config, with per-port
 * SnoopingPortConfig entries and two trailing fields that carry data-left thresholds. The second
 * requests IGMP group info as raw bytes.
 */
using AutoPacker;
using Utilities;

namespace PrivaTo
{
    /// <summary>
    /// Same field layout as BeltaraVarSetRespActionGetIgmpConfig, so change both together.
    /// </summary>
    [OamBeltaraVarSetReqActionLeafClassifier(BeltaraActions.OamExtActSetIgmpConfig)]
    public class BeltaraVarSetReqActionSetIgmpConfig : BeltaraExtSetReqAction
    {
        [MessageField(0x20BC)]
        public byte robustnessCount;

        [MessageField(0x20BC)]
        public byte lastMemberQueryCount;

        [MessageField(0x120BC)]
        public byte numberOfPorts;

        [MessageField(0x20BC)]
        public SnoopingPortConfig[] ports = new SnoopingPortConfig[0];

        [MessageField(0x20BC), MessageContinueOnlyIfDataLeft(2)]
        public ForwardingQualifer grpForward;

        [MessageField(0x20BC), MessageContinueOnlyIfDataLeft(1)]
        public SnoopingOpts options;
    }

    public class SnoopingPortConfig : AutoPackable
    {
        /// <summary>
        /// Both port fields use MessageField 0x7FFE, unlike the 0x20BC on the surrounding message
        /// fields.
        /// </summary>
        [MessageField(0x7FFE)]
        public byte numberOfIgmpGroups;

        [MessageField(0x7FFE)]
        public byte relativeQueueForClassification;

        public SnoopingPortConfig() : base() { }

        public SnoopingPortConfig(byte numberOfIgmpGroups, byte relativeQueueForClassification): base()
        {
            this.numberOfIgmpGroups = numberOfIgmpGroups;
            this.relativeQueueForClassification = relativeQueueForClassification;
        }
    }

    [OamBeltaraVarSetReqActionLeafClassifier(BeltaraActions.OamExtActGetIpmcGroupInfo)]
    public class BeltaraVarSetReqActionGetIgmpGroupInfo : BeltaraExtSetReqAction
    {
        /// <summary>
        /// CountFieldPrior points at a field named length, which this class does not declare, and
        /// passes 128 as its second argument.
        /// </summary>
        [MessageField(0x220FC)]
        [CountFieldPrior("length", 128)]
        public byte[] val = new byte[0];
    }


}
