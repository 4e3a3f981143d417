/*
 * Autonomous notice of a registration attempt that is not allowed. It holds an OLT EPON port label
 * followed by a variable-length array of MAC addresses, packed in network order under the
 * AutoUnallowedLinkRegisterAttempt id. Timeout always reads 0.
 */
using AutoPacker;

namespace OltMessages
{
    public class AutonomousUnallowedOnuRegAttempt : AutoPackMessage, IAutonomousMessage
    {
        #region fields
        [MessageField(PackAttributes.NETWORK_ORDER | PackAttributes.SINGLE_FIELD)]
        public Utilities.PortLabel oltEpon;

        /// <summary>
        /// Starts empty rather than null, so code can iterate it before it is filled.
        /// </summary>
        [MessageField(PackAttributes.NETWORK_ORDER | PackAttributes.NO_ZERO_PAD | PackAttributes.SINGLE_FIELD)]
        public Utilities.MacAddress[] macs = new Utilities.MacAddress[0]; 
        #endregion
        #region Constructor
        public AutonomousUnallowedOnuRegAttempt()
            : base()
        {
            msgId = MessageIds.AutoUnallowedLinkRegisterAttempt;
        }
        #endregion
        #region IAutonomousMessage Members

        public int Timeout { get { return 0; } set { } }

        #endregion

    }
}
