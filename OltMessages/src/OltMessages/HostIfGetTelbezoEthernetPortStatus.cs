/*
 * Get message for the Ethernet status of one port, named by a port label; the constructor fixes
 * its type and ID. After the label come four single status values marked ManagementByte, then two
 * counted arrays of auto-negotiation modes.
 */
namespace OltMessages
{
    using AutoPacker;

    public class HostIfGetTelbezoEthernetPortStatus : AutoPackMessage
    {
        [MessageField(PackAttributes.None)]
        public TelbezoPortLabelBase onuPort;

		[MessageField(PackAttributes.ManagementByte)]
        public TelbezoPortLink linked;

		[MessageField(PackAttributes.ManagementByte)]
		public TelbezoFlowControlModes flowControl;

		[MessageField(PackAttributes.ManagementByte)]
        public TelbezoPortPhyState phyState;

		[MessageField(PackAttributes.ManagementByte)]
        public TelbezoAutoNegState autoNegoState;

		/// <summary>
		/// Both counts come before both arrays. Keep abilityCount equal to abilities.Length and
		/// advertCount equal to advertised.Length; each array defaults to empty.
		/// </summary>
		[MessageField(PackAttributes.ArrayCount | PackAttributes.ManagementByte)]
        public byte abilityCount;

		[MessageField(PackAttributes.ArrayCount | PackAttributes.ManagementByte)]
		public byte advertCount;

		[MessageField(PackAttributes.ManagementByte)]
		public OamAutoNegoModes[] abilities = new OamAutoNegoModes[0];

		[MessageField(PackAttributes.ManagementByte)]
		public OamAutoNegoModes[] advertised = new OamAutoNegoModes[0];

        public HostIfGetTelbezoEthernetPortStatus()
        {
            this.SetType(AutoPacker.MessageTypes.Get, MessageIds.TelbezoGetEthPortStatus);
        }
    }
}
