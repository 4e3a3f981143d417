using AutoPacker;

namespace VelvaLin.Telbezo
{
    /// <summary>
    /// Holds a user ID followed by a MAC DA and a MAC SA
    /// </summary>
    [Comment("A holder for a user ID followed by a MAC DA")]
    public class TkTelbezoMulticastDaSa : TkAutoConstruct
    {
        /// <summary>
        /// Field order here is the wire order, so the user ID must stay ahead of the two MAC
        /// addresses.
        /// </summary>
        [Comment("User ID")]
        [MessageField(PackAttributes.Default)]
        public ushort userID;

        [Comment("MAC destination address")]
        [MessageField(PackAttributes.Default)]
        public TkMacAddr da;

        [Comment("MAC source address")]
        [MessageField(PackAttributes.Default)]
        public TkMacAddr sa;
    }

    /// <summary>
    /// Base class for multicast group multicast labels
    /// </summary>
    [ClassifiedUnpack]
    [Comment("Base class for holding lists of similar multicast labels")]
    public class TkTelbezoMulticastGroupListBase : TkAutoConstruct
    {
        /// <summary>
        /// The value read into this field selects which subclass is built on unpack, so it must
        /// stay the first packed field of every derived list.
        /// </summary>
        [Comment("The type of this multicast labels")]
        [ClassifiedBy(typeof(TkTelbezoMulticastGroupListClassifierAttribute))]
        [MessageField(PackAttributes.Default)]
        public TkTelbezoMulticastLabelType lblType;
    }

    /// <summary>
    /// For holding multicast labels of unknown type
    /// </summary>
    [TkTelbezoMulticastGroupListClassifier]
    [Comment("Parameters for a list of unknown multicast group labels")]
    public class TkTelbezoMulticastGroupListUnknown : TkTelbezoMulticastGroupListBase
    {}

    /// <summary>
    /// Holds a list of multicast labels of type DA
    /// </summary>
    [TkTelbezoMulticastGroupListClassifier(TkTelbezoMulticastLabelType.IdDa)]
    [Comment("Holds a list of TELBEZO multicast labels that are user ID and MAC DA")]
    public class TkTelbezoMulticastGroupListDa : TkTelbezoMulticastGroupListBase
    {
        /// <summary>
        /// Only the labels follow the type byte; adding fields here would shift the packed layout
        /// the classifier expects.
        /// </summary>
        [Comment("TELBEZO multicast labels")]
        [MessageField(PackAttributes.Default)]
        public readonly TkContinuousList<TkTelbezoMulticastDa> labels;
    }

    /// <summary>
    /// Holds a list of TELBEZO multicast labels
    /// </summary>
    [TkTelbezoMulticastGroupListClassifier(TkTelbezoMulticastLabelType.IdDaVid)]
    [Comment("Holds a list of TELBEZO multicast labels that are user ID, MAC DA and VID")]
    public class TkTelbezoMulticastGroupListDaVid : TkTelbezoMulticastGroupListBase
    {
        [Comment("TELBEZO multicast labels")]
        [MessageField(PackAttributes.Default)]
        public readonly TkContinuousList<TkTelbezoMulticastDaVid> labels;
    }

    /// <summary>
    /// Holds a list of multicast labels of type DA and SA
    /// </summary>
    [TkTelbezoMulticastGroupListClassifier(TkTelbezoMulticastLabelType.IdDaSa)]
    [Comment("Holds a list of TELBEZO multicast labels that are user ID, MAC DA and MAC SA")]
    public class TkTelbezoMulticastGroupListDaSa : TkTelbezoMulticastGroupListBase
    {
        /// <summary>
        /// Each entry packs as user ID, MAC DA, then MAC SA, in that order.
        /// </summary>
        [Comment("TELBEZO multicast labels")]
        [MessageField(PackAttributes.Default)]
        public readonly TkContinuousList<TkTelbezoMulticastDaSa> labels;
    }

}
