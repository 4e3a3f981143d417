using Utilities;
using AutoPacker;
using System.Xml.Serialization;

namespace OltMessages
{
	//-------------------------------------------------------------------
	/// <summary>
	/// Message type for handling RSTP passthrough stats
	/// </summary>
	public class OltRstpPassthroughStats : OltPassThroughStatsBase, IGetMessage
	{

		#region Methods

		public void SetToGetMessage()
		{
			// Only a get is offered; the layout comes from OltPassThroughStatsBase.
			SetType(MessageTypes.GetReq, MessageIds.GetOltRstpPassThroughStats);
		}

		#endregion
	}
}
