/*
 * Autonomous notification holding a source MAC, a 64-bit timestamp and a trailing variable-length
 * frame, all packed in network order under the AutoOamDebugFrame id. Timeout is fixed at 0 because
 * the setter ignores its value.
 */
using System;
using AutoPacker;

namespace OltMessages
{
    public class AutonomousHostOamDebugNotify : AutoPackMessage, IAutonomousMessage
    {
        #region messageFields
        [MessageField(PackAttributes.NETWORK_ORDER | PackAttributes.SINGLE_FIELD)]
        public Utilities.MacAddress srcLabel;

        [MessageField(PackAttributes.NETWORK_ORDER | PackAttributes.SINGLE_FIELD)]
        public UInt64 nsTimeStamp;

        /// <summary>
        /// Starts as an empty array, not null, so the field can be read before anything fills it.
        /// </summary>
        [MessageField(PackAttributes.NETWORK_ORDER | PackAttributes.NO_ZERO_PAD | PackAttributes.SINGLE_FIELD)]
        public Byte[] frame = new Byte[0];

        #endregion
        #region Constructor

        public AutonomousHostOamDebugNotify()
            : base()
        {
            msgId = MessageIds.AutoOamDebugFrame;
        }
        #endregion

        #region IAutonomousMessage Members

        public int Timeout { get { return 0; } set { } }

        #endregion
    }
}
