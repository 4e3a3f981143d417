using Utilities;
using AutoPacker;
using System.Xml.Serialization;

namespace OltMessages
{
	//---------------------------------------------------
	/// <summary>
	/// Can read current configuration from OLT or can
	/// write a new configuration to the OLT for an ONU.
	/// </summary>
	public class ManageOnuFec : AutoPackMessage,
		IGetMessage, ISetMessage
	{
		/// <summary>
		/// ONU to either read configuration from or send
		/// configuration to.
		/// </summary>
		[MessageField(PackAttributes.DntDisplay)]
		public MacAddress onuMac;

		/// <summary>
		/// Packed as one byte; the same field carries the reply on get and the requested value on
		/// set.
		/// </summary>
		[MessageField(PackAttributes.Dflt)]
		public byte fecEnabled;

		//---------------------------------------------------
		public void SetToGetMessage()
		{
			SetType(MessageTypes.GetReq, MessageIds.HxCmdGetOnuFec);
		}
		

		//---------------------------------------------------
		public void SetToSetMessage()
		{
			// onuMac must name the ONU before packing, since it selects the target.
			SetType(MessageTypes.SetReq, MessageIds.HxCmdSetOnuFec);
		}
	}
}
