/*
 * Get and set requests for RSTP passthrough configuration; the packed layout and ConvertToArray
 * are inherited from OltPassThroughBase, and only the message ids are chosen here.
 */
using Utilities;
using AutoPacker;
using System.Xml.Serialization;

namespace OltMessages
{	
	//-------------------------------------------------------------------
	/// <summary>
	/// Message type for handling RSTP passthrough configuration
	/// </summary>
	public class OltRstpPassthroughConfig : OltPassThroughBase, IGetMessage, ISetMessage
	{

		#region Methods

		public void SetToGetMessage()
		{
			SetType(MessageTypes.GetReq, MessageIds.GetOltRstpPassThrough);
		}

		public void SetToSetMessage()
		{
			SetType(MessageTypes.SetReq, MessageIds.SetOltRstpPassThrough);
		}

		#endregion
	}
}
