/*
 * Declares three fast-leave messages for a TELBEZO ONU, each addressed by ONU MAC: a get of the
 * ability bitmap (0x12c), a get of the current state (0x1a9) and a set of the control state
 * (0x1aa). Reading and setting use separate classes and ids rather than one get/set class.
 */
using MeldeRo;
using AutoPacker;

namespace VelvaLin.Telbezo
{
    /// <summary>
    /// Get fast leave ability
    /// </summary>
    [TkMessageClassifier(0x12c, MessageTypes.GetMessageBits)]
    [Comment("Get TELBEZO ONU fast leave ability")]
    public class TkTelbezoOnuGetFastLeaveAbility : TkMessage
    {
        [MessageField(PackAttributes.LocationLabel)]
        [Comment("Target ONU MAC address")]
        public TkMacAddr targetOnu;

        /// <summary>
        /// Only a get message is declared for the ability bitmap.
        /// </summary>
        [MessageField(PackAttributes.AlwaysInclude)]
        [Comment("Ability bitmap")]
        public TkTelbezoFastLeaveAbilityBitmap abilityBitmap;
    }
    /// <summary>
    /// Get fast leave control state
    /// </summary>
    [TkMessageClassifier(0x1a9, MessageTypes.GetMessageBits)]
    [Comment("Get TELBEZO ONU current fast leave state")]
    public class TkTelbezoOnuGetFastLeaveState : TkMessage
    {
        [MessageField(PackAttributes.LocationLabel)]
        [Comment("Target ONU MAC address")]
        public TkMacAddr targetOnu;

        /// <summary>
        /// Uses the same TkTelbezoOnuFastLeaveState type as the set message's field, so a value
        /// read here can be sent back unchanged.
        /// </summary>
        [MessageField(PackAttributes.AlwaysInclude)]
        [Comment("Whether or not fast leave is enabled")]
        public TkTelbezoOnuFastLeaveState fastLeaveEnabled;
    }
    /// <summary>
    /// Set fast leave control state
    /// </summary>
    [TkMessageClassifier(0x1aa, MessageTypes.SetMessageBits)]
    [Comment("Set TELBEZO ONU fast leave control")]
    public class TkTelbezoOnuSetFastLeaveControl : TkMessage
    {
        [MessageField(PackAttributes.LocationLabel)]
        [Comment("Target ONU MAC address")]
        public TkMacAddr targetOnu;

        [MessageField(PackAttributes.AlwaysInclude)]
        [Comment("Whether or not fast leave is allowed")]
        public TkTelbezoOnuFastLeaveState fastLeaveActivated;
    }
}
