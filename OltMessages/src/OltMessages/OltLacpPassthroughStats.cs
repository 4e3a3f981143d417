using Utilities;
using AutoPacker;
using System.Xml.Serialization;

namespace OltMessages
{
	//-------------------------------------------------------------------
	/// <summary>
	/// Message type for handling LACP passthrough stats
	/// </summary>
	public class OltLacpPassthroughStats : OltPassThroughStatsBase, IGetMessage
	{

		#region Methods

		public void SetToGetMessage()
		{
			// Only a get is offered; the layout comes from OltPassThroughStatsBase.
			SetType(MessageTypes.GetReq, MessageIds.GetOltLacpPassThroughStats);
		}


		#endregion
	}
}
