using Utilities;
using AutoPacker;
using System.Xml.Serialization;
using OltCommunicationLib;

namespace OltMessages
{
	//---------------------------------------------------
	/// <summary>
	/// Can get/set the VLAN associated with a specific
	/// ONT.
	/// </summary>
	public class TelbezoVlanMessage : AutoPackMessage, IGetMessage, ISetMessage
	{
		/// <summary>
		/// ONU/CNT to either read configuration from or send
		/// configuration to.   Note the port does not
		/// matter for get if you plan to set all config, since
		/// the TELBEZO VLAN configuration is global and NOT per-port.
		/// </summary>
		[MessageField(PackAttributes.DntDisplay)]
		public PortLabel onuPort;

		//---------------------------------------------------
		/// <summary>
		/// configuration. When getting, this is the config in use,
		/// or if no VLAN configured, the IEEE configuration.
		/// When setting, its what will be set.
		/// </summary>
		[MessageField(PackAttributes.Dflt)]
		public HostTelbezoVlanTlv config = new HostTelbezoVlanTlv();

		//---------------------------------------------------
		public void SetToGetMessage()
		{
			// The port still has to be set for a get, but since the TELBEZO VLAN config is global any
			// port of the ONU gives the same answer.
			SetType(MessageTypes.GetReq, MessageIds.HxTelbezoCmdGetVlan);
		}
		

		//---------------------------------------------------
		public void SetToSetMessage()
		{
			// Sends whichever HostTelbezoVlanTlv subclass is in config; its mode field decides the
			// layout on the wire.
			SetType(MessageTypes.SetReq, MessageIds.HxTelbezoCmdSetVlan);
		}

	}
}
