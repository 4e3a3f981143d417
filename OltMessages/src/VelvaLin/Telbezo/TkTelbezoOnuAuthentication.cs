/*
 * Declares two action messages for a TELBEZO ONU link, both addressed by link MAC: 0x239 requests
 * authentication of a given type, and 0x23a carries the authentication result code.
 */
using MeldeRo;
using AutoPacker;

namespace VelvaLin.Telbezo
{
    /// <summary>
    /// Request ONU authentication
    /// </summary>
    [TkMessageClassifier(0x239, MessageTypes.ActionMessageBits)]
    [Comment("ONU TELBEZO authentication request")]
    public class TkTelbezoOnuAuthenticationRequest : TkMessage
    {
        [MessageField(PackAttributes.LocationLabel)]
        [Comment("Target link MAC")]
        public TkMacAddr link;

        [MessageField(PackAttributes.AlwaysInclude)]
        [Comment("ONU TELBEZO authentication type")]
        public TkTelbezoOnuAuthenticationType type;
    }

    /// <summary>
    /// Uses the same link MAC label as the request message, so a result can be asked for with the
    /// MAC used in the request.
    /// </summary>
    [TkMessageClassifier(0x23a, MessageTypes.ActionMessageBits)]
    [Comment("Set TELBEZO ONU fast leave control")]
    public class TkGetTelbezoOnuAuthenticationResult : TkMessage
    {
        [MessageField(PackAttributes.LocationLabel)]
        [Comment("Target link MAC")]
        public TkMacAddr link;

        [MessageField(PackAttributes.AlwaysInclude)]
        [Comment("ONU TELBEZO authentication result")]
        public TkTelbezoOnuAuthenticationResultCode result;
    }
}
