using System;
using AutoPacker;

namespace OltMessages
{
    /// <summary>
    /// This is an autonomous message that the OLT will send to the Host when
    /// a PPPoE Client wants to bind to the OLT
    /// </summary>
    public class AutonomousPPPoEBind : AutoPackMessage, IAutonomousMessage
    {
        #region fields
        [MessageField(PackAttributes.NETWORK_ORDER | PackAttributes.SINGLE_FIELD)]
        public UInt16 SessionId;
        [MessageField(PackAttributes.NETWORK_ORDER | PackAttributes.SINGLE_FIELD)]
        public UInt16 Vid;
        [MessageField(PackAttributes.NETWORK_ORDER | PackAttributes.SINGLE_FIELD)]
        public Utilities.MacAddress OltLogicalLink = Utilities.MacAddress.Default;
        [MessageField(PackAttributes.NETWORK_ORDER | PackAttributes.SINGLE_FIELD)]
        public Utilities.MacAddress ClientMacAddress = Utilities.MacAddress.Default;

        #endregion

        #region IAutonomousMessage Members
        /// <summary>
        /// The setter below ignores the value, so Timeout reads 0 despite the ten seconds assigned
        /// here.
        /// </summary>
        public AutonomousPPPoEBind()
            : base()
        {
            Timeout = 10000; // ten seconds
            msgId = MessageIds.AutoPppoeBind;
        }

        public int Timeout { get { return 0;} set { } }

        #endregion
    }
}
