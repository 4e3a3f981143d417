/*
 * Asynchronous message with only a link MAC target; unlike the link encryption mode message it
 * carries no mode or timeout.
 */
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Security
{
    [TkMessageClassifier(394, MessageTypes.MeldeRoUtilityToOlt | MessageTypes.Asynch)]
    [Comment("Restore default encryption mode and key exchange timeout for link")]
    public class TkOltLinkEncryptionRestore : TkMessage
    {
        [Comment("Target link MAC address")]
        [MessageField(PackAttributes.Relay | PackAttributes.Inject)]
        public TkMacAddr targetLink;
    }
}
