/*
 * Gets or sets a pulse-per-second transport adjustment for one ONU. The message is addressed by
 * the ONU's MAC, carries a single signed integer, and switches between request and configuration
 * through SetToGetMessage and SetToSetMessage.
 */
using AutoPacker;
using Utilities;

namespace OltMessages
{
	public class OnuPpsTransportMessage : AutoPackMessage, IGetMessage, ISetMessage
	{
		public void SetToGetMessage()
		{
			SetType(MessageTypes.Request, MessageIds.SendOltClockTransportTodString);
		}

		public void SetToSetMessage()
		{
			SetType(MessageTypes.ConfigurationActionRequest, MessageIds.SetOnuPpsTransportProv);
		}

		[MessageField(PackAttributes.LittleEndian | PackAttributes.Networkable | PackAttributes.Read | PackAttributes.Write | PackAttributes.Label)]
		public MacAddress Onu = MacAddress.Default;

		[MessageField(PackAttributes.LittleEndian | PackAttributes.Networkable | PackAttributes.Read | PackAttributes.Write)]
		public int adjust;
	}
}
