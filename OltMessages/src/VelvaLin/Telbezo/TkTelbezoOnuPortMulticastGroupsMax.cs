/*
 * Declares the get (0x11a) and set (0x11b) message for the maximum number of multicast groups that
 * may join one TELBEZO ONU port at once.
 */
using MeldeRo;
using AutoPacker;

namespace VelvaLin.Telbezo
{
    /// <summary>
    /// Get/Set multicast group parameters
    /// </summary>
    [TkMessageClassifier(0x11a, MessageTypes.GetMessageBits)]
    [TkMessageClassifier(0x11b, MessageTypes.SetMessageBits)]
    [Comment("Manage the maximum number of groups that can join a port")]
    public class TkTelbezoOnuPortMulticastGroupsMax : TkMessage
    {
        [MessageField(PackAttributes.LocationLabel)]
        [Comment("Target ONU port")]
        public TkTelbezoOnuPortLabel targetPort;

        /// <summary>
        /// A byte, so the limit runs from 0 to 255 groups.
        /// </summary>
        [MessageField(PackAttributes.AlwaysInclude)]
        [Comment("Max number of groups that can join this port simultaniously")]
        public byte maxGroups;
    }
}
