/*
 * Field layout is declared with MessageField attributes for the AutoPackMessage base to pack and
 * unpack, and Timeout stays fixed at 0.
 */
using System;
using AutoPacker;
using OltCommunicationLib;

namespace OltMessages
{
    /// <summary>
    /// Host frame notice with msgId 32789: source label, then the raw frame up to the end.
    /// </summary>
    public class AutonomousHostFrameNotification : AutoPackMessage, IAutonomousMessage
    {
        #region fields
        [MessageField(PackAttributes.NETWORK_ORDER | PackAttributes.SINGLE_FIELD)]
        public TaggedLabel srcLabel;

        /// <summary>
        /// Takes whatever bytes remain after srcLabel, so it must stay the last field; starting
        /// empty keeps frame non-null before unpacking.
        /// </summary>
        [MessageField(PackAttributes.NETWORK_ORDER | PackAttributes.NO_ZERO_PAD | PackAttributes.SINGLE_FIELD)]
        public Byte[] frame = new Byte[0];
        #endregion
        #region Constructor

        public AutonomousHostFrameNotification()
            : base()
        {
            msgId = MessageIds.AutoCapturedFrameForHost;
        }
        #endregion

        #region IAutonomousMessage Members

        /// <summary>
        /// Always reads 0, and assignments are ignored.
        /// </summary>
        public int Timeout { get { return 0; } set { } }

        #endregion
    }
}
