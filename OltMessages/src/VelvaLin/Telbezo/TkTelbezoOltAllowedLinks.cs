/*
 * Declares the allowed-links messages for an OLT EPON port. One action message clears the list,
 * and one class serves get, add and delete of link MACs under three ids. An autonomous alarm
 * reports links that tried to register without being on the list.
 */
using MeldeRo;
using AutoPacker;

namespace VelvaLin.Telbezo
{
    /// <summary>
    /// Clear OLT allowed links
    /// </summary>
    [TkMessageClassifier(0x126, MessageTypes.ActionMessageBits)]
    [Comment("Clear OLT allowed links list")]
    public class TkTelbezoOltClearAllowedLinks : TkMessage
    {
        [MessageField(PackAttributes.LocationLabel)]
        [Comment("OLT EPON port")]
        public TkPortLabel eponPort;
    }

    /// <summary>
    /// Get/Add/Delete OLT allowed links
    /// </summary>
    [TkMessageClassifier(0x125, MessageTypes.GetMessageBits)]
    [TkMessageClassifier(0x127, MessageTypes.AddMessageBits)]
    [TkMessageClassifier(0x128, MessageTypes.DeleteMessageBits)]
    [Comment("Manage OLT allowed links list")]
    public class TkTelbezoOltAllowedLinks : TkMessage
    {
        /// <summary>
        /// The same port label and MAC list serve all three ids; whether the list is read, added to
        /// or removed from depends only on the id the message is sent with.
        /// </summary>
        [MessageField(PackAttributes.LocationLabel)]
        [Comment("OLT EPON port")]
        public TkPortLabel eponPort;

        [MessageField(PackAttributes.AlwaysInclude)]
        [Comment("Link MAC addresses")]
        public readonly TkContinuousList<TkMacAddr> linkMacs;
    }

    /// <summary>
    /// Autonomous message for unallowed registration attempt
    /// </summary>
    [TkMessageClassifier(0x8014, MessageTypes.AlarmMessageBits | MessageTypes.AutonomousMessageBit)]
    [Comment("Sent by the OLT when one or more links try to register but are not on the list of allowed links")]
    public class TkAutoTelbezoUnallowedRegAttempt : TkAutonomousMessage
    {
        /// <summary>
        /// Carries no port label, only the MAC list.
        /// </summary>
        [MessageField(PackAttributes.AlwaysInclude)]
        [Comment("Link MAC addresses")]
        public readonly TkContinuousList<TkMacAddr> linkMacs;
    }

}
