/*
 * Autonomous IGMP frame notification: a tagged source label, flags, a multicast label and a
 * trailing raw frame, packed in network order under the AutonomousIgmpNotify id. mcastLabel is
 * typed as the abstract HxMulticastLabel, so any value it holds is an instance of a concrete
 * subclass. Timeout always reads 0.
 */
using System;
using AutoPacker;
using OltCommunicationLib;

namespace OltMessages
{
    public class AutonomousIgmpFrameNotification : AutoPackMessage, IAutonomousMessage
    {
        #region fields
        [MessageField(PackAttributes.NETWORK_ORDER | PackAttributes.SINGLE_FIELD)]
        public TaggedLabel srcLabel;

        [MessageField(PackAttributes.NETWORK_ORDER | PackAttributes.SINGLE_FIELD)]
        public AutonomousIgmpFrameNotifiationFlags flags;

        [MessageField(PackAttributes.NETWORK_ORDER | PackAttributes.SINGLE_FIELD)]
        public HxMulticastLabel mcastLabel;

        /// <summary>
        /// Empty rather than null until it is filled.
        /// </summary>
        [MessageField(PackAttributes.NETWORK_ORDER | PackAttributes.NO_ZERO_PAD | PackAttributes.SINGLE_FIELD)]
        public Byte[] frame = new Byte[0];
        #endregion
        #region Constructor

        public AutonomousIgmpFrameNotification()
            : base()
        {
            msgId = MessageIds.AutonomousIgmpNotify;
        }
        #endregion

        #region IAutonomousMessage Members

        public int Timeout { get { return 0; } set { } }

        #endregion
    }
}
