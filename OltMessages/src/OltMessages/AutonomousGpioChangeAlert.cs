/*
 * Autonomous GPIO change alert carrying a port number byte and a port state byte, each packed in
 * network order under the OltGPIOChangeAlert id. Timeout always reads 0 because the setter
 * discards any value.
 */
using System;
using AutoPacker;

namespace OltMessages
{
    public class AutonomousGpioChangeAlert : AutoPackMessage, IAutonomousMessage
    {
        #region fields
        [MessageField(PackAttributes.NETWORK_ORDER | PackAttributes.SINGLE_FIELD)]
        public Byte PortNumber;

        [MessageField(PackAttributes.NETWORK_ORDER | PackAttributes.SINGLE_FIELD)]
        public Byte PortState;
        #endregion

        #region Constructor
        public AutonomousGpioChangeAlert()
            : base()
        {
            msgId = MessageIds.OltGPIOChangeAlert;
        }
        #endregion

        #region IAutonomousMessage Members

        public int Timeout { get { return 0; } set { } }

        #endregion
    }
}
