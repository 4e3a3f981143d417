/*
 * Set request that carries a port label followed by four one-byte settings, and its constructor
 * fixes the Set type and id so every new instance is ready to send.
 */
namespace OltMessages
{
	using Utilities;
	using AutoPacker;

	/// <summary>
	/// Set request for an Ethernet port's flow control, auto-negotiation and PHY admin state.
	/// </summary>
	public class HostIfSetTelbezoEthernetPort : AutoPackMessage
	{
        /// <summary>
        /// Give a label subclass such as TelbezoPortLabel21, whose version field selects the layout
        /// that follows.
        /// </summary>
        [MessageField(PackAttributes.None)]
        public TelbezoPortLabelBase onuPort;

		[MessageField(PackAttributes.ManagementByte)]
		public TelbezoFlowControlModes flowControl;

        [MessageField(PackAttributes.ManagementByte)]
        public TelbezoAutoAdminControl autoNegotiationState;

        [MessageField(PackAttributes.ManagementByte)]
        public TelbezoRenegotiate restartAutoNegotiation;

        [MessageField(PackAttributes.ManagementByte)]
        public TelbezoPhyAdminControl phyAdminState;

        public HostIfSetTelbezoEthernetPort()
        {
            this.SetType(AutoPacker.MessageTypes.Set, MessageIds.TelbezoSetEthPort);
        }
	}
}
