/*
 * Defines a get-only message that packs an ONU MAC address and then a one-byte FEC ability, in
 * field order.
 */
using Utilities;
using AutoPacker;
using System.Xml.Serialization;

namespace OltMessages
{
	//---------------------------------------------------
	public class GetOnuFecAbility : AutoPackMessage,
		IGetMessage
	{

		/// <summary>
		/// Packed first, so it leads the request.
		/// </summary>
		[MessageField(PackAttributes.DntDisplay)]
		public MacAddress onuMac;

		/// <summary>
		/// One byte on the wire.
		/// </summary>
		[MessageField(PackAttributes.Dflt)]
		public byte fecAbility;


		//---------------------------------------------------
		public void SetToGetMessage() { 
			// Only a get exists; fecAbility is filled from the reply.
			SetType(	MessageTypes.GetReq, MessageIds.HxCmdGetOnuFecAbility); 
		}
		
	}
}
