/*
 * Declares message classes for reading and for clearing the bridging entries an ONU port has
 * learned. Field attributes mark which fields act as keys and which as values in each direction.
 */
using MeldeRo;
using AutoPacker;

namespace VelvaLin.Classification
{
    [TkMessageClassifier(0x0035, MessageTypes.GetMessage)]
    [Comment("Get ONU dynamic bridging entries")]
    public class TkOnuGetDynamicEntries : TkMessage
    {
        [MessageField(PackAttributes.RxGetKey | PackAttributes.TxGetKey)]
        [Comment("Port to get entries for")]
        public TkPortLabel port;
        /// <summary>
        /// The list is created empty along with the message and is never reassigned; only its
        /// contents change.
        /// </summary>
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxGetValue)]
        [Comment("Dynamic bridging entries for link")]
        public readonly TkCountListU16<TkMacAddr> dynamicMacs = new TkCountListU16<TkMacAddr>();
    }

    [TkMessageClassifier(0x0036, MessageTypes.ClearMessage)]
    [Comment("Clear all dynamic bridging entries from ONU")]
    public class TkOnuClearDynamicEntries : TkMessage
    {
        [MessageField(PackAttributes.RxGetKey | PackAttributes.TxClearKey)]
        [Comment("ONU port to clear learned entries from")]
        public TkPortLabel portToClear;
    }
}
