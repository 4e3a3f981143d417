using AutoPacker;
using VelvaLin;
using MeldeRo;

namespace VelvaLin.Developer
{
    /// <summary>
    /// Test multi-part responses
    /// </summary>
    [Comment("Test OLT multi-part message responses")]
    [MessageVisibility(MessageVisibility.Developer)]
    [TkMessageClassifier(223, MessageTypes.Unsolicited)]
    public class TkOltMultiPartResponseTest : TkMessage
    {
        /// <summary>
        /// The total size of the message to be split up and returned (the sum of these values)
        /// </summary>
        [Comment("The total size of the message to be split up and returned (the sum of these values)")]
        [MessageField(PackAttributes.Packable | PackAttributes.Required | PackAttributes.AlwaysPacked)]
        public readonly TkContinuousList<ushort> responseLengths;
        /// <summary>
        /// The received data
        /// </summary>
        [Comment("The received data -- should be incrementing bytes")]
        [MessageField(PackAttributes.AlwaysPacked | PackAttributes.Gettable)]
        [DisplayInfo(DisplayModeInfo.AsHex)]
        public readonly TkContinuousList<byte> recData;
    }

    /// <summary>
    /// Test asynchronous multi-part messages
    /// </summary>
    [Comment("Test OLT multi-part message autonomous messages")]
    [MessageVisibility(MessageVisibility.Developer)]
    [TkMessageClassifier(327, MessageTypes.Unsolicited)]
    public class TkOltMultiPartAutonomousTest : TkMessage
    {
        /// <summary>
        /// The total size of the message to be split up and returned (the sum of these values)
        /// </summary>
        [Comment("The total size of the message to be split up and returned (the sum of these values)")]
        [MessageField(PackAttributes.Packable | PackAttributes.Required | PackAttributes.AlwaysPacked)]
        public readonly TkContinuousList<ushort> responseLengths;
    }

    /// <summary>
    /// Result of the test -- autonomous message
    /// </summary>
    [Comment("Autonomous message that is received as the result of a 'TkOltMultiPartAutonomousTest'")]
    [MessageVisibility(MessageVisibility.Developer)]
    [TkMessageClassifier(32791, MessageTypes.Auto)]
    public class TkAutoMultiPartTest : TkAutonomousMessage
    {
        /// <summary>
        /// The received data
        /// </summary>
        [Comment("The received data -- should be incrementing bytes")]
        [MessageField(PackAttributes.Gettable | PackAttributes.AlwaysPacked)]
        [DisplayInfo(DisplayModeInfo.AsHex)]
        public readonly TkContinuousList<byte> recData;
    }
}
